/*
 * Fires bursts of single bullets along one fixed angle. UpdateCheckShoot alternates between a wait
 * of mDelayTimer and a burst of mCountsOnceShot bullets spaced mPerBetweenDelay apart. Each bullet
 * comes from Shoot, which adds mStartAngle to the object's z rotation.
 */
using UnityEngine;

namespace Galvaro
{
    //定向shot
    public class LinearShot : BaseShot
    {
        [Header("===== LinearShot Settings =====")]
        [Range(0, 360)]
        [SerializeField]
        [Tooltip("每次发射的起始角度")]
        protected float mStartAngle = 180;

        private int mNowCounts = 0;
        private float mNowPerBetweenDelay = 0;

        protected override void Start()
        {
            base.Start();

            // Starts idle with a zero wait, so the first update while AutoShooting starts a burst.
            ClearShotInfo();
        }

        void ClearShotInfo()
        {
            mShooting = false;
            mNowCounts = mCountsOnceShot;
            mNowPerBetweenDelay = mPerBetweenDelay;
            mNowDelayTime = 0;
        }

        public override void MainLogicUpdate(float fDeltaTime)
        {
            UpdateCheckShoot(fDeltaTime);
        }

        protected void UpdateCheckShoot(float fDeltaTime)
        {
            // A running burst keeps going even if AutoShooting turns off; only StopShooting ends
            // it.
            if (mShooting)
            {
                if (mNowCounts > 0)
                {
                    if (mNowPerBetweenDelay >= 0)
                    {
                        mNowPerBetweenDelay -= fDeltaTime;

                        // Fires only once the timer drops below zero, so a timer that lands
                        // exactly on zero waits one more update.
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
                    // Burst done: the count is reloaded and the mDelayTimer wait begins on the
                    // following updates.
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
                        mNowCounts = mCountsOnceShot;
                        // A zero gap makes the burst's first bullet fire on the very next update.
                        mNowPerBetweenDelay = 0;
                        mShooting = true;
                    }
                }
            }
        }

        public override void Shoot()
        {
            mShootable.CreateBullet(mShotSpeed, transform.position, Quaternion.Euler(transform.rotation.eulerAngles + new Vector3(0, 0, mStartAngle)));
        }
    }
}
