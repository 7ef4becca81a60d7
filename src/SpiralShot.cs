/*
 * Fires bursts of single bullets whose angle steps by mShiftAngle within each burst. It uses the
 * same wait-then-burst timer as LinearShot, and Shoot derives each bullet's angle from the count
 * still left in the burst.
 */
using UnityEngine;

namespace Galvaro
{
    // 螺旋shot
    public class SpiralShot : BaseShot
    {
        [Header("===== SpiralShot Settings =====")]
        [Range(0, 360)]
        [SerializeField]
        [Tooltip("每次发射的起始角度")]
        private float mStartAngle = 180;

        [Range(-360, 360)]
        [SerializeField]
        [Tooltip("子弹的螺旋移动角度")]
        private float mShiftAngle = 5;

        private int mNowCounts = 0;
        private float mNowPerBetweenDelay = 0;

        protected override void Start()
        {
            // Fields keep their declared defaults here: mShooting is false and the wait is zero,
            // so the first update while AutoShooting starts a burst.
            base.Start();
        }

        void ClearShotInfo()
        {
            mShooting = true;
            mNowCounts = mCountsOnceShot;
            mNowPerBetweenDelay = mPerBetweenDelay;
            mNowDelayTime = 0;
        }

        public override void MainLogicUpdate(float fDeltaTime)
        {
            UpdateCheckShoot(fDeltaTime);
        }

        void UpdateCheckShoot(float fDeltaTime)
        {
            // A running burst finishes even if AutoShooting turns off; StopShooting in the base
            // clears mShooting to end it.
            if (mShooting)
            {
                if (mNowCounts > 0)
                {
                    if (mNowPerBetweenDelay >= 0)
                    {
                        mNowPerBetweenDelay -= fDeltaTime;

                        if (mNowPerBetweenDelay < 0)
                        {
                            Shoot();
                            mNowCounts--;
                            mNowPerBetweenDelay = mPerBetweenDelay;
                        }
                    }
                }
                else
                {
                    mNowCounts = mCountsOnceShot;
                    mNowDelayTime = mDelayTimer;
                    mShooting = false;
                }
            }
            else if (AutoShooting)
            {
                if (mNowDelayTime >= 0)
                {
                    mNowDelayTime -= fDeltaTime;

                    if (mNowDelayTime < 0)
                    {
                        // A zero gap fires the burst's first bullet on the next update.
                        mNowCounts = mCountsOnceShot;
                        mNowPerBetweenDelay = 0;
                        mShooting = true;
                    }
                }
            }
        }

        public override void Shoot()
        {
            // mNowCounts is read before the caller decrements it, so the angle steps down through
            // the burst. For example, 3 bullets with start 180 and shift 5 give 195, 190 and 185,
            // and every burst repeats those angles.
            float shootAngle = mStartAngle + mShiftAngle * mNowCounts;
            mShootable.CreateBullet(mShotSpeed, transform.position, Quaternion.Euler(transform.rotation.eulerAngles + new Vector3(0, 0, shootAngle)));
        }
    }
}
