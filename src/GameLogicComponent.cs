/*
 * Owns the game's logic objects and starts them when the game launches. Start registers six of
 * them in a list and looks up the framework event component. OnGameLaunch must run after Start: it
 * initialises every registered logic and then starts only the sequence logic and the reconnect
 * logic. PauseGameLogic and ResumeGameLogic do not touch the logic objects directly. They
 * broadcast a PauseLogicEventArgs, which the script managers listen for.
 */
using GameFramework;
using System.Collections.Generic;
using UnityEngine;
using UnityGameFramework.Runtime;
using Galvaro.Net;
using static Galvaro.GameEnumType;
using GameFramework.Event;
using GameFramework.Resource;


namespace Galvaro
{
    public class GameLogicComponent : GameFrameworkComponent
    {
        /// <summary>
        /// The order of this list is the order in which OnGameLaunch calls InitLogic.
        /// </summary>
        private List<ILogic> mLogics = new List<ILogic>();
        public LobbyGameLogic LobbyLogic { get; private set; } = new LobbyGameLogic();
        public BattleGameSurviveLogic BattleSurviveLogic { get; private set; } = new BattleGameSurviveLogic();
        public BattleGameMoneyLogic BattleMoneyLogic { get; private set; } = new BattleGameMoneyLogic();

        /// <summary>
        /// Set from outside; it is not in mLogics, so OnGameLaunch never initialises it.
        /// </summary>
        public BattleGameLogic CurrentBattleLogic { get; set; }
        public AccountLogic LoginLogic { get; private set; } = new AccountLogic();
        public ReconnectNetAndLoginLogic ReconnectLoginLogic { get;private set; } = new ReconnectNetAndLoginLogic();
        public SequenceLogic SeqLogic { get; private set; } = new SequenceLogic();
        private UnityGameFramework.Runtime.EventComponent mEventComponent;
        private long mTempEnterBgTime = 0;

        /// <summary>
        /// Of the public logic properties, CurrentBattleLogic is the only one left out of this
        /// list.
        /// </summary>
        protected void Start()
        {
            mLogics.Add(LobbyLogic);
            mLogics.Add(BattleSurviveLogic);
            mLogics.Add(BattleMoneyLogic);
            mLogics.Add(LoginLogic);
            mLogics.Add(ReconnectLoginLogic);
            mLogics.Add(SeqLogic);
            // Pause and resume depend on this lookup, so they need Start to have run first.
            mEventComponent = UnityGameFramework.Runtime.GameEntry.GetComponent<UnityGameFramework.Runtime.EventComponent>();
        }

        /// <summary>
        /// Every logic is initialised before any is started, so a started logic can rely on the
        /// others being initialised.
        /// </summary>
        public void OnGameLaunch()
        {
            foreach (var logic in mLogics)
            {
                logic.InitLogic();
            }
            // The lobby, battle and login logics are initialised here but are not started.
            SeqLogic.StartLogic();
            ReconnectLoginLogic.StartLogic();
        }
        
        //fTimeScale:0-1 fTimeScale=0,means stop the logic completely
        public void PauseGameLogic (float fTimeScale,int nPauseType = 0)
        {
            // PauseGame is set only when the scale is within float.Epsilon of zero. For example, 0
            // pauses the tollgates, while 0.5 is sent with PauseGame false, which listeners treat
            // as a resume.
            PauseLogicEventArgs pauseEventArgs = PauseLogicEventArgs.Create(fTimeScale,nPauseType);
            mEventComponent.Fire(pauseEventArgs.Id, pauseEventArgs);
        }

        public void ResumeGameLogic(int nPauseType = 0)
        {
            // A time scale of 1 gives PauseGame false, so listeners put their tollgates back to
            // running.
            PauseLogicEventArgs pauseEventArgs = PauseLogicEventArgs.Create(1, nPauseType);
            mEventComponent.Fire(pauseEventArgs.Id, pauseEventArgs);
        }
    }
}
