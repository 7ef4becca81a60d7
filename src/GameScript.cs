/*
 * Tracks playback of one fish script, a list of frames that each name a fish type, track and
 * offset at an appear frame. ResetScriptInfo loads the frames and sets the starting index, and
 * UpdateForward steps one frame. Until IsScriptOver, GetCurFrameCreateScriptInfo returns the
 * frames whose appear frame equals the index.
 */
using System.Collections.Generic;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    /// <summary>
    /// 剧本：由至少一条鱼组成
    /// 鱼群：鱼的集合，可作为一个组进行群体运动和旋转，也可以单独在当前的点上进行运动
    /// 鱼：鱼的行为集合，这是其中一条单独行为
    /// 时空组合=一条时间轴（同一时间创建的鱼群）+轨迹
    /// 轨迹：相当于跑道
    /// </summary>
    public class GameScript
    {
        public int ScriptID { get; private set; }
        /// <summary>
        /// 第几帧出生
        /// </summary>
        public int ScriptIndex { get; private set; }
        /// <summary>
        /// 鱼的种类
        /// </summary>
        public int FishType { get; private set; }
        /// <summary>
        /// 脚本是有效存在的
        /// </summary>
        public bool IsScriptValid { get; private set; }

        private TracksDataDefine.GameScriptInfo mScriptInfo;
        /// <summary>
        /// Appear frame of the last entry, taken as the script's end, which assumes the list is
        /// ordered by appear frame. It is 0 for an empty list.
        /// </summary>
        private int mTheLastFrame;

        public GameScript() { }

        public void ResetScriptInfo(int nScriptID, int nFrameIndex)
        {
            ScriptID = nScriptID;
            ScriptIndex = nFrameIndex;

            mScriptInfo = GameEntry.GameData.TracksInfo.ScriptAsset.GetGameScriptInfoByID(ScriptID);
            if (mScriptInfo == null)
            {
                // On a missing script only the validity flag is cleared; mTheLastFrame and
                // FishType keep their previous values.
                Log.Error("can't find the script! ScirptID:{0}", ScriptID);
                IsScriptValid = false;
                return;
            }
            if (mScriptInfo.mLisScriptFrames.Count > 0)
            {
                mTheLastFrame = mScriptInfo.mLisScriptFrames[mScriptInfo.mLisScriptFrames.Count - 1].AppearFrame;
                FishType = mScriptInfo.mLisScriptFrames[0].FishType;
            }
            else
            {
                mTheLastFrame = 0;
            }
            IsScriptValid = true;
        }

        public void UpdateForward()
        {
            ScriptIndex++;
        }

        public bool IsScriptOver()
        {
            // The script is over once the index passes the last frame, so frame mTheLastFrame
            // itself is still played.
            return ScriptIndex > mTheLastFrame;
        }

        public void GetCurFrameCreateScriptInfo(List<TracksDataDefine.GameScriptFrame> lisFrames)
        {
            lisFrames.Clear();
            if (IsScriptOver())
            {
                return;
            }
            // Scans the whole list on each call, so several fish can share one appear frame.
            for (int i = 0; i < mScriptInfo.mLisScriptFrames.Count; i++)
            {
                if (mScriptInfo.mLisScriptFrames[i].AppearFrame == ScriptIndex)
                {
                    lisFrames.Add(mScriptInfo.mLisScriptFrames[i]);
                }
            }
        }

        /// <summary>
        /// Each frame entry is one fish, so this count is also the highest sub-ID the group hands
        /// out.
        /// </summary>
        public int GetFishCountInScript()
        {
            return mScriptInfo.mLisScriptFrames.Count;
        }
    }
}
