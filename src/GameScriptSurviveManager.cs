/*
 * Runs the survive battle mode on top of the base script manager. InitTollgateInfo fixes the
 * frame-rate multiplier at 2. That multiplier scales the survive end frame read from tollgate data
 * into the client's running frames. On pause the current tollgate status is cached and then
 * suspended, and on resume the cached status is restored. After each base update, an end-frame
 * event fires while the tollgate runs at or past the scaled end frame.
 */
using static Galvaro.GameEnumType;
using UnityGameFramework.Runtime;
using UnityEngine;
using GameFramework.Event;

namespace Galvaro
{
  public class GameScriptSurviveManager : GameScriptManager
    {
        /// <summary>
        /// Stays 0 until InitTollgateInfo runs, and while it is 0 the end-frame threshold is 0.
        /// </summary>
        private int mRealFrameRate = 0;

        public override void InitTollgateInfo()
        {
            // Mathf.Ceil(2f) is 2, so the multiplier is always 2.
            mRealFrameRate = (int)Mathf.Ceil(2f);
        }

        protected override void AddEvents()
        {
            GameEntry.Event.Subscribe(PauseLogicEventArgs.EventId, OnPauseGame);
        }

        protected override void RemoveEvents()
        {
            if(GameEntry.Event.Check(PauseLogicEventArgs.EventId,OnPauseGame))
            {
                GameEntry.Event.Unsubscribe(PauseLogicEventArgs.EventId, OnPauseGame);
            }
        }

        private void OnPauseGame(object sender, GameEventArgs e)
        {
            PauseLogicEventArgs logicargs = e as PauseLogicEventArgs;
            if(logicargs != null)
            {
                if(logicargs.PauseGame)
                {
                    // The status is saved before suspending so that resume can return to it. A
                    // second pause with no resume in between saves SUSPEND itself, and the
                    // tollgate then stays suspended after resume.
                    mCachedPreviousStatus = mGameTollgate.TollgateStatus;
                    mGameTollgate.TollgateStatus = TOLLGATE_STATUS.TS_SUSPEND;
                }
                else
                {
                    // Puts back whatever status the last pause cached, which may be REST or
                    // UNSTART as well as RUNNING.
                    mGameTollgate.TollgateStatus = mCachedPreviousStatus;
                }
            }

        }

        public override void MainLogicUpdate(float elapseSeconds)
        {
            // The base update runs first, so the frame index checked below already includes this
            // frame.
            base.MainLogicUpdate(elapseSeconds);

            //if there is a interval,should raise a event,some delay things would happen 
            if (IsTollgateRunning() && mGameTollgate.RunningFrameIndex >= GameEntry.GameData.TollgateData.SurviveEndFrame * mRealFrameRate)
            {
                // Example: with SurviveEndFrame 300 the threshold is 600 running frames. This
                // event fires on every update from the 600th running frame onward, not just once,
                // until the tollgate stops running.
                SurviveTypeEndFrameEventArgs endEventArgs = SurviveTypeEndFrameEventArgs.Create(GameEntry.GameData.TollgateData.SurviveEndFrame, mGameTollgate.RunningFrameIndex);
                GameEntry.Event.Fire(this, endEventArgs);
            }
        }


    }
}
