/*
 * Drives one pooled fish group through its script frame by frame and fires a
 * CreateTrackFishEventArgs event for each fish the script spawns. ResetFishGroupInfo loads the
 * script and replays nUpdateFrames updates to catch up. Each MainLogicUpdate then advances the
 * script one frame and emits that frame's fish, skipping any whose bit is clear in the group mask.
 * Created fish set bits in mLivingFishFlag and GroupFishDead clears them, so IsCanremove turns
 * true once every fish was created and all of them have died.
 */
using System.Collections.Generic;
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class GameAircraftGroup : IReference
    {
        public int FishType { get; private set; }
        public int MainID { get; private set; }
        public int TrackID { get; private set; }
        public bool AllFishCreated { get; private set; }
        private int mUpdateFrames;
        /// <summary>
        /// Bit mask of which sub-IDs to create, with bit subID-1 for each fish. A negative value
        /// creates every fish with no frame compensation.
        /// </summary>
        private int mGroupFlag;
        /// <summary>
        /// Last sub-ID handed out, so the first fish gets 1. Only ClearFishGroupInfo zeroes it;
        /// this reset leaves it as is.
        /// </summary>
        private int mSubIDIndex;
        private GameScript mScript = new GameScript();
        private List<TracksDataDefine.GameScriptFrame> mLisTempFrames = new List<TracksDataDefine.GameScriptFrame>();

        /// <summary>
        /// 活着的鱼的标志位，和紧急阵型创建鱼的数量联合标志是否存在活着的鱼
        /// </summary>
        int mLivingFishFlag;

        public void ResetFishGroupInfo(int nFishType, int nMainID, int nScriptID, int nTrackID, int nUpdateFrames, int nGroupFlag)
        {
            this.FishType = nFishType;
            this.MainID = nMainID;
            this.TrackID = nTrackID;
            this.mUpdateFrames = nUpdateFrames;
            this.mGroupFlag = nGroupFlag;

            // The script index starts at nUpdateFrames, and the catch-up loop below advances it
            // from there with zero delta, emitting fish for each frame it passes.
            mScript.ResetScriptInfo(nScriptID, nUpdateFrames);
            AllFishCreated = false;
            mLivingFishFlag = 0;
            //补偿计算N帧之前的鱼群组数值行为
            if (nUpdateFrames > 0)
            {
                for (int i = 0; i < nUpdateFrames; i++)
                {
                    MainLogicUpdate(0);
                }
            }
        }

        public void Clear()
        {
            ClearFishGroupInfo();
        }

        public void ClearFishGroupInfo()
        {
            this.FishType = 0;
            this.MainID = 0;
            this.TrackID = 0;
            mSubIDIndex = 0;
            mUpdateFrames = 0;
            mGroupFlag = -1;
            AllFishCreated = false;
            mLivingFishFlag = 0;
        }

        /// <summary>
        /// 鱼群中的某条鱼死亡
        /// </summary>
        /// <param name="nSubID">subID从1开始</param>
        public void GroupFishDead(int nSubID)
        {
            // Sub-IDs are 1-based, so sub-ID 1 maps to bit 0. Only bits 0 through 29 are accepted
            // here; anything else is logged.
            int fishIndex = nSubID - 1;
            if (0 <= fishIndex && fishIndex < 30)
            {
                mLivingFishFlag = mLivingFishFlag & ~(1 << fishIndex);
            }
            else
            {
                Log.Error("GroupFishDead! Error! SubID:{0} ScriptID:{1}", nSubID, mScript.ScriptID);
            }
        }

        /// <summary>
        /// True only after the last fish was created and every set living bit has been cleared by
        /// GroupFishDead.
        /// </summary>
        public bool IsCanremove()
        {
            if (AllFishCreated == true && mLivingFishFlag == 0)
            {
                return true;
            }
            return false;
        }

        public void MainLogicUpdate(float fDelta)
        {
            if (AllFishCreated)
            {
                return;
            }

            if (mScript.IsScriptOver())
            {
                return;
            }

            mScript.UpdateForward();

            mLisTempFrames.Clear();
            mScript.GetCurFrameCreateScriptInfo(mLisTempFrames);

            for (int i = 0; i < mLisTempFrames.Count; i++)
            {
                mSubIDIndex++;
                int innerTrackID = mLisTempFrames[i].TrackID;
                if (innerTrackID <= 0)
                {
                    innerTrackID = TrackID;
                }
                int fishType = mLisTempFrames[i].FishType;
                Vector2 offset = mLisTempFrames[i].Offset;

                // Frames this fish is behind the group's start, clamped at zero. For example,
                // mUpdateFrames 10 and ScriptIndex 7 give 3.
                int nframes = mUpdateFrames - mScript.ScriptIndex;
                nframes = nframes > 0 ? nframes : 0;

                if (mGroupFlag >= 0)
                {
                    // Subtraction binds tighter than shift, so this is 1 << (mSubIDIndex - 1);
                    // sub-ID 3 tests bit value 4.
                    int flag = 1 << mSubIDIndex - 1;
                    if ((mGroupFlag & flag) == 0)
                    {
                        //这条鱼不生成
                        if (mSubIDIndex >= mScript.GetFishCountInScript())
                        {
                            // A skipped last fish still ends the group, since the sub-ID counter
                            // already advanced for it.
                            AllFishCreated = true;
                            break;
                        }
                        continue;
                    }
                }
                else
                {
                    nframes = 0;
                }

                //为鱼群中的每条鱼抛出生成鱼的事件
                CreateTrackFishEventArgs args = CreateTrackFishEventArgs.Create(fishType, MainID, mSubIDIndex, innerTrackID,nframes, offset, GameEnumType.TOLLGATE_NOVICE_GUIDE_TYPE.TNGT_NONE);
                GameEntry.Event.Fire(this, args);
                mLivingFishFlag = mLivingFishFlag | (1 << mSubIDIndex - 1);

                // Ends the group once the sub-ID reaches the script's frame count. For example,
                // with three frames and mGroupFlag 0b101, sub-ID 1 is created, 2 is skipped, and 3
                // is created and marks all fish created.
                if (mSubIDIndex >= mScript.GetFishCountInScript())
                {
                    AllFishCreated = true;
                    break;
                }

            }



        }
    }
}
