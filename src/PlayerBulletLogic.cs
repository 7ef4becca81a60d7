/*
 * Defines the player bullet data and the shared player bullet logic. The logic starts a BulletCom
 * on show, advances it each frame unless paused, and logs an error once it has spent 30 seconds in
 * screen. Its collision and removal methods are virtual. The base only sets the explode status on
 * an enemy hit and does nothing at a boundary, and mode subclasses override both.
 */
using GameFramework;
using GameFramework.Event;
using UnityGameFramework.Runtime;
using UnityEngine;

namespace Galvaro
{
    [System.Serializable]
    public class PlayerBulletData : GameEntityData
    {
        [SerializeField]
        private int mBulletID;
        [SerializeField]
        private int mSpeed;

        /// <summary>
        /// Base ids are zero; the subclass Create methods set Id and TypeId afterwards.
        /// </summary>
        public PlayerBulletData() : base(0, 0)
        {
        }

        public int BulletID
        {
            get { return mBulletID; }
            set { mBulletID = value; }
        }

        public int Speed
        {
            get { return mSpeed; }
            set { mSpeed = value; }
        }
    }

    public class PlayerBulletLogic : GameEntityLogic
    {
        /// <summary>
        /// 挂载的子弹配置数据
        /// </summary>
        [SerializeField]
        private PlayerBulletData mPlayerBulletDataInfo = null;

        /// <summary>
        /// 子弹存在的时间
        /// </summary>
        private float mExistSeconds;

        /// <summary>
        /// Protected so subclasses can set its status and direction directly.
        /// </summary>
        [SerializeField]
        protected BulletCom mBulletCom = new BulletCom();

        /// <summary>
        /// 子弹是否暂停活动
        /// </summary>
        public bool Pause { get; set; }

        protected override void OnShow(object userData)
        {
            base.OnShow(userData);

            mPlayerBulletDataInfo = userData as PlayerBulletData;
            if (mPlayerBulletDataInfo == null)
            {
                Log.Error("mPlayerBulletDataInfo data is invalid!");
                return;
            }

            // Reset on each show because the entity is pooled.
            mExistSeconds = 0;
            Pause = false;
            //初始化子弹的信息
            mBulletCom.OnStart(CachedTransform.gameObject, mPlayerBulletDataInfo.Speed, 760);
        }

        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);
            mBulletCom.OnEnd();
        }

        /// <summary>
        /// 获取子弹ID
        /// </summary>
        public int GetBulletID()
        {
            return mPlayerBulletDataInfo.BulletID;
        }
        protected override void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
            if (Pause)
            {
                return;
            }

            mBulletCom.OnUpdate(elapseSeconds, realElapseSeconds);

            // Time counts only while the status is BS_STATUS_IN_SCREEN. The counter is not reset
            // after the log, so past 30 s the error repeats on every update until the status
            // changes or the bullet is shown again.
            if (mBulletCom.BulletStatus == GameEnumType.BULLET_STATUS.BS_STATUS_IN_SCREEN)
            {
                mExistSeconds += elapseSeconds;
                if (mExistSeconds >= 30f)
                {
                    Log.Error("the bullet is been around too long BulletID:{0} EntityID:{1} ", mPlayerBulletDataInfo.BulletID, Entity.Id);
                }
            }
        }

        #region 子弹类内部的回调
        /// <summary>
        /// 子弹能否碰到障碍物进行反射
        /// </summary>
        /// <returns>可不可以</returns>
        protected virtual bool IsCanChangeDir()
        {
            // The base answer is always true; subclasses may override it.
            return true;
        }

        #endregion

        #region 子弹对外接口
        /// <summary>
        /// 是否可以碰撞敌人
        /// </summary>
        /// <returns>能否碰撞</returns>
        public virtual bool IsCanCollideEnemy()
        {
            return mBulletCom.IsCanCollide();
        }

        /// <summary>
        /// 是否可以移除了
        /// </summary>
        /// <returns>能否移除</returns>
        public virtual bool IsNeedRemove()
        {
            return mBulletCom.IsCanRemove();
        }

        /// <summary>
        /// 子弹碰撞到了边界了
        /// 该功能交给具体玩法实现
        /// </summary>
        public virtual void OnCollisionBundary()
        {
        }

        /// <summary>
        /// 子弹碰撞到了敌机
        /// </summary>
        public virtual void OnCollisionEnemy(EnemyAircraftLogic enemy)
        {
            // Only the status changes here; the enemy is not notified in the base class.
            mBulletCom.BulletStatus = GameEnumType.BULLET_STATUS.BS_STATUS_EXPLODE;
        }

        /// <summary>
        /// 获得子弹状态
        /// </summary>
        public GameEnumType.BULLET_STATUS GetBulletStatus()
        {
            return mBulletCom.BulletStatus;
        }

        /// <summary>
        /// 移除自己GameEntity
        /// </summary>
        public virtual void OnRemove()
        {
            // Hiding the entity runs OnHide, which ends the BulletCom.
            GameEntry.Entity.HideEntity(Entity);
        }

        #endregion
    }
}
