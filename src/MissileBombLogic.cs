/*
 * Missile bomb effect displayed one at a time (EDT_ONE_BY_ONE). It places itself at the data's
 * display position and hides itself after nShowTime seconds through a game timer.
 */
using GameFramework.Fsm;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace Galvaro
{
    public class MissileBombLogic : EffectLogicBase
    {
        private Transform mTransRoot;
        public float nShowTime { get; set; } = 2.5f;
        private EffectMissileBombData mMissileBombData;
        public EffectMissileBombData MissileBombData
        {
            get
            {
                // Cast once from EffectData and cached. Release clears the cache so the next show
                // casts the new data.
                if (mMissileBombData == null)
                {
                    mMissileBombData = EffectData as EffectMissileBombData;
                }

                return mMissileBombData;
            }
        }

        protected GameTimer ShowTimer;

        protected override void Release()
        {
            base.Release();
            mMissileBombData = null;
        }

        public override GameEnumType.EFFECT_DISPLAY_TYPE DisplayType
        {
            get { return GameEnumType.EFFECT_DISPLAY_TYPE.EDT_ONE_BY_ONE; }
        }

        public override void Show()
        {
            Init();
            mTransRoot.position = MissileBombData.DisplayPosition;
            // A repeated Show stops and frees the running timer first, so the 2.5s countdown
            // restarts instead of two timers removing the entity.
            if (ShowTimer != null)
            {
                ShowTimer.StopTimer(false);
                GameEntry.Timer.UnspawnTimer(ShowTimer.TimerID);
                ShowTimer = null;
            }
            // On expiry the entity hides itself, then the timer frees itself and clears the field.
            ShowTimer = GameEntry.Timer.SpawnTimer(nShowTime, () =>
            {
                OnRemove();
                GameEntry.Timer.UnspawnTimer(ShowTimer.TimerID);
                ShowTimer = null;
            },false);
        }

        private void Init()
        {
            gameObject.SetActive(true);
            mTransRoot = gameObject.GetComponent<Transform>();
        }

        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);
        }
    }
}
