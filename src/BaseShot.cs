/*
 * Shared settings and state for bullet emitters that sit under a ShootableLogic parent. Subclasses
 * implement MainLogicUpdate as a timer state machine driven by the caller's delta time, and
 * implement Shoot to emit bullets through mShootable. AutoShooting gates the periodic cycle.
 * StartShooting and StopShooting reset the wait timer, and StoreAutoShootingStatus and
 * RestoreAutoShootingStatus save the flag and bring it back once.
 */
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    // 子弹发射器的基类
    public abstract class BaseShot : MonoBehaviour
    {
        #region Common Settings
        [Header("===== Common Settings =====")]
        [Tooltip("发射子弹的周期间隔时间")]
        public float mDelayTimer = 2f;
        [Tooltip("每个周期内发射数量")]
        public int mCountsOnceShot = 1;
        [Tooltip("子弹速度")]
        public float mShotSpeed = 4f;
        [Tooltip("每周期内相邻子弹间的时间间隔")]
        public float mPerBetweenDelay = 0.2f;
        /// <summary>
        /// True while a burst is in progress. Subclasses clear it when the burst's count runs out
        /// and set it when the wait timer goes below zero.
        /// </summary>
        protected bool mShooting = false;
        /// <summary>
        /// Remaining wait before the next burst, counted down by subclasses. Zero means the next
        /// update starts a burst.
        /// </summary>
        protected float mNowDelayTime = 0;
        #endregion

        #region Accelerate Settings
        [Tooltip("子弹的加速度")]
        public float mSccelerationSpeed = 0;

        [Tooltip("是否启用最大速度")]
        public bool mUseMaxSpeed = false;
        [Tooltip("子弹的最大速度")]
        public float mMaxSpeed = 0;

        [Tooltip("是否启用最小速度")]
        public bool mUseMinSpeed = false;
        [Tooltip("子弹的最小速度")]
        public float mMinSpeed = 0;
        #endregion

        protected ShootableLogic mShootable;

        /// <summary>
        /// 是否启用自动发射
        /// </summary>
        public bool AutoShooting { get; set; } = true;

        public abstract void MainLogicUpdate(float fDeltaTime);

        /// <summary>
        /// 自动发射状态缓存
        /// </summary>
        public bool? AutoShootingCache { get; set; }

        /// <summary>
        /// Looks up the ShootableLogic only when none is set. If none is found, it logs and returns
        /// with mShootable still null. The speed check runs only after a successful lookup: any
        /// speed at or below 200 is logged and replaced with 1000, so the inspector default of 4
        /// becomes 1000.
        /// </summary>
        protected virtual void Start()
        {
            if (mShootable == null)
            {
                mShootable = GetComponentInParent<ShootableLogic>();
                if (mShootable == null)
                {
                    Log.Error("can't get shootable from parent!");
                    return;
                }
                if (mShotSpeed <= 200)
                {
                    Log.Error("the speed of the shot is too slow EntityID:{0}", mShootable.Entity.Id);
                    mShotSpeed = 1000;
                }
            }
        }

        public virtual void StartShooting()
        {
            AutoShooting = true;
            mNowDelayTime = 0;
        }

        public virtual void StopShooting()
        {
            AutoShooting = false;
            mShooting = false;
            mNowDelayTime = 0;
        }

        public void StoreAutoShootingStatus()
        {
            AutoShootingCache = AutoShooting;
        }

        /// <summary>
        /// Restores only once per store, because the cache is nulled after use; a second restore
        /// without a new store leaves AutoShooting unchanged.
        /// </summary>
        public void RestoreAutoShootingStatus()
        {
            if (AutoShootingCache != null)
            {
                AutoShooting = (bool)AutoShootingCache;
                AutoShootingCache = null;
            }
        }

        public abstract void Shoot();
    }
}
