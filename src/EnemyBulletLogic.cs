/*
 * Drives an enemy bullet entity. OnShow takes pooled EnemyBulletData and starts a BulletCom with
 * its speed. OnUpdate advances the BulletCom unless Pause is set, and the collision methods only
 * change its status. Other code checks IsCanCollide and IsNeedRemove, then calls OnRemove to hide
 * the entity; that runs OnHide, which ends the BulletCom and returns the data to the pool.
 */
using GameFramework;
using GameFramework.Event;
using UnityGameFramework.Runtime;
using UnityEngine;

namespace Galvaro
{
    public class EnemyBulletLogic : GameEntityLogic
    {
        /// <summary>
        /// 挂载的子弹配置数据
        /// </summary>
        [SerializeField]
        private EnemyBulletData mEnemyBulletDataInfo = null;

        /// <summary>
        /// 子弹存在的时间
        /// </summary>
        private float mExistSeconds;

        /// <summary>
        /// 子弹的数据
        /// </summary>
        public EnemyBulletData BulletData => mEnemyBulletDataInfo;

        /// <summary>
        /// 子弹是否暂停活动
        /// </summary>
        public bool Pause { get; set; }

        /// <summary>
        /// One BulletCom per logic instance, reused across shows: OnShow restarts it and OnHide
        /// ends it.
        /// </summary>
        private BulletCom mBulletCom = new BulletCom();

        protected override void OnShow(object userData)
        {
            base.OnShow(userData);
            mEnemyBulletDataInfo = userData as EnemyBulletData;
            if (mEnemyBulletDataInfo == null)
            {
                Log.Error("mEnemyBulletDataInfo data is invalid!");
                return;
            }

            // Pooled entities are shown again, so per-show state is reset here.
            mExistSeconds = 0;
            Pause = false;

            //初始化子弹的信息
            mBulletCom.OnStart(gameObject, mEnemyBulletDataInfo.Speed, 740);
        }

        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);
            mBulletCom.OnEnd();
            ReleaseEntityData();
        }

        /// <summary>
        /// 释放数据
        /// </summary>
        public void ReleaseEntityData()
        {
            ReferencePool.Release(mEnemyBulletDataInfo);
            mEnemyBulletDataInfo = null;
        }

        protected override void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
            // While paused the BulletCom receives no update, so its status does not advance.
            if (Pause)
            {
                return;
            }
            mBulletCom.OnUpdate(elapseSeconds, realElapseSeconds);
        }

        #region 子弹对外接口

        /// <summary>
        /// 是否可以碰撞
        /// </summary>
        /// <returns>能否碰撞</returns>
        public bool IsCanCollide()
        {
            return mBulletCom.IsCanCollide();
        }

        /// <summary>
        /// 是否可以移除了
        /// </summary>
        /// <returns>能否移除</returns>
        public bool IsNeedRemove()
        {
            return mBulletCom.IsCanRemove();
        }

        /// <summary>
        /// 子弹碰撞到了边界了
        /// </summary>
        public void OnCollisionBundary()
        {
            // Only marks the status; whether the bullet can then be removed is decided by
            // BulletCom.IsCanRemove.
            mBulletCom.BulletStatus = GameEnumType.BULLET_STATUS.BS_STATUS_OUT_SCREEN;
        }

        /// <summary>
        /// 子弹碰撞到了敌机
        /// </summary>
        public void OnCollisionEnemy()
        {
            mBulletCom.BulletStatus = GameEnumType.BULLET_STATUS.BS_STATUS_EXPLODE;
        }

        /// <summary>
        /// 移除自己GameEntity
        /// </summary>

        public void OnRemove()
        {
            // Hiding through the entity manager triggers OnHide, which releases the bullet data.
            GameEntry.Entity.HideEntity(Entity);
        }

        #endregion
    }
}
