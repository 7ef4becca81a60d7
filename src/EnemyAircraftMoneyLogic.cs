/*
 * Enemy aircraft for the money battle mode. On show it stops the shot pattern and takes its pooled
 * data from userData. It then registers with the money battle's enemy manager, advances its
 * aircraft component by a preset number of frames and hides the HP bar. On hide it returns the
 * data to the reference pool and unregisters. Exploding marks it dead, spawns an explosion entity,
 * plays a sound and fires a background shock event. Bullets are created only while the shot
 * pattern is auto shooting.
 */
using DG.Tweening;
using GameConfig;
using GameFramework;
using GameFramework.Event;
using UnityEngine;
using UnityGameFramework.Runtime;
using static Galvaro.GameEnumType;

namespace Galvaro
{
    public class EnemyAircraftMoneyLogic : EnemyAircraftLogic
    {
        [SerializeField]
        private EnemyAircraftMoneyData mAircraftMoneyData = null;
        public EnemyAircraftMoneyData AircraftMoneyData
        {
            get
            {
                return mAircraftMoneyData;
            }
        }

        protected override void OnShow(object userData)
        {
            base.OnShow(userData);
            // Shooting is stopped before the data check, so even an aircraft shown with invalid
            // data starts silent.
            mShotPattern.StopShooting();
            mAircraftMoneyData = userData as EnemyAircraftMoneyData;
            if (mAircraftMoneyData == null)
            {
                Log.Error("Aircraft data is invalid!");
                return;
            }
            GameEntry.GameLogic.BattleMoneyLogic.EnemyAircraftMgr.Register(this);

            // Fast-forwards the aircraft along its movement. For example, UpdateFrames 3 calls
            // UpdateFrame three times, so it appears already three steps along its track; 0 or
            // less skips this.
            if (mAircraftMoneyData.UpdateFrames > 0)
            {
                for(int i = 0;i < mAircraftMoneyData.UpdateFrames; ++ i)
                {
                    mAircraftCom.UpdateFrame();
                }

            }
            // This variant shows no health bar.
            mHPBarObject.SetActive(false);
        }
		
        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);
            // After this, AircraftMoneyData is null until the next OnShow, so nothing that reads
            // it may run after hiding.
            ReleaseEntityData();
            GameEntry.GameLogic.BattleMoneyLogic.EnemyAircraftMgr.Unregister(this);
        }

        public void ReleaseEntityData()
        {
            ReferencePool.Release(mAircraftMoneyData);
            mAircraftMoneyData = null;
        }

        public override void MainLogicUpdate(float fDelta)
        {
            base.MainLogicUpdate(fDelta);
		}
		
        public override void OnExplosed()
        {
            // Guards against exploding twice: a second call only logs and spawns nothing.
            if (IsDead() || IsLifeEnded())
            {
                Log.Error("OnExplosed the aircraft is dead! IsDead:{0} IsLifeEnded:{1}", IsDead(), IsLifeEnded());
                return;
            }
            mAircraftCom.AircraftStatus = AIRCRAFT_STATUS.AS_STATUS_DEAD;
            var serialId = GameEntry.Entity.GenerateSerialId();
            var nEntityLogicType = Constant.AssetPath.EnemyAircraftExplosion;
            CommonEntityData explosionEntityData = CommonEntityData.Create(serialId, 1.1f, CachedTransform.position, CachedTransform.rotation, nEntityLogicType);
            GameEntry.Entity.ShowEnemyExplosion(explosionEntityData);
            GameEntry.Sound.PlaySound(102);
            // Shock strength comes from the aircraft's data, so the data must still be held when
            // this runs.
            GameEntry.Event.Fire(null, CommonEventArgs.Create(LuaEventID.EVENT_BATTLE_SHOCK_BACKGROUND, null, AircraftMoneyData.ShockLevel));
        }

        public override void CreateBullet(float fSpeed, UnityEngine.Vector3 pos, UnityEngine.Quaternion rotate)
        {
            // OnShow stops the pattern, so no bullets appear until something restarts auto
            // shooting.
            if (mShotPattern.AutoShooting)
                GameEntry.GameLogic.BattleMoneyLogic.EnemyBulletMgr.CreatePlayerBullet(AircraftMoneyData.Attack, (int)fSpeed, pos, rotate);
        }
    }
}
