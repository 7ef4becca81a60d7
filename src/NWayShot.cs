/*
 * Fires fans of mWayNum bullets around mCenterAngle, spaced mBetweenAngle apart. Its timer runs
 * the same wait-then-burst cycle as LinearShot, with two differences: it starts inside a burst,
 * and the whole update is skipped while AutoShooting is off, which pauses a burst rather than
 * finishing it.
 */
using UnityEngine;

namespace Galvaro
{
    // 多列扇形
    public class NWayShot : BaseShot
    {
        [Header("===== NWayShot Settings =====")]
        [SerializeField]
        [Tooltip("总共发射多少列子弹")]
        private int mWayNum = 5;
        [SerializeField]
        [Tooltip("中间子弹的朝向")]
        [Range(0, 360)]
        private float mCenterAngle = 180;
        [SerializeField]
        [Tooltip("每列子弹的间隔角度")]
        [Range(0, 360)]
        private float mBetweenAngle = 10;

        private int mNowCounts = 0;
        private float mNowPerBetweenDelay = 0;
        private float mBaseAngle = 0;

        protected override void Start()
        {
            base.Start();

            ClearShotInfo();
        }

        void ClearShotInfo()
        {
            // Starting with mShooting true means the first fan fires after mPerBetweenDelay, with
            // no initial mDelayTimer wait.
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
            if (!AutoShooting)
            {
                return;
            }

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
            else
            {
                if (mNowDelayTime >= 0)
                {
                    mNowDelayTime -= fDeltaTime;

                    if (mNowDelayTime < 0)
                    {
                        // Each burst fires mCountsOnceShot fans, so a burst holds mCountsOnceShot
                        // times mWayNum bullets.
                        mNowCounts = mCountsOnceShot;
                        mNowPerBetweenDelay = 0;
                        mShooting = true;
                    }
                }
            }
        }

        public override void Shoot()
        {
            for (int i = 0; i < mWayNum; i++)
            {
                // 因为偶数就不会有中心线
                mBaseAngle = mWayNum % 2 == 0 ? mCenterAngle - mBetweenAngle / 2 : mCenterAngle;
                // For example, 4 ways around 180 with spacing 10 use a base of 175, while 5 ways
                // use 180. GetShiftedAngle derives each bullet's angle from index i, that base and
                // the spacing.
                float shiftedAngle = GameUtils.GetShiftedAngle(i, mBaseAngle, mBetweenAngle);

                // Each shifted angle is added to the object's z rotation, so the fan turns with
                // the emitter.
                mShootable.CreateBullet(mShotSpeed, transform.position, Quaternion.Euler(transform.rotation.eulerAngles + new Vector3(0, 0, shiftedAngle)));
            }
        }
    }
}
