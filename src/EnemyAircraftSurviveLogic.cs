/*
 * Enemy aircraft for the survive battle mode, with its own hit points and a scaled health bar.
 * OnShow takes pooled data from userData, fills HP to the data's MaxHP, shows a full bar and
 * registers with the survive battle's enemy manager. Each unpaused logic update rescales the bar
 * to the remaining HP fraction. BeAttacked subtracts damage and, at zero or below, marks the
 * aircraft dead, spawns the explosion and fires a death event. OnHide returns the data to the
 * pool, unregisters and resets the bar to full.
 */
using DG.Tweening;
using GameConfig;
using GameFramework;
using UnityEngine;
using UnityEngine.UI;
using UnityGameFramework.Runtime;
using static Galvaro.GameEnumType;

namespace Galvaro
{
    public class EnemyAircraftSurviveLogic : EnemyAircraftLogic
    {
        [SerializeField]
        private EnemyAircraftSurviveData mAircraftSurviveData = null;

        public EnemyAircraftSurviveData AircraftSurviveData
        {
            get
            {
                return mAircraftSurviveData;
            }
        }

        [SerializeField]
        private int mHP = 0;

        /// <summary>
        /// Reused on every bar update so the scale vector is not rebuilt each frame; only x and y
        /// are set.
        /// </summary>
        private Vector3 mHPSliderScale;

        protected override void OnShow(object userData)
        {
            base.OnShow(userData);
            mAircraftSurviveData = userData as EnemyAircraftSurviveData;
            if (mAircraftSurviveData == null)
            {
                Log.Error("Aircraft data is invalid!");
                return;
            }

            // HP lives on the logic, not the data, so the data's MaxHP stays intact as the
            // denominator for the bar ratio.
            mHP = mAircraftSurviveData.MaxHP;
            mHPBarObject.SetActive(true);
            ChangeHPBarValue(1f);
            GameEntry.GameLogic.BattleSurviveLogic.EnemyAircraftMgr.Register(this);
        }

        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);
            ReleaseEntityData();
            GameEntry.GameLogic.BattleSurviveLogic.EnemyAircraftMgr.Unregister(this);
            // Resets the bar after hiding so a reused entity does not flash an emptied bar.
            ChangeHPBarValue(1f);
        }

        public void ReleaseEntityData()
        {
            ReferencePool.Release(mAircraftSurviveData);
            mAircraftSurviveData = null;
        }

        public override void MainLogicUpdate(float fDelta)
        {
            // While paused the bar is not refreshed either, so it shows the HP from the last
            // unpaused update.
            if (Pause)
                return;

            base.MainLogicUpdate(fDelta);
            // Float division gives the remaining fraction. For example, mHP 25000 of MaxHP 100000
            // gives 0.25.
            ChangeHPBarValue(mHP / (float)mAircraftSurviveData.MaxHP);
        }

        private void ChangeHPBarValue(float HPPercent)
        {
            // 157.5 is the x scale of a full bar. For example, 0.25 gives 39.375, while y is held
            // at 1.
            mHPSliderScale.x = 157.5f * HPPercent;
            mHPSliderScale.y = 1f;
            mHPBarItem.transform.localScale = mHPSliderScale;
        }

        /// <summary>
        /// Base handling runs first, then damage is applied. Crossing zero triggers the death
        /// sequence: status dead, explosion, then a FishDeadEventArgs carrying the aircraft type,
        /// MainID and SubID.
        /// </summary>
        public override void BeAttacked(int nDamage)
        {
            base.BeAttacked(nDamage);
            mHP -= nDamage;
            if (mHP <= 0)
            {
                mAircraftCom.AircraftStatus = AIRCRAFT_STATUS.AS_STATUS_DEAD;
                OnExplosed();
                FishDeadEventArgs eventArgs = FishDeadEventArgs.Create(mAircraftSurviveData.AircraftType, mAircraftSurviveData.MainID, mAircraftSurviveData.SubID);
                GameEntry.Event.Fire(this, eventArgs);
            }
        }

        /// <summary>
        /// Unlike the money variant, this has no already-dead guard and fires no background shock
        /// event.
        /// </summary>
        public override void OnExplosed()
        {
            var serialId = GameEntry.Entity.GenerateSerialId();
            var nEntityLogicType = Constant.AssetPath.EnemyAircraftExplosion;
            CommonEntityData explosionEntityData = CommonEntityData.Create(serialId, 1.1f, CachedTransform.position, CachedTransform.rotation, nEntityLogicType);
            GameEntry.Entity.ShowEnemyExplosion(explosionEntityData);
            GameEntry.Sound.PlaySound(102);
        }

        public override void CreateBullet(float fSpeed, UnityEngine.Vector3 pos, UnityEngine.Quaternion rotate)
        {
            // Always creates a bullet, with no check on the shot pattern's auto-shooting state.
            GameEntry.GameLogic.BattleSurviveLogic.EnemyBulletMgr.CreatePlayerBullet(AircraftSurviveData.Attack, (int)fSpeed, pos, rotate);
        }
    }
}
