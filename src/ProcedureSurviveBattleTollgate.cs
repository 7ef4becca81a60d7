/*
 * Runs a survive battle from its start until an outcome. OnEnter initialises and starts the battle
 * logic, opens the battle forms, shows the player aircraft and starts the music. The event
 * handlers only record an outcome in BattleStepStatus: failure on player death or end frame,
 * success when the last fish dies, give-up on force-over, and back-to-login on logout or a closed
 * kick-out box. OnUpdate then acts on that status. Reconnect events pause, rebuild and resume the
 * battle in place. Every subscription made on entry is removed on leave.
 */
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Procedure;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class ProcedureSurviveBattleTollgate : ProcedureBase
    {
        public GameEnumType.BATTLE_STEP_STATUS BattleStepStatus { get; set; }
        /// <summary>
        /// The entity id of the player's aircraft, used to recognise its show-success event.
        /// </summary>
        private int mMyAircraftID = 0;

        private BattleGameLogic mBattleLogic;
        /// <summary>
        /// The serial id of the kick-out message box; it is null when no such box is open.
        /// </summary>
        private int? mCommonBoxSerialID = null;

        protected override void OnEnter(IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);

            AddEvents();

            mBattleLogic = GameEntry.GameLogic.BattleSurviveLogic;

            //正常进入该流程
            GameEntry.GameData.TollgateData.BattleType = GameEnumType.BATTLE_TYPE.BT_SURVIVE;
            // Reset to none so that OnUpdate runs the battle instead of acting on an outcome left
            // from an earlier battle.
            BattleStepStatus = GameEnumType.BATTLE_STEP_STATUS.BNS_NONE;

            mBattleLogic.InitLogic();

            mBattleLogic.RunBattleGame(null, null);

            mCommonBoxSerialID = null;

            GameEntry.UI.OpenUIForm(Constant.UIFormID.UISurviveBattleForm, null);
            GameEntry.UI.OpenUIForm(Constant.UIFormID.UISurviveAddForm, null);
            // The returned id is stored before the entity exists; OnShowEntitySuccess matches
            // against it when the show event arrives.
            mMyAircraftID = mBattleLogic.PlayerAircraftMgr.ShowPlayerAircraft();

            GameEntry.Sound.PlayMusic(2, null);
        }

        private void AddEvents()
        {
            GameEntry.Event.Subscribe(ReconnectAndLoginEventArgs.EventId, OnReconnectAndLoginState);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_START_RECONNECTLOGIN, OnStartReconnectLogin);

            GameEntry.Event.Subscribe(UnityGameFramework.Runtime.ShowEntitySuccessEventArgs.EventId, OnShowEntitySuccess);

            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_SURVIVEBATTLE_FORCEOVER, OnForceOver);

            GameEntry.Event.Subscribe(CreateTrackFishEventArgs.EventId, OnCreateTrackFish);
            GameEntry.Event.Subscribe(FishDeadEventArgs.EventId, OnFishDead);
            GameEntry.Event.Subscribe(SurviveTypeEndFrameEventArgs.EventId, OnSurviveTypeEndFrame);

            GameEntry.Event.Subscribe(PlayerDeadEventArgs.EventId, OnPlayerDead);

            GameEntry.Event.Subscribe(LuaEventID.EVENT_KICKOUT_BYSERVER, OnKickoutByServer);

            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_COMMONBOX_CLOSE, OnMessageBoxClose);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_RETURN_LOGIN, OnReturnLogin);
        }

        private void RemoveEvents()
        {
            GameEntry.Event.Unsubscribe(ReconnectAndLoginEventArgs.EventId, OnReconnectAndLoginState);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_START_RECONNECTLOGIN, OnStartReconnectLogin);

            GameEntry.Event.Unsubscribe(UnityGameFramework.Runtime.ShowEntitySuccessEventArgs.EventId, OnShowEntitySuccess);

            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_SURVIVEBATTLE_FORCEOVER, OnForceOver);

            GameEntry.Event.Unsubscribe(CreateTrackFishEventArgs.EventId, OnCreateTrackFish);
            GameEntry.Event.Unsubscribe(FishDeadEventArgs.EventId, OnFishDead);
            GameEntry.Event.Unsubscribe(SurviveTypeEndFrameEventArgs.EventId, OnSurviveTypeEndFrame);

            GameEntry.Event.Unsubscribe(PlayerDeadEventArgs.EventId, OnPlayerDead);

            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_KICKOUT_BYSERVER, OnKickoutByServer);

            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_COMMONBOX_CLOSE, OnMessageBoxClose);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_RETURN_LOGIN, OnReturnLogin);
        }

        private void OnKickoutByServer(object sender, GameEventArgs e)
        {
            CommonEventArgs ne = e as CommonEventArgs;
            if (ne != null)
            {
                string Msg = ne.Param1.ToString();
                // The box's serial id is kept so that OnMessageBoxClose can tell this box apart
                // from any other.
                mCommonBoxSerialID = GameEntry.UI.OpenUIForm(Constant.UIFormID.UIMessageBoxForm, new object[] { null, GameEntry.Localization.GetString("Common.KickByServer"), null });

            }
        }

        private void OnMessageBoxClose(object sender, GameEventArgs e)
        {
            LuaCSharpEventArgs ne = e as LuaCSharpEventArgs;
            if (ne != null)
            {
                int nCloseSerialID = ne.Param1;
                // The comparison with the nullable id is false when no kick-out box is open, so
                // closing any other box does nothing.
                if (nCloseSerialID == mCommonBoxSerialID)
                {
                    // The network is closed before the switch to back-to-login, and the id is
                    // cleared so that a later close event cannot repeat this.
                    GameEntry.GameLogic.ReconnectLoginLogic.CloseNetwork(false);

                    BattleStepStatus = GameEnumType.BATTLE_STEP_STATUS.BNS_BACKTOLOGIN;
                    mCommonBoxSerialID = null;
                }
            }
        }

        private void OnReturnLogin(object sender, GameEventArgs e)
        {
            // The logout and disconnect messages are sent here; the state change itself waits for
            // OnUpdate.
            Net.NetSenderHelper.SendLoginOutFishReq();
            Net.NetSenderHelper.SendAgentDisconnectServer();
            BattleStepStatus = GameEnumType.BATTLE_STEP_STATUS.BNS_BACKTOLOGIN;
        }

        private void OnPlayerDead(object sender, GameEventArgs e)
        {
            BattleStepStatus = GameEnumType.BATTLE_STEP_STATUS.BNS_SURVIVE_FAILED;
        }

        private void OnSurviveTypeEndFrame(object sender, GameEventArgs e)
        {
            Log.Info("OnSurviveTypeEndFrame failed! ");
            BattleStepStatus = GameEnumType.BATTLE_STEP_STATUS.BNS_SURVIVE_FAILED;
        }

        private void OnFishDead(object sender, GameEventArgs e)
        {
            FishDeadEventArgs ne = e as FishDeadEventArgs;
            //最后的id
            if (ne.FishMainID >= GameEntry.GameData.TollgateData.SurviveEndMainID)
            {
                BattleStepStatus = GameEnumType.BATTLE_STEP_STATUS.BNS_SURVIVE_SUCCESS;
                Log.Info("FishDead! Tollgate Over! MainID:{0}", ne.FishMainID);
            }
        }

        private void OnCreateTrackFish(object sender, GameEventArgs e)
        {
            CreateTrackFishEventArgs ne = e as CreateTrackFishEventArgs;
            if (ne != null)
            {
                //最后的id
                if (ne.FishMainID == GameEntry.GameData.TollgateData.SurviveEndMainID)
                {
                    Log.Info("the last aircraft is created! MainID:{0}", ne.FishMainID);
                }
            }
        }

        private void OnReconnectAndLoginState(object sender, GameEventArgs e)
        {
            ReconnectAndLoginEventArgs ne = e as ReconnectAndLoginEventArgs;
            if (ne != null)
            {
                // Reconnect states are handled by number: 7 begins the room reconnect, 5 ends it,
                // and 9 resumes the logic, reruns the battle, re-enables auto-shoot and resets max
                // HP.
                if (ne.CurrentState == 5)
                {
                    mBattleLogic.ReconnectCurrentRoomEnd();
                }
                else if (ne.CurrentState == 7)
                {
                    mBattleLogic.ReconnectCurrentRoomBegin();
                }
                else if (ne.CurrentState == 9)
                {
                    GameEntry.GameLogic.ResumeGameLogic(0);

                    mBattleLogic.RunBattleGame(null, null);

                    mBattleLogic.PlayerAircraftMgr.PlayerAircraft.SetShotAutoShoot(true, true, -1000);
                    mBattleLogic.PlayerAircraftMgr.PlayerAircraft.ResetMaxHp();
                }
            }
        }

        private void OnStartReconnectLogin(object sender, GameEventArgs e)
        {
            // Resuming first and then pausing leaves the logic paused until reconnect state 9
            // resumes it.
            GameEntry.GameLogic.ResumeGameLogic(0);
            GameEntry.GameLogic.PauseGameLogic(0f, 0);
        }

        private void OnForceOver(object sender, GameEventArgs e)
        {
            BattleStepStatus = GameEnumType.BATTLE_STEP_STATUS.BNS_SURVIVE_GIVEUP;
        }

        private void OnShowEntitySuccess(object server, GameEventArgs e)
        {
            ShowEntitySuccessEventArgs ne = e as ShowEntitySuccessEventArgs;
            // Only the player's own aircraft triggers the ready message; other entities are
            // ignored.
            if (mMyAircraftID == ne.Entity.Id)
            {
                Net.NetSenderHelper.SendClientBattleReady();
            }
        }

        protected override void OnLeave(IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            base.OnLeave(procedureOwner, isShutdown);
            RemoveEvents();
        }

        private void BackToLogin(IFsm<IProcedureManager> procedureOwner)
        {
            procedureOwner.SetData<VarInt>("NextSceneId", (int)GameEnumType.NetSceneID.LOGON);
            // NextSceneId is stored before the switch so that it is in the FSM data when the leave
            // procedure starts.
            ChangeState<ProcedureSurviveBattleLeave>(procedureOwner);
        }

        protected override void OnUpdate(IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);

            // The handlers only set the status and the transition happens here, so battle updates
            // stop as soon as an outcome is recorded.
            switch (BattleStepStatus)
            {
                case GameEnumType.BATTLE_STEP_STATUS.BNS_SURVIVE_FAILED:
                case GameEnumType.BATTLE_STEP_STATUS.BNS_SURVIVE_GIVEUP:
                case GameEnumType.BATTLE_STEP_STATUS.BNS_SURVIVE_SUCCESS:
                    // The status is passed as an int under BATTLE_RESULT_PARAM, which the result
                    // procedure reads and then removes.
                    procedureOwner.SetData<VarInt>("BATTLE_RESULT_PARAM", (int)BattleStepStatus);
                    ChangeState<ProcedureSurviveBattleResult>(procedureOwner);
                    break;
                case GameEnumType.BATTLE_STEP_STATUS.BNS_BACKTOLOGIN:
                    BackToLogin(procedureOwner);
                    break;
                default:
                    // The sequence logic and the battle logic advance only while no outcome is
                    // set.
                    GameEntry.GameLogic.SeqLogic.OnUpdate(elapseSeconds, realElapseSeconds);
                    mBattleLogic.LogicUpdate(elapseSeconds, realElapseSeconds);
                    break;
            }
        }
    }
}
