/*
 * Base lifecycle for running a tollgate through its GameTollgate. StartTollgateInfo and
 * StopTollgateInfo bracket the event hooks that derived classes fill in. SetTollgateInfo copies a
 * TollgateDataModel into the tollgate, and RunTollgate marks it running, so IsTollgateRunning
 * reports true while MainLogicUpdate advances its frame.
 */
using GameFramework.Event;
using Galvaro.Net;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class GameScriptManager
    {
        protected GameEnumType.TOLLGATE_STATUS mCachedPreviousStatus;
        protected GameTollgate mGameTollgate = new GameTollgate();

        public GameScriptManager()
        {
        }

        public virtual void InitTollgateInfo()
        {
        }

        public virtual void StartTollgateInfo()
        {
            AddEvents();
        }

        public virtual void StopTollgateInfo()
        {
            // Marks the tollgate unstarted before removing the derived event handlers, so
            // IsTollgateRunning is false from here on.
            mGameTollgate.TollgateStatus = GameEnumType.TOLLGATE_STATUS.TS_UNSTART;
            RemoveEvents();
        }

        protected virtual void AddEvents()
        {

        }

        protected virtual void RemoveEvents()
        {

        }

        public void SetTollgateInfo(TollgateDataModel tollgateInfo)
        {
            mGameTollgate.SetTollgateInfo(tollgateInfo.NowTollgateID,
                     tollgateInfo.NowRandswatchID, tollgateInfo.NowLineupID, tollgateInfo.StartFrameIndex, tollgateInfo.TollgateStatus);
        }

        public virtual void MainLogicUpdate(float elapseSeconds)
        {
            // elapseSeconds is not passed on to the tollgate.
            mGameTollgate.UpdateFrame();
        }

        public bool IsTollgateRunning()
        {
            return mGameTollgate.TollgateStatus == GameEnumType.TOLLGATE_STATUS.TS_RUNNING;
        }

        public void RunTollgate()
        {
            mGameTollgate.TollgateStatus = GameEnumType.TOLLGATE_STATUS.TS_RUNNING;
            Log.Debug("GameScriptManager RunTollgate!! BattleType:{0} RoomID:{1} RandswatchID:{2}"
                , GameEntry.GameData.TollgateData.BattleType, GameEntry.GameData.TollgateData.RoomID, mGameTollgate.RandswatchID);
        }

        public int GetCurrentRunningFrames()
        {
            return mGameTollgate.RunningFrameIndex;
        }

    }
}
