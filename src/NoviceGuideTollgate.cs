/*
 * Drives the novice-guide tollgate that runs beside the main money tollgate. It uses the same
 * rules as the main tollgate: suspended and not-started frames do nothing, resting frames count
 * only TollgateFrameIndex, and running frames also count RunningFrameIndex. SetTollgateInfo resets
 * the counters and starts running with a guide type. For the boss guide, it fires one boss
 * creation event on the first running frame after each SetTollgateInfo.
 */
using static Galvaro.GameEnumType;
using System.Collections.Generic;
using UnityGameFramework.Runtime;
using UnityEngine;
using static Galvaro.TracksDataDefine;

namespace Galvaro
{
    /// <summary>
    /// Does not read the randswatch schedule; what spawns is decided by the guide type alone.
    /// </summary>
    public class NoviceGuideTollgate
    {
        /// <summary>
        /// Set only by SetTollgateInfo; only the boss type leads to any spawn.
        /// </summary>
        private TOLLGATE_NOVICE_GUIDE_TYPE NoviceGuideType; 
        public int TollgateFrameIndex { get; set; }
        public int RunningFrameIndex { get; set; }
        public int RestFrameCounts { get; set; }
        public TOLLGATE_STATUS TollgateStatus { get; set; }
        private GameRandswatch mRandswatch = new GameRandswatch();
        private List<GameRandswatchFrame> mLisTempCreateFishInfoPerFrame = new List<GameRandswatchFrame>(50);
        /// <summary>
        /// The randswatch, the per-frame buffer and this list are not read in any shown method.
        /// </summary>
        private List<int> mLisTempCreateBossFishFrame = new List<int>();

        /// <summary>
        /// The guide type is kept; only the counters and status are reset.
        /// </summary>
        public void ResetTollgateInfo()
        {
            TollgateFrameIndex = 0;
            RunningFrameIndex = 0;
            RestFrameCounts = 0;
            TollgateStatus = TOLLGATE_STATUS.TS_UNSTART;
        }

        /// <summary>
        /// Each call restarts the counters, so the boss guide can be started again and the boss
        /// spawns again.
        /// </summary>
        public void SetTollgateInfo(TOLLGATE_NOVICE_GUIDE_TYPE noviceGuideType)
        {
            ResetTollgateInfo();
            NoviceGuideType = noviceGuideType;
            // Starts running at once, even for the NONE type, which then only counts frames.
            TollgateStatus = TOLLGATE_STATUS.TS_RUNNING;
        }

        /// <summary>
        /// Has the same gating as GameTollgate.UpdateFrame.
        /// </summary>
        public void UpdateFrame()
        {
            switch (TollgateStatus)
            {
                case TOLLGATE_STATUS.TS_SUSPEND:
                case TOLLGATE_STATUS.TS_UNSTART:
                    return;
                default:
                    break;
            }
            // Counts every frame that is not suspended or unstarted, resting ones included.
            TollgateFrameIndex = TollgateFrameIndex + 1;
            switch (TollgateStatus)
            {
                case TOLLGATE_STATUS.TS_REST:
                    break;
                case TOLLGATE_STATUS.TS_RUNNING:
                    UpdateRunningTollgate();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only the boss guide type does anything beyond counting frames.
        /// </summary>
        void UpdateRunningTollgate()
        {
            RunningFrameIndex = RunningFrameIndex + 1;
            // The buffer is cleared but not filled in this method.
            mLisTempCreateFishInfoPerFrame.Clear();
            //handle different novice guide first,now just boss enemy novice guide
            switch(NoviceGuideType)
            {
                case TOLLGATE_NOVICE_GUIDE_TYPE.TNGT_BOSS_GUIDE:
                    UpdateBossNoviceGuide();
                    break;
            }
        }

        //only send the boss enemy on the first frame
        void UpdateBossNoviceGuide()
        {
            // RunningFrameIndex becomes 1 on the first running update after SetTollgateInfo, so
            // the boss is sent exactly once per start.
            if(RunningFrameIndex == 1)
            {
                int fishMainID = 1016;
                int trackID = 1;
                int subID = 0;
                int scriptID = -1;
                //send a boss messsages
                CreateTrackFishEventArgs fishEvent = CreateTrackFishEventArgs.Create(fishMainID, trackID,subID,scriptID,0,Vector2.zero,NoviceGuideType);
                // The event carries this tollgate's guide type.
                GameEntry.Event.Fire(this, fishEvent);
            }
        }

        /// <summary>
        /// Resting frames are counted in UpdateFrame, and this method does nothing.
        /// </summary>
        void UpdateRestTollgate()
        {

        }

    }

}
