/*
 * Drives the lobby scene. OnEnter clears the room state, initializes the novice guide from player
 * data, opens the battle, lobby and room-select forms, tells Lua the lobby is open, starts the
 * lobby logic and plays music. Event handlers never change procedure themselves; they record a
 * LobbyStepStatus that OnUpdate reads every frame to make the transition, so state changes happen
 * inside the FSM update rather than inside event callbacks. Both exits, entering a room and
 * returning to login, write NextSceneId into the FSM data and go through ProcedureLobbyLeave.
 * AddEvents in OnEnter and RemoveEvents in OnLeave must stay paired.
 */
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Procedure;
using UnityGameFramework.Runtime;

using Galvaro.Net;
using static Galvaro.Constant.Logic;

namespace Galvaro{

    public class ProcedureLobbyMain : ProcedureBase{
        /// <summary>
        /// Room ID from the last enter-room response; 0 means none chosen.
        /// </summary>
        private int mRoomID = 0;
        private int? mLobbyMainSerialID = null;
        private int? mCommonBoxSerialID = null;
        /// <summary>
        /// Pending step read by OnUpdate; LSS_NONE keeps the lobby running.
        /// </summary>
        private GameEnumType.LOBBY_STEP_STATUS LobbyStepStatus { get; set; }
        /// <summary>
        /// Set by OnKickoutByServer so that OnKickOut reacts only to the box close that follows a
        /// server kick.
        /// </summary>
        private bool isKickout = false;
        
        protected override void OnEnter(IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);

            AddEvents();
            // Both room IDs are reset so a room from an earlier visit cannot trigger a transition.
            mRoomID = 0;
            GameEntry.GameData.TollgateData.RoomID = -1;
            LobbyStepStatus = GameEnumType.LOBBY_STEP_STATUS.LSS_NONE;

            mCommonBoxSerialID = null;

            Singleton<NoviceGuideManager>.Instance.InitWithPlayerData(GameEntry.GameData.PlayerData);
            mLobbyMainSerialID = GameEntry.UI.OpenUIForm(Constant.UIFormID.UIBattleForm);
            mLobbyMainSerialID = GameEntry.UI.OpenUIForm(Constant.UIFormID.UILobbyMainForm);
            mLobbyMainSerialID = GameEntry.UI.OpenUIForm(Constant.UIFormID.UIRoomSelectForm);
            GameEntry.Event.Fire(null, CommonEventArgs.Create(LuaEventID.EVENT_UI_OPEN_LOBBY_FORM, null));
            GameEntry.GameLogic.LobbyLogic.StartLogic();

            GameEntry.Sound.PlayMusic((int)GameEnumType.SoundType.TYPE_MUSIC_1);
            GameEntry.Sound.PlaySound((int)GameEnumType.SoundType.TYPE_SOUND_104);
        }

        protected override void OnLeave(IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            base.OnLeave(procedureOwner, isShutdown);
            RemoveEvents();
        }

        protected override void OnUpdate(IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds){
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);

            // Only the idle branch ticks SeqLogic, so the event sequence is not advanced on a
            // frame where a transition is taken.
            switch(LobbyStepStatus)
            {
                case GameEnumType.LOBBY_STEP_STATUS.LSS_ENTERROOM:
                    EnterBattleRoom(procedureOwner);
                    break;
                case GameEnumType.LOBBY_STEP_STATUS.LSS_BACKTOLOGIN:
                    BackToLogin(procedureOwner);
                    break;
                case GameEnumType.LOBBY_STEP_STATUS.LSS_NONE:
                default:
                    GameEntry.GameLogic.SeqLogic.OnUpdate(elapseSeconds, realElapseSeconds);
                    break;
            }
        }

        private void BackToLogin(IFsm<IProcedureManager> procedureOwner)
        {
            procedureOwner.SetData<VarInt>(Constant.ProcedureData.NextSceneId, (int)GameEnumType.GameScene.GS_LOGIN);
            ChangeState<ProcedureLobbyLeave>(procedureOwner);
        }

        private void EnterBattleRoom(IFsm<IProcedureManager> procedureOwner)
        {
            if (Constant.Game.IsSurviveRoom(mRoomID))
            {
                procedureOwner.SetData<VarInt>(Constant.ProcedureData.NextSceneId, (int)GameEnumType.GameScene.GS_SURVIVE_GAME);
                ChangeState<ProcedureLobbyLeave>(procedureOwner);
            }
            else if (Constant.Game.IsMoneyRoom(mRoomID))
            {
                procedureOwner.SetData<VarInt>(Constant.ProcedureData.NextSceneId, (int)GameEnumType.GameScene.GS_MONEY_GAME);
                ChangeState<ProcedureLobbyLeave>(procedureOwner);
            }
            else
            {
                // Any other ID is rejected and the status goes back to LSS_NONE, so OnUpdate does
                // not retry the same room every frame.
                Log.Error("EnterRoomError! invalid room:{0}", mRoomID);
                mRoomID = 0;
                LobbyStepStatus = GameEnumType.LOBBY_STEP_STATUS.LSS_NONE;
            }
        }

        private void AddEvents()
        {
            // The UI request and the server reply arrive as separate events: the request handler
            // only sends, and the reply handler changes state.
            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_LOBBYMONEYFORM_ENTERROOM, OnEnterBattleRoomReq);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_LOBBY_ENTER_GAME_RES, OnEnterBattleRoom);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_KICKOUT_BYSERVER, OnKickoutByServer);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_LEAVE_WORLD_TO_LOGIN, OnMessageBoxClose);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_RETURN_LOGIN, OnReturnLogin);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_COMMONBOX_CLOSE, OnKickOut);
        }

        private void RemoveEvents()
        {
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_LOBBYMONEYFORM_ENTERROOM, OnEnterBattleRoomReq);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_LOBBY_ENTER_GAME_RES, OnEnterBattleRoom);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_KICKOUT_BYSERVER, OnKickoutByServer);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_LEAVE_WORLD_TO_LOGIN, OnMessageBoxClose);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_COMMONBOX_CLOSE, OnKickOut);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_RETURN_LOGIN, OnReturnLogin);
        }

        private void OnReturnLogin(object sender, GameFramework.Event.GameEventArgs e)
        {
            // Logout and disconnect are sent first; the scene change itself waits for the next
            // OnUpdate.
            NetSenderHelper.SendLoginOutFishReq();
            NetSenderHelper.SendAgentDisconnectServer();
            LobbyStepStatus = GameEnumType.LOBBY_STEP_STATUS.LSS_BACKTOLOGIN;
        }

        private void OnEnterBattleRoomReq(object sender, GameEventArgs e){
            LuaCSharpEventArgs ce = e as LuaCSharpEventArgs;
            if(ce != null){
                Log.Debug("ready enter room:{0}", ce.Param1);
                // Param1 carries the room chosen in the UI; nothing changes locally until
                // EVENT_LOBBY_ENTER_GAME_RES arrives.
                NetSenderHelper.SendEnterRoomRequest(ce.Param1);
            }
        }

        private void OnKickoutByServer(object sender, GameEventArgs e){
            // The flag is raised before the argument check, so a kick marks the state even when no
            // message box opens.
            isKickout = true;
            CommonEventArgs ce = e as CommonEventArgs;
            if(ce != null){
                mCommonBoxSerialID = GameEntry.UI.OpenUIForm(Constant.UIFormID.UIMessageBoxForm, GameEntry.Localization.GetString("Common.KickByServer"), null, null, (int)Constant.MessageBox.CommonBoxType.KickoffBox, 5);
            }
        }

        private void OnKickOut(object sender, GameEventArgs e){
            // EVENT_UI_COMMONBOX_CLOSE is handled here on every box close, but without the flag
            // set by a kick it is ignored.
            if(isKickout){
                isKickout = false;
                LuaCSharpEventArgs lcse = e as LuaCSharpEventArgs;
                if(lcse != null){
                    // The flag is cleared first so a second close does nothing, and the reconnect
                    // login is queued on SeqLogic's event sequence rather than fired directly.
                    GameEntry.GameLogic.SeqLogic.EventSequence.AddOneEvent(CommonEventArgs.Create(LuaEventID.EVENT_START_RECONNECTLOGIN, null));
                    LobbyStepStatus = GameEnumType.LOBBY_STEP_STATUS.LSS_BACKTOLOGIN;
                }
            }
        }

        private void OnMessageBoxClose(object sender, GameEventArgs e)
        {
            LuaCSharpEventArgs lcse = e as LuaCSharpEventArgs;
            // Unlike OnKickOut this path needs no kick flag: any LuaCSharpEventArgs queues the
            // reconnect login and schedules the return to login.
            if(lcse != null){

                    GameEntry.GameLogic.SeqLogic.EventSequence.AddOneEvent(CommonEventArgs.Create(LuaEventID.EVENT_START_RECONNECTLOGIN, null));
                    LobbyStepStatus = GameEnumType.LOBBY_STEP_STATUS.LSS_BACKTOLOGIN;

            }
        }

        private void OnEnterBattleRoom(object sender, GameEventArgs e){
            CommonEventArgs ce = e as CommonEventArgs;
            // Param1 is the server's result code, with 0 meaning success; Param2 is the room ID,
            // which is stored before the result is checked.
            int nEnterResult = (int)ce.Param1;
            mRoomID = (int)ce.Param2;

            if(0 != nEnterResult){
                // A nonzero code selects localized text by suffix; for example, result 3 looks up
                // Lobby.UIBattleForm.EnterRoomFailed_3. The status stays unchanged, so the lobby
                // remains.
                GameEntry.UI.OpenUIForm(Constant.UIFormID.UIMessageBoxForm, GameEntry.Localization.GetString(GameFramework.Utility.Text.Format("Lobby.UIBattleForm.EnterRoomFailed_{0}",nEnterResult)), null);
                return;
            }

            // On success the room ID is published to TollgateData before OnUpdate switches scenes.
            GameEntry.GameData.TollgateData.RoomID = mRoomID;
            LobbyStepStatus = GameEnumType.LOBBY_STEP_STATUS.LSS_ENTERROOM;
            Log.Debug("OnEnterBattleRoom! RoomID:{0}", mRoomID);
        }
    }

}
