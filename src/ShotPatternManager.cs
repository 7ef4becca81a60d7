/*
 * Runs a set of BaseShot emitters on a repeating timeline. Shot i starts at
 * mShotPatternOpenTime[i] and stops at mShotPatternCloseTime[i], both measured on the manager's
 * own clock. ShotInitialize must run first: it stores the shots, clears their auto-shooting flags,
 * truncates the times to one decimal and resets the clock. Each MainLogicUpdate call then has
 * SetShotPattern open or close the shots whose times were crossed, ticks every shot, restarts the
 * cycle once the last shot's close time is reached, and advances the clock. StartShooting,
 * StopShooting and the store/restore pair forward to every shot.
 */
using System;
using UnityEngine;

namespace Galvaro {
    // 射击模式管理器
    public class ShotPatternManager : MonoBehaviour
    {
        public bool AutoShooting { get; set; } = true;   // 自动射击开关

        private BaseShot[] mBaseShots;              // 基本射击数组

        [Tooltip("射击模式开始时间")]
        [SerializeField]
        private float[] mShotPatternOpenTime = new float[4];

        [Tooltip("射击模式关闭时间")]
        [SerializeField]
        private float[] mShotPatternCloseTime = new float[4];

        /// <summary>
        /// The manager's clock, advanced by the fDeltaTime passed to MainLogicUpdate and reset to 0
        /// at the end of each cycle.
        /// </summary>
        private float mCurTime = 0;

        /// <summary>
        /// Lower, exclusive bound of the next check. Starting at -1 lets an open time of 0 count as
        /// crossed on the first check.
        /// </summary>
        private float mLastTime = -1f;              // 上次检查的时间

        public void ShotInitialize(BaseShot[] baseShots)
        {
            // On failure the method returns before storing the shots, so mBaseShots keeps its
            // earlier value, which is null on a first call.
            if (mShotPatternOpenTime.Length < baseShots.Length || mShotPatternCloseTime.Length < baseShots.Length)
            {
                Debug.LogError("ShotPatternManager Init Error! ShotPatternOpenTime or ShotPatternCloseTime is invalid!");
                return;
            }

            mCurTime = 0;
            mLastTime = -1f;
            AutoShooting = true;

            mBaseShots = baseShots;

            if (mBaseShots != null)
            {
                for (int i = 0; i < mBaseShots.Length; i++)
                {
                    // SetShotPattern starts only shots whose AutoShooting is false, so clearing
                    // the flag here lets each shot start at its open time.
                    mBaseShots[i].AutoShooting = false;

                    // 时间小数点后一位处理
                    mShotPatternOpenTime[i] = GetOneDecimal(mShotPatternOpenTime[i]);
                    // The truncated values are written back into the serialized arrays, so calling
                    // this again leaves them unchanged.
                    mShotPatternCloseTime[i] = GetOneDecimal(mShotPatternCloseTime[i]);
                }
            }
        }

        public void SetShotSpeed(float fDelayTimer, float fPerBetweenDelay)
        {
            if (mBaseShots != null)
            {
                for (int i = 0; i < mBaseShots.Length; i++)
                {
                    mBaseShots[i].mDelayTimer = fDelayTimer;
                    mBaseShots[i].mPerBetweenDelay = fPerBetweenDelay;
                }
            }
        }
        public void StartShooting()
        {
            AutoShooting = true;

            if (mBaseShots != null)
            {
                for (int i = 0; i < mBaseShots.Length; i++)
                {
                    mBaseShots[i].StartShooting();
                }
            }
        }

        public void StopShooting()
        {
            AutoShooting = false;

            if (mBaseShots != null)
            {
                for (int i = 0; i < mBaseShots.Length; i++)
                {
                    mBaseShots[i].StopShooting();
                }
            }
        }
        public void StoreAutoShootingStatus()
        {
            if (mBaseShots != null)
            {
                for (int i = 0; i < mBaseShots.Length; i++)
                {
                    mBaseShots[i].StoreAutoShootingStatus();
                }
            }
        }
        public void RestoreAutoShootingStatus()
        {
            if (mBaseShots != null)
            {
                for (int i = 0; i < mBaseShots.Length; i++)
                {
                    mBaseShots[i].RestoreAutoShootingStatus();
                }
            }
        }
        /// <summary>
        /// A pattern opens or closes on the update where fCurTime first reaches or passes its
        /// stored time since the previous check.
        /// </summary>
        public void SetShotPattern(float fCurTime)
        {
            // There is no null check here. This relies on ShotInitialize having set mBaseShots,
            // which MainLogicUpdate checks before calling.
            for (int i = 0; i < mBaseShots.Length; i++)
            {
                // Fires for times in the window (mLastTime, fCurTime]. For example, with mLastTime
                // 1.2 and fCurTime 1.3, an open time of 1.3 fires but an open time of 1.2 does
                // not.
                if ((mLastTime < mShotPatternOpenTime[i] && mShotPatternOpenTime[i] <= fCurTime) && !mBaseShots[i].AutoShooting)
                {
                    mBaseShots[i].StartShooting();            // 开始射击
                }
                if ((mLastTime < mShotPatternCloseTime[i] && mShotPatternCloseTime[i] <= fCurTime) && mBaseShots[i].AutoShooting)
                {
                    mBaseShots[i].StopShooting();            // 停止射击
                }
            }
            mLastTime = fCurTime;
        }

        public float GetOneDecimal(float fNum)
        {
            // Truncates toward zero at one decimal, subject to float precision. For 2.37: 23.7 % 1
            // = 0.7, divided by 10 gives 0.07, and 2.37 minus 0.07 leaves 2.3.
            return fNum - (((fNum * 10) % 1) / 10);
        }

        public void MainLogicUpdate(float fDeltaTime)
        {
            // While auto-shooting is off the clock is not advanced, so the schedule resumes from
            // the same point after StartShooting.
            if (!AutoShooting)
            {
                return;
            }


            if (mBaseShots != null && AutoShooting)
            {
                // Checks with the clock value from before this frame's delta is added.
                SetShotPattern(mCurTime);

                for (int i = 0; i < mBaseShots.Length; i++)
                {
                    mBaseShots[i].MainLogicUpdate(fDeltaTime);
                }
            }

            // The last shot's close time ends the cycle; after the reset the next check covers
            // times from 0 onward.
            if (mBaseShots != null && mCurTime >= mShotPatternCloseTime[mBaseShots.Length - 1])
            {
                // The clock is reset before the delta is added below, so the next check covers the
                // window (-1, fDeltaTime]. Open times of 0 therefore fire again in each cycle.
                mCurTime = 0;
                mLastTime = -1f;
            }

            // The sum is then rounded to three decimals: for example, 0.30000001 becomes 0.3.
            mCurTime += fDeltaTime;

            // 解决countTime累加时出现的小额误差累积问题
            mCurTime = (float)Math.Round(mCurTime * 1000, MidpointRounding.AwayFromZero) / 1000;
        }
    }
}
