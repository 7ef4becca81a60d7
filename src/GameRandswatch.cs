/*
 * Scans a randswatch timeline against the current tollgate frame. SetRandswatchInfo loads the
 * timeline and a resume index. Each GetCurFrameCreateFishInfo call opens the warning form when a
 * boss frame lies mAdvanceFrame ahead, and fills the caller's list with the frames due exactly
 * now.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    /// <summary>
    /// 时间轴是伴随着炮台的流逝而退行
    /// </summary>
    public class GameRandswatch
    {
        public int RandswatchID { get; set; }
        public int RunIndexInRandswatch { get; set; }
        TracksDataDefine.GameRandswatchInfo mRandswatchInfo;

        List<int> mBossFishType = new List<int>();
        /// <summary>
        /// Evaluates to 120: the number of frames before a boss appearance at which the warning
        /// form opens.
        /// </summary>
        int mAdvanceFrame = (int)Mathf.Ceil(1f * 5f * 24f);

        public GameRandswatch()
        {
        }

        public void SetRandswatchInfo(int nRandswatchID, int nRandswatchFrameIndex)
        {
            RandswatchID = nRandswatchID;
            RunIndexInRandswatch = nRandswatchFrameIndex;
            mRandswatchInfo = GameEntry.GameData.TracksInfo.RandswatchAsset.GetGameRandswatchInfoByID(nRandswatchID);
            if (mRandswatchInfo == null)
            {
                Log.Error("invalid randswatchinfo! RandswatchID:{0}", nRandswatchID);
            }
        }

        //查找在当前炮台帧中要被生成出来的事件
        public void GetCurFrameCreateFishInfo(int nCurTollgateFrameIndex, List<TracksDataDefine.GameRandswatchFrame> lisRandswatchFrames)
        {
            // With no timeline loaded, the method returns before clearing, so the caller's list
            // keeps whatever it held.
            if (mRandswatchInfo == null)
            {
                Log.Error("invalid randswatchinfo!!!");
                return;
            }

            lisRandswatchFrames.Clear();

            for (int i = 0; i < mRandswatchInfo.mLisBossRandswatchFrames.Count; i++)
            {
                if (mRandswatchInfo.mLisBossRandswatchFrames[i].mBossAppearFrame == nCurTollgateFrameIndex + mAdvanceFrame)
                {
                  GameEntry.UI.OpenUIForm(Constant.UIFormID.UIWarningForm);
                }
            }

            // Starts from the last matched index and stops at the first frame later than the
            // current one, which assumes the frames are ordered by mAppearFrame. For example,
            // frames at 10, 10 and 12 with current frame 10 return both 10s, leave the index at 1
            // and break at 12.
            for (int i = RunIndexInRandswatch; i < mRandswatchInfo.mLisRandswatchFrames.Count; i++)
            {
                if (mRandswatchInfo.mLisRandswatchFrames[i].mAppearFrame == nCurTollgateFrameIndex)
                {
                    lisRandswatchFrames.Add(mRandswatchInfo.mLisRandswatchFrames[i]);
                    RunIndexInRandswatch = i;
                }

                //这里的退出条件基于：随着时间轴的增加，理论上后面的队形存在依赖关系
                if (mRandswatchInfo.mLisRandswatchFrames[i].mAppearFrame > nCurTollgateFrameIndex)
                {
                    break;
                }
            }
        }

        public void UpdateFrame()
        {

        }
    };
}
