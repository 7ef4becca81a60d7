/*
 * Runs an enemy aircraft for the novice guide in the money battle. It reuses the base enemy setup
 * but replaces the per-frame update. For the boss guide type, the aircraft slides straight down
 * from a start point and only then can player bullets hit it; it never follows a track or shoots.
 * Each hit only flashes the aircraft. After a fixed number of hits, one reward request is sent.
 * NoviceGuideExplosed takes the reward amount, plays the death explosion and drops gold. The
 * instance registers with the money enemy manager on show and unregisters on hide.
 */
using UnityEngine;
using UnityGameFramework.Runtime;
using DG.Tweening;
using Galvaro.Net;
using GameFramework;
using GameFramework.Fsm;

namespace Galvaro
{
    public class EnemyAircraftGuideMoneyLogic : EnemyAircraftLogic
    {
        /// <summary>
        /// Holds the same pooled object that the base class stores. This class is the one that
        /// releases it to the pool on hide.
        /// </summary>
        [SerializeField]
        private EnemyAircraftGuideMoneyData mAircraftMoneyData = null;
        /// <summary>
        /// 计数器
        /// </summary>
        private int mUpdateCnt = 0;
        /// <summary>
        /// 当前是否可被攻击
        /// </summary>
        private bool mIsCantBeAttack = false;
        /// <summary>
        /// 被攻击计数
        /// </summary>
        private int mBeAttackCount = 0;
        /// <summary>
        /// 是否已死亡
        /// </summary>
        private bool mIsDead = false;
        /// <summary>
        /// 是否已经发送领取请求
        /// </summary>
        private bool mIsSendGetReward = false;

        /// <summary>
        /// 被攻击最大次数
        /// </summary>
        const int BEATTACK_MAX_COUNT = 30;
        /// <summary>
        /// Boss预热位置X轴
        /// </summary>
        const int BOSS_POSITIONX = 360;
        /// <summary>
        /// Boss初始预热位置Y轴
        /// </summary>
        const int BOSS_START_POSITIONY = 1700;
        /// <summary>
        /// Boss预热时间向前走的步数
        /// </summary>
        const int BOSS_FORWARD_STEPS = 200;
        /// <summary>
        /// Boss预热时间停留的位置Y轴
        /// </summary>
        const int BOSS_WAIT_POSITIONY = 1000;
        /// <summary>
        /// 一步的距离
        /// </summary>
        const int BOSS_PERSTEP_DISTANCE = 3;

        public EnemyAircraftGuideMoneyData AircraftMoneyData => mAircraftMoneyData;

        protected override void OnShow(object userData)
        {
            // The base call starts the track component, sets the collidable status, and places the
            // aircraft at z 750 turned 180 degrees about z. For the boss, the branch below then
            // replaces the position.
            base.OnShow(userData);
            mAircraftMoneyData = userData as EnemyAircraftGuideMoneyData;
            if (mAircraftMoneyData == null)
            {
                Log.Error("Aircraft data is invalid!");
                return;
            }
            mUpdateCnt = 0;
            // Non-boss guide aircraft keep this true and can be hit at once. For the boss, the
            // first update clears it.
            mIsCantBeAttack = true;
            mBeAttackCount = 0;
            mIsDead = false;
            Pause = false;
            mIsSendGetReward = false;
            if (mAircraftMoneyData.NoviceGuideType == GameEnumType.TOLLGATE_NOVICE_GUIDE_TYPE.TNGT_BOSS_GUIDE)
            {
                // The boss's entry slide starts at x 360, y 1700.
                CachedTransform.position = new Vector3(BOSS_POSITIONX, BOSS_START_POSITIONY, 750f);
                CachedTransform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 180f));
            }
            // The HP bar is hidden for guide aircraft.
            if (mHPBarObject != null)
            {
                mHPBarObject.SetActive(false);
            }
            (GameEntry.GameLogic.BattleMoneyLogic.EnemyAircraftMgr as EnemyAircraftMoneyManager).RegisterNoviceGuideAircraft(this);
        }

        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);
            // Base OnHide has already parked the object locally; this line sets its world position
            // to the same point.
            CachedTransform.position = new Vector2(-100f, -100f);
            // The release comes after the base hide, which only drops its own reference to the
            // same data.
            ReleaseEntityData();
            (GameEntry.GameLogic.BattleMoneyLogic.EnemyAircraftMgr as EnemyAircraftMoneyManager).UnRegisterNoviceGuideAircraft(this);
        }

        public void ReleaseEntityData()
        {
            // Returns the data to the framework's reference pool so a later Create can reuse it,
            // then clears the field so this class no longer holds it.
            ReferencePool.Release(mAircraftMoneyData);
            mAircraftMoneyData = null;
        }

        public override bool IsCanCollideByPlayerBullet()
        {
            // Returns the flag unchanged: true lets player bullets hit this aircraft.
            return mIsCantBeAttack;
        }

        public override bool IsCanCollidePlayerAircraft()
        {
            // Guide aircraft never collide with the player's aircraft.
            return false;
        }

        public override bool IsDead()
        {
            return mAircraftCom.IsDead();
        }

        public override bool IsLifeEnded()
        {
            return mAircraftCom.IsLifeEnded();
        }

        public override bool IsCanRemove()
        {
            return mAircraftCom.IsCanRemove();
        }

        protected override void OnTriggerEnter2D(Collider2D other)
        {
            if (Constant.UnityLayer.IsPlayerBulletLayer(other.gameObject.layer))
            {
                PlayerBulletLogic playerBullet = other.gameObject.GetComponent<PlayerBulletLogic>();
                if (playerBullet != null && IsCanCollideByPlayerBullet())
                {
                    Vector3 bulletPos = playerBullet.transform.position;
                    // As in the base class, the hit effect takes x from the bullet and y halfway
                    // between the aircraft and the bullet.
                    mBeHitPosition = new Vector3(bulletPos.x, (CachedTransform.position.y + bulletPos.y) / 2f, 0f);
                    // Routes the hit to the novice guide collision handler instead of the regular
                    // enemy handler.
                    CollisionUtil.PerformPlayerBulletCollideNoviceGuideAircraft(playerBullet, this);
                }
            }
        }

        /// <summary>
        /// Overrides the base update without calling it, so Pause, the track component and the shot
        /// pattern do not run. Only the boss guide type does anything here.
        /// </summary>
        public override void MainLogicUpdate(float fDelta)
        {
            GameEnumType.TOLLGATE_NOVICE_GUIDE_TYPE noviceGuideType = AircraftMoneyData.NoviceGuideType;
            if (noviceGuideType == GameEnumType.TOLLGATE_NOVICE_GUIDE_TYPE.TNGT_BOSS_GUIDE)
            {
                UpdateBossGuide();
            }
        }

        private void UpdateBossGuide()
        {
            // The counter counts calls, not time; fDelta is not used.
            mUpdateCnt++;
            // Calls 1 to 199 each move the boss down 3 units while blocking hits, taking y from
            // 1700 to 1103. From call 200 on, the boss holds still and can be hit.
            if (mUpdateCnt < BOSS_FORWARD_STEPS)
            {
                mIsCantBeAttack = false;
                CachedTransform.position = new Vector3(BOSS_POSITIONX, CachedTransform.position.y - BOSS_PERSTEP_DISTANCE, 750f);
                return;
            }
            mIsCantBeAttack = true;
        }

        /// <summary>
        /// Empty; this aircraft dies through NoviceGuideExplosed instead.
        /// </summary>
        public override void OnExplosed()
        {

        }

        public void NoviceGuideExplosed(int nReawrdMoney)
        {
            // Any call after death is ignored, so the explosion and gold drop happen only once.
            if (mIsDead)
            {
                return;
            }
            mIsDead = true;
            // The dead status makes IsCanRemove return true for the owner.
            mAircraftCom.AircraftStatus = GameEnumType.AIRCRAFT_STATUS.AS_STATUS_DEAD;
            CommonEntityData data = CommonEntityData.Create(EntityExtension.GenerateSerialId(GameEntry.Entity), 1.1f, CachedTransform.position, CachedTransform.rotation, Constant.AssetPath.EnemyAircraftExplosion);
            GameEntry.Entity.ShowEnemyExplosion(data);
            GameEntry.Sound.PlaySound(102);
            // The extra coin effect appears only for the coin dead-effect type and uses the same
            // reward amount.
            if (mAircraftMoneyData.DeadEffectType == (int)GameEnumType.ENEMY_DEAD_EFT.DT_COINEFT)
            {
                GameEntry.GameLogic.BattleMoneyLogic.EffectManager.ShowSoGreatEffect(nReawrdMoney);
            }
            GameEntry.GameLogic.BattleMoneyLogic.DropManager.DropGold(nReawrdMoney, 10, CachedTransform.position);
        }

        public override void BeAttacked(int nDamage)
        {
            // Passes 0 damage. The base class flashes the sprite and spawns a hit effect without
            // changing any health.
            base.BeAttacked(0);
            mBeAttackCount++;
            // With a limit of 30, the request goes out on the 30th hit. The flag stops it from
            // being sent again on later hits.
            if (mBeAttackCount >= BEATTACK_MAX_COUNT && !mIsSendGetReward)
            {
                NetSenderHelper.SendGetNewGuideRewardReq(5, true);
                mIsSendGetReward = true;
            }
        }

        /// <summary>
        /// Empty, so this aircraft creates no bullets.
        /// </summary>
        public override void CreateBullet(float fSpeed, Vector3 pos, Quaternion rotate)
        {

        }
    }
}
