/*
 * Drives one battle tollgate frame by frame. SetTollgateInfo sets the status from a server code
 * and the start frame, which is doubled into client frames, and loads the randswatch spawn
 * schedule. UpdateFrame then advances the counters according to the status. On each running frame
 * it asks the randswatch which fish appear and fires one create event per entry: group fish as a
 * group event, and all other types as a track fish event. IsCreateFish can turn spawning off, and
 * it is kept off while the money mode's boss guide is active.
 */
using static Galvaro.TracksDataDefine;
using UnityEngine;
using System.Collections.Generic;
using static Galvaro.GameEnumType;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    /// <summary>
    /// TollgateFrameIndex counts frames in both rest and running, while RunningFrameIndex counts
    /// only running frames; the randswatch is looked up by the running index.
    /// </summary>
    public class GameTollgate
    {
        public int TollgateID { get; set; }
        public int RandswatchID { get; set; }
        public int LineupID { get; set; }
        public int TollgateFrameIndex { get; set; }
        public int RunningFrameIndex { get; set; }

        public int RestFrameCounts { get; set; }
        public TOLLGATE_STATUS TollgateStatus { get; set; }
        //That is for novice guide not be create fish and hide the fish
        public bool IsCreateFish { get; set; } = true;
        private GameRandswatch mRandswatch = new GameRandswatch();
        /// <summary>
        /// A reused buffer, cleared on every running frame, so the spawn lookup does not allocate a
        /// list each frame.
        /// </summary>
        private List<GameRandswatchFrame> mLisTempCreateFishInfoPerFrame = new List<GameRandswatchFrame>(50);
        public GameTollgate()
        {
        }

        /// <summary>
        /// Status is not reset here; SetTollgateInfo sets it separately.
        /// </summary>
        public void ResetTollgateInfo()
        {
            TollgateID = 0;
            RandswatchID = 0;
            LineupID = 0;
            TollgateFrameIndex = 0;
            RunningFrameIndex = 0;
            RestFrameCounts = 0;
            // Reads the boss-guide flag from the money battle's script manager, so a tollgate in
            // any mode depends on that manager being a GameScriptMoneyManager.
            var moneymanager = GameEntry.GameLogic.BattleMoneyLogic.ScriptMgr as GameScriptMoneyManager;
            //if boss noviceguide start,should not be set
            if (moneymanager.IsStartNoviceGuideBoss)
            {
                // Returns before turning fish creation back on, so a reset during the boss guide
                // leaves spawning off.
                return;
            }
            IsCreateFish = true;
        }

        /// <summary>
        /// The tollgate is reset first, so an invalid call still clears the previous ids and frame
        /// counters.
        /// </summary>
        public void SetTollgateInfo(int nTollgateID, int nRandswatchID,int nLineupID,int nFrameIndex,int nTollgateStatus)
        {
            ResetTollgateInfo();
            // Status codes: -1 is not started, 0 is running, 1 is resting. Any other value leaves
            // the status as it was, because the reset above does not touch it.
            switch(nTollgateStatus)
            {
                case -1:
                    TollgateStatus = TOLLGATE_STATUS.TS_UNSTART;
                    break;
                case 1:
                    TollgateStatus = TOLLGATE_STATUS.TS_REST;
                    break;
                case 0:
                    TollgateStatus = TOLLGATE_STATUS.TS_RUNNING;
                    break;
            }
            //this is not valid,do not set tollgateingo
            if(nTollgateID == 0 || nRandswatchID == 0)
            {
                // The status set above is kept, but with zero ids and no randswatch loaded.
                Log.Debug("SetTollgateInfo param is 0");
                return;
            }
            TollgateID = nTollgateID;
            RandswatchID = nRandswatchID;
            LineupID = nLineupID;
            //the tollgate start from game server logic frame,but start in client ,server logic framerate is twice of client
            //so you should double the frame
            TollgateFrameIndex = nFrameIndex * (int)Mathf.Ceil(2f);
            // Both counters start from the same point. For example, server frame 150 gives client
            // frame 300.
            RunningFrameIndex = nFrameIndex * (int)Mathf.Ceil(2f);
            // The randswatch is loaded only after a valid tollgate id and randswatch id are set.
            mRandswatch.SetRandswatchInfo(RandswatchID, 0);
            Log.Debug("GameTollgate SetTollgateInfo TollgateID[{0}] RandswatchID[{1}] Lineup[{2}] FrameIndex[{3}]",nTollgateID,nRandswatchID,nLineupID,nFrameIndex);
        }

        /// <summary>
        /// Suspended and not-started tollgates stop completely; a resting tollgate advances only
        /// TollgateFrameIndex.
        /// </summary>
        public void UpdateFrame()
        {
            switch(TollgateStatus)
            {
                case TOLLGATE_STATUS.TS_SUSPEND:
                case TOLLGATE_STATUS.TS_UNSTART:
                    return;
                default:
                    break;
            }
            // Any status other than suspend and not-started reaches this line, including values
            // not named in the second switch.
            TollgateFrameIndex = TollgateFrameIndex + 1;
            switch(TollgateStatus)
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
        /// Handles one running frame, whose new RunningFrameIndex is the key used to look up this
        /// frame's spawns.
        /// </summary>
        void UpdateRunningTollgate()
        {
            RunningFrameIndex = RunningFrameIndex + 1;
            //this is for noveice guide,if set iscreatefish don't create fish
            if (!IsCreateFish)
            {
                // The running counter has already advanced, so the spawn frames that fall inside
                // the guide period are skipped and not replayed later.
                return;
            }
            // Must be cleared before the lookup, because the lookup adds entries for the current
            // frame.
            mLisTempCreateFishInfoPerFrame.Clear();
            mRandswatch.GetCurFrameCreateFishInfo(RunningFrameIndex, mLisTempCreateFishInfoPerFrame);

            foreach (var createFishInfo in mLisTempCreateFishInfoPerFrame)
            {
                // Group fish are sent with their group track and script ids; their fish type is
                // not passed on.
                if (createFishInfo.mFishType == (int)FISH_TYPE.FT_GROUP)
                {
                    var nFishMainID = createFishInfo.mFishMainID;
                    var nGroupTrackID = createFishInfo.mGroupTrackID;
                    var nScriptID = createFishInfo.mScriptID;
                    var nFrameIndex = createFishInfo.mAppearFrame;
                    // nFrameIndex is read from the entry but is not passed in this event.
                    CreateFishGroupEventArgs fishEvent = CreateFishGroupEventArgs.Create(0, nFishMainID, nGroupTrackID, nScriptID, 0, -1);
                    GameEntry.Event.Fire(this, fishEvent);

                }
                else
                {
                    // The sub id is always 0, and the guide type is NONE, so these fish are
                    // ordinary spawns.
                    var nFishType = createFishInfo.mFishType;
                    var nFishMainID = createFishInfo.mFishMainID;
                    var nFishSubID = 0;
                    var nTrackID = createFishInfo.mTrackID;
                    var nFrameIndex = createFishInfo.mAppearFrame;
                    CreateTrackFishEventArgs fishEvent = CreateTrackFishEventArgs.Create(nFishType, nFishMainID, nFishSubID, nTrackID, 0, Vector2.zero, TOLLGATE_NOVICE_GUIDE_TYPE.TNGT_NONE);
                    GameEntry.Event.Fire(this, fishEvent);
                }
             }
        }

        void UpdateRestTollgate()
        {

        }
    }
}
