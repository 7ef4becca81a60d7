/*
 * Runs the money battle mode. Each update advances two tollgates: the main tollgate from the base
 * manager, which spawns fish, and a novice-guide tollgate. It also asks the server to sync frames
 * on a fixed interval. StartBossNoviceGuide switches spawning from the main tollgate to the boss
 * guide tollgate, and StopBossNoviceGuide switches it back. A subscribed pause event suspends the
 * main tollgate or sets it to running.
 */
using UnityGameFramework.Runtime;
using GameFramework.Event;
using static Galvaro.GameEnumType;
using Galvaro.Net;

namespace Galvaro
{
    public class GameScriptMoneyManager : GameScriptManager
    {
        public bool IsStartNoviceGuideBoss { get; private set; }
        /// <summary>
        /// Seconds gathered since the last frame-sync request; StartTollgateInfo sets it back to
        /// zero.
        /// </summary>
        private float mSynFrameTime = 0;
        private const float SynFrameTimeInterval = 15f;
        protected NoviceGuideTollgate mNoviceGuideTollgate = new NoviceGuideTollgate();
        
        public override void StartTollgateInfo()
        {
            base.StartTollgateInfo();
            IsStartNoviceGuideBoss = false;
            mSynFrameTime = 0;
        }


        /// <summary>
        /// Only the pause event is subscribed here; RemoveEvents checks before unsubscribing, so
        /// calling it twice is harmless.
        /// </summary>
        protected override void AddEvents()
        {
            GameEntry.Event.Subscribe(PauseLogicEventArgs.EventId, OnPauseGame);
        }

        protected override void RemoveEvents()
        {
            if (GameEntry.Event.Check(PauseLogicEventArgs.EventId, OnPauseGame))
            {
                GameEntry.Event.Unsubscribe(PauseLogicEventArgs.EventId, OnPauseGame);
            }
        }

        /// <summary>
        /// A resume always sets the main tollgate to running, whatever its status was before the
        /// pause. This means a tollgate that was resting or not started comes back as running. The
        /// guide tollgate is not paused.
        /// </summary>
        private void OnPauseGame(object sender, GameEventArgs e)
        {
            PauseLogicEventArgs logicargs = e as PauseLogicEventArgs;
            if (logicargs != null)
            {
                if (logicargs.PauseGame)
                {
                    // Once suspended, GameTollgate.UpdateFrame stops advancing both frame
                    // counters.
                    mGameTollgate.TollgateStatus = TOLLGATE_STATUS.TS_SUSPEND;
                }
                else
                {
                    mGameTollgate.TollgateStatus = TOLLGATE_STATUS.TS_RUNNING;
                }
            }

        }

        /// <summary>
        /// Does not call the base update; it advances the main tollgate and the guide tollgate
        /// itself.
        /// </summary>
        public override void MainLogicUpdate(float elapseSeconds)
        {
            mGameTollgate.UpdateFrame();
            mNoviceGuideTollgate.UpdateFrame();
            // Example: with 14.9 s gathered and a 0.2 s frame, the total reaches 15.1, so a sync
            // request is sent and the timer restarts from 0.
            mSynFrameTime += elapseSeconds;
            if(mSynFrameTime >= SynFrameTimeInterval)
            {
                // The timer is reset to zero instead of having the interval subtracted, so time
                // past the interval is not carried over.
                mSynFrameTime = 0;
                NetSenderHelper.SendSynFramesReq();
            }
        }
        /// <summary>
        /// Turns off fish creation on the main tollgate, which keeps counting frames, and restarts
        /// the guide tollgate running in boss mode. That mode spawns the boss on its first running
        /// frame.
        /// </summary>
        public void StartBossNoviceGuide()
        {
            IsStartNoviceGuideBoss = true;
            mGameTollgate.IsCreateFish = false;
            mNoviceGuideTollgate.SetTollgateInfo(TOLLGATE_NOVICE_GUIDE_TYPE.TNGT_BOSS_GUIDE);
        }

        /// <summary>
        /// The guide tollgate gets the NONE type but stays running, so it keeps counting frames and
        /// creates nothing.
        /// </summary>
        public void StopBossNoviceGuide()
        {
            IsStartNoviceGuideBoss = false;
            mGameTollgate.IsCreateFish = true;
            mNoviceGuideTollgate.SetTollgateInfo(TOLLGATE_NOVICE_GUIDE_TYPE.TNGT_NONE);

        }
    }
}
