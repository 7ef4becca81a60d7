/*
 * Player aircraft for the survive battle: OnShow registers it with that battle's aircraft manager,
 * and OnHide unregisters it and returns its data to ReferencePool. Shooting here costs nothing and
 * has no bullet cap, and trigger hits are passed to the CollisionUtil helpers with survive-mode
 * enemy components.
 */
using UnityEngine;
using GameFramework;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class PlayerAircraftSurviveLogic : PlayerAircraftLogic
    {
        [SerializeField] private PlayerAircraftSurviveData mAircraftSurviveDataInfo = null;
        

        public PlayerAircraftSurviveData AircraftSurviveDataInfo { get => mAircraftSurviveDataInfo; set => mAircraftSurviveDataInfo = value; }

        protected override void OnShow(object userData)
        {
            base.OnShow(userData);

            // If userData is not survive data, the error is logged and the aircraft is never
            // registered with the manager.
            mAircraftSurviveDataInfo = userData as PlayerAircraftSurviveData;
            if (mAircraftSurviveDataInfo == null)
            {
                Log.Error("mAircraftSurviveDataInfo data is invalid!");
                return;
            }
            GameEntry.GameLogic.BattleSurviveLogic.PlayerAircraftMgr.SetMyAircraft(this);
        }

        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);
            GameEntry.GameLogic.BattleSurviveLogic.PlayerAircraftMgr.SetMyAircraft(null);
            // After release AircraftSurviveDataInfo is null until the next show.
            ReleaseEntityData();
        }

        public void ReleaseEntityData()
        {
            ReferencePool.Release(mAircraftSurviveDataInfo);
            mAircraftSurviveDataInfo = null;
        }



        public override void CreateBullet(float fSpeed, UnityEngine.Vector3 pos, UnityEngine.Quaternion rotate)
        {
            GameEntry.Sound.PlaySound(101);
            // Damage comes from mPlayerData.Attack and speed from this aircraft's data, with the
            // constants 1, 0 and 1 passed as they stand.
            GameEntry.GameLogic.BattleSurviveLogic.PlayerBulletMgr.CreatePlayerBullet(mPlayerData.Attack, 1, 0, 1, this.AircraftSurviveDataInfo.BulletSpeed, pos, rotate);
        }

        void OnTriggerEnter2D(Collider2D other)
        {
            // 总开关，一般受击触发的，特殊情况例如复活，无敌再做屏蔽
            if (IsCanBeCollideByOther())
            {

                // Enemy aircraft are checked before enemy bullets; a handled hit returns at once,
                // while a missing component logs and falls through to the bullet check.
                if (IsCanBeCollidedByEnemy() && Constant.UnityLayer.IsEnemyAircraftLayer(other.gameObject.layer))
                {
                    EnemyAircraftSurviveLogic enemy = other.gameObject.GetComponent<EnemyAircraftSurviveLogic>();
                    if (enemy != null)
                    {
                        CollisionUtil.PerformEnemyCollidePlayer(this, enemy);
                        return;
                    }
                    else
                    {
                        Log.Error("invalid enemyaircraft component!");
                    }
                }

                if (IsCanBeCollidedByEnemyBullet() && Constant.UnityLayer.IsEnemyBulletLayer(other.gameObject.layer))
                {
                    EnemyBulletLogic enemyBullet = other.gameObject.GetComponent<EnemyBulletLogic>();
                    if (enemyBullet != null) 
                    {
                        CollisionUtil.PerformEnemyBulletCollidePlayer(this, enemyBullet);
                        return;
                    }
                    else 
                    {
                        Log.Error("invalid enemybullet component!");
                    }

                }

            }
        }
    }
}
