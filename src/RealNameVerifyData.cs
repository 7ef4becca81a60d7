/*
 * Holds the account's real-name verification state and applies play-time and payment limits from
 * it. The Set methods copy server values into the nested time and pay records.
 * AnalysisLimitedTimeStatus compares the local clock with a forbidden window. CanBuyProductByPrice
 * checks a price against single and monthly caps and shows a localized tip when it refuses, and
 * AddMonthPayAccount adds a payment to the monthly total. Reset puts the caps back to very large
 * defaults.
 */
using System;
using System.Text;
using GameFramework;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    /// <summary>
    /// 真实账号数据内容
    /// </summary>
    public class RealNameVerifyData
    {
        public bool mIsFormCanClose = true;
        public int mAge = 0;
        public bool mIsVerified = false;

        public RealNameTimeInfo mTimeInfo = new RealNameTimeInfo();
        public RealNamePayInfo mPayInfo = new RealNamePayInfo();
        private ERealNamePayLimitStatus mPayStatus;

        public void Reset()
        {
            mPayInfo.Reset();
            mTimeInfo.Reset();

            mAge = 0;
            mIsVerified = false;
            mIsFormCanClose = true;
        }

        /// <summary>
        /// A null argument leaves the matching field unchanged, so callers can update only the
        /// fields the server sent.
        /// </summary>
        public void SetRealNameInfo(int? age, bool? canBeClose, bool? isVerified)
        {
            if (age != null) { mAge = (int)age; }
            if (isVerified != null) { mIsVerified = (bool)isVerified; }
            if (canBeClose != null) { mIsFormCanClose = (bool)canBeClose; }
        }

        public void SetRealNameTimeInfo(int forbidLoginBeginTime, int forbinLoginEndTime, long gameUpperTime, long gameTiming)
        {
            mTimeInfo.Init(forbidLoginBeginTime, forbinLoginEndTime, gameUpperTime, gameTiming);
        }

        public void SetRealNamePayInfo(int singleUpperLimit, int monthUpperLimit, int monthPaiedMoney)
        {
            mPayInfo.Init(singleUpperLimit, monthUpperLimit, monthPaiedMoney);
        }

        public bool AnalysisLimitedTimeStatus()
        {
            var now = System.DateTime.Now;
            int hour = now.Hour;
            int minute = now.Minute;
            // Clock time packed as HHMM, so 14:05 gives 1405, for comparison with window bounds in
            // the same form.
            int currentCurrent = hour * 100 + minute;

            ERealNamePlayLimitStatus mCurPlayStatus = ERealNamePlayLimitStatus.None;
            // The first test covers a window inside one day. An end bound above 2400 marks a
            // window running into the next day, and end minus 2400 is its next-morning end.
            // Example with begin 2200 and end 3000: 23:30 (2330) and 05:00 (500 ≤ 600) are
            // forbidden, while 07:00 (700) is not. With an end below 2400, the second test is
            // negative and never holds.
            if ((currentCurrent >= mTimeInfo.mForbidLoginBeginTime && currentCurrent <= mTimeInfo.mForbidLoginEndTime) || //日期当天
                 currentCurrent <= (mTimeInfo.mForbidLoginEndTime - 2400)) //日期为次日 结束时间-2400是当天下一天判断数字
            {
                mCurPlayStatus = ERealNamePlayLimitStatus.Forbidden;
            }
            else if (mTimeInfo.mDailyGameTime >= mTimeInfo.mDailyGameTimeUpperLimit)
            {
                mCurPlayStatus = ERealNamePlayLimitStatus.Exceeded;
            }

            switch (mCurPlayStatus)
            {
                case ERealNamePlayLimitStatus.None:
                    return true;
                case ERealNamePlayLimitStatus.Forbidden:
                    // Bounds are shown as whole hours: 2200 * 0.01 gives 22, and (3000 - 2400) *
                    // 0.01 gives 6.
                    string strErrorLimitTips = string.Format(GameEntry.Localization.GetString("RealNameForm.DayLimitedHour"),
                                     (int)(mTimeInfo.mForbidLoginBeginTime * 0.01), (int)((mTimeInfo.mForbidLoginEndTime - 2400) * 0.01));
                    UIExtension.ShowUITips(GameEntry.UI, strErrorLimitTips);
                    return false;
                case ERealNamePlayLimitStatus.Limit:
                    // The tracked play time is divided by 3600 with integer division before it is
                    // formatted.
                    string strLimitUseTime = string.Format(GameEntry.Localization.GetString("RealNameForm.LimitedTime"),
                                     (int)(mTimeInfo.mDailyGameTime / 3600));
                    UIExtension.ShowUITips(GameEntry.UI, strLimitUseTime);
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true when the price fits both caps. Example: with a single cap of 50, a monthly
        /// cap of 200 and 180 already paid, a price of 30 passes the single cap but 210 exceeds the
        /// monthly one, so it is refused. On refusal, an unverified account or an age below 8 shows
        /// its own tip instead of the cap tip.
        /// </summary>
        public bool CanBuyProductByPrice(float price)
        {
            string strTips = string.Empty;
            if (price > mPayInfo.mSinglePayMoneyUpperLimit)
            {
                strTips = string.Format(GameEntry.Localization.GetString("RealNameForm.SingleUnderAge"), mPayInfo.mSinglePayMoneyUpperLimit);
            }
            else if (price + mPayInfo.mMonthPayMoney > mPayInfo.mMonthPayMoneyUpperLimit)
            {
                strTips = string.Format(GameEntry.Localization.GetString("RealNameForm.MonthUnderAge"), mPayInfo.mMonthPayMoneyUpperLimit);
            }
            else
            {
                return true;
            }

            if (!mIsVerified)
            {
                strTips = GameEntry.Localization.GetString("RealNameForm.CannotPay");
                UIExtension.ShowUITips(GameEntry.UI, strTips);
                return false;
            }

            if (mAge < 8)
            {
                strTips = GameEntry.Localization.GetString("RealNameForm.Immaturity");
                UIExtension.ShowUITips(GameEntry.UI, strTips);
                return false;
            }

            UIExtension.ShowUITips(GameEntry.UI, strTips);
            return false;
        }

        /// <summary>
        /// The new total is what later CanBuyProductByPrice calls compare with the monthly cap.
        /// </summary>
        public void AddMonthPayAccount(float price)
        {
            mPayInfo.mMonthPayMoney += price;
        }
    }



    public class RealNameTimeInfo
    {
        public int mForbidLoginBeginTime = 0;
        public int mForbidLoginEndTime = 0;
        public long mDailyGameTime = 0L;
        /// <summary>
        /// Default cap used until Init supplies the server value; Reset restores it.
        /// </summary>
        public long mDailyGameTimeUpperLimit = 999999999L;

        public void Reset()
        {
            mForbidLoginBeginTime = 0;
            mForbidLoginEndTime = 0;
            mDailyGameTimeUpperLimit = 999999999L;
        }
        public void Init(int forbidLoginBeginTime, int forbinLoginEndTime, long gameUpperTime, long gameTiming)
        {
            mForbidLoginBeginTime = forbidLoginBeginTime;
            mForbidLoginEndTime = forbinLoginEndTime;
            mDailyGameTimeUpperLimit = gameUpperTime;
            mDailyGameTime = gameTiming;
        }
    }

    public class RealNamePayInfo
    {
        public int mSinglePayMoneyUpperLimit = 99999999;
        public int mMonthPayMoneyUpperLimit = 99999999;
        public float mMonthPayMoney = 0.0f;

        public void Reset()
        {
            mMonthPayMoney = 0.0f;
            mMonthPayMoneyUpperLimit = 99999999;
            mSinglePayMoneyUpperLimit = 99999999;
        }
        public void Init(int singleUpperLimit, int monthUpperLimit, int monthPaiedMoney)
        {
            mSinglePayMoneyUpperLimit = singleUpperLimit;
            mMonthPayMoneyUpperLimit = monthUpperLimit;
            // The int paid amount is widened to float, the type AddMonthPayAccount accumulates in.
            mMonthPayMoney = monthPaiedMoney;
        }
    }
}
