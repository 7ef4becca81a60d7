/*
 * Rejoins the room recorded in TollgateData after a reconnect. The first update fires an ENTERROOM
 * progress event and sends the enter-room request. The outcome then arrives through three
 * subscribed events. A failed enter reply opens a message box, and the failure is only concluded
 * when that box is closed. A successful reply stores the room and signals battle readiness. The
 * logic-server init response concludes success. Either outcome sets RECONNECT_CURSTATUS and
 * returns to ReconnectIdleState.
 */
using System;
using System.Net.Sockets;
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Procedure;
using UnityEngine;
using UnityGameFramework.Runtime;
using Galvaro.Net.PB;
using System.Net.NetworkInformation;
using System.Text;
using static Galvaro.GameEnumType;

namespace Galvaro.Net
{
    public class ReconnectRecoveryLogicRoomState : ReconnectState
    {
        /// <summary>
        /// Guards the request so it is sent once per entry.
        /// </summary>
        private bool mIsSendEnterRoom;
        /// <summary>
        /// Set by OnLogicServerInitOverRes or OnMessageBoxClose; OnUpdate does nothing until it is
        /// true.
        /// </summary>
        private bool mIsReceiveEnterRoom;
        private bool mIsEnterRoomSuccess;
        /// <summary>
        /// Holds the serial id of the failure message box so that OnMessageBoxClose reacts only to
        /// closing that box.
        /// </summary>
        private int? mEntryFaieldMBSerialID;

        protected override void OnEnter(IFsm<ReconnectNetAndLoginLogic> netStateOwner)
        {
            base.OnEnter(netStateOwner);
            Log.Debug("<color=#99ff00>ReconnectRecoveryLogicRoomState OnEnter! </color>");
            // Subscribing before the first update ensures the handlers are in place before the
            // request goes out.
            AddEvents();
            mIsSendEnterRoom = false;
            mIsReceiveEnterRoom = false;
            mIsEnterRoomSuccess = false;
            netStateOwner.SetData<VarInt>("RECONNECT_CURSTATUS", (int)RECONNECT_STATUS.RECONNECT_STATE_RECOVERYLOGIC_ROOM);
        }

        protected override void OnUpdate(IFsm<ReconnectNetAndLoginLogic> netStateOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(netStateOwner, elapseSeconds, realElapseSeconds);
            if (!mIsSendEnterRoom) {
                mIsSendEnterRoom = true;
                GameEntry.Event.Fire(ReconnectAndLoginEventArgs.EventId, ReconnectAndLoginEventArgs.Create((int)RECONNECT_PROGRESS.RECONNECT_ENTERROOM, 0));
                NetSenderHelper.SendEnterRoomRequest(GameEntry.GameData.TollgateData.RoomID);
                return;
            }
            // Both outcomes return to idle; only the status written differs, success or failure.
            if (mIsReceiveEnterRoom) {
                if (mIsEnterRoomSuccess) {
                    netStateOwner.SetData<VarInt>("RECONNECT_CURSTATUS", (int)RECONNECT_STATUS.RECONNECT_STATE_RECOVERYLOGIC_SUCCESS);
                    ChangeState<ReconnectIdleState>(netStateOwner);
                    return;
                } else {
                    netStateOwner.SetData<VarInt>("RECONNECT_CURSTATUS", (int)RECONNECT_STATUS.RECONNECT_STATE_RECOVERYLOGIC_FAILED);
                    ChangeState<ReconnectIdleState>(netStateOwner);
                }
            }
        }

        private void AddEvents()
        {
            GameEntry.Event.Subscribe(LuaEventID.EVENT_LOBBY_ENTER_GAME_RES, OnEnterBattleRoom);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_LOGIC_INIT_OVER_RES, OnLogicServerInitOverRes);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_COMMONBOX_CLOSE, OnMessageBoxClose);
        }

        private void RemoveEvents()
        {
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_LOBBY_ENTER_GAME_RES, OnEnterBattleRoom);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_LOGIC_INIT_OVER_RES, OnLogicServerInitOverRes);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_COMMONBOX_CLOSE, OnMessageBoxClose);
        }

        private void OnEnterBattleRoom(object sender, GameEventArgs e)
        {
            CommonEventArgs vfResultData = e as CommonEventArgs;
            int vfResult = (int)vfResultData.Param1;
            int vfRoomID = (int)vfResultData.Param2;
            // A nonzero result is a failed enter: the state records the box's serial id and keeps
            // waiting rather than failing right away.
            if (vfResult != 0) {
                mEntryFaieldMBSerialID = UIExtension.OpenUIForm(GameEntry.UI, Constant.UIFormID.UIMessageBoxForm,
                    new object[] { null, GameEntry.Localization.GetString("Lobby.UIBtMoneyForm.EnterRoomFailed") + " ReconnectState", null });
                return;
            }
            // The room id from the reply replaces the stored one before the battle-ready message
            // is sent.
            GameEntry.GameData.TollgateData.RoomID = vfRoomID;
            NetSenderHelper.SendClientBattleReady();
            Log.Debug("ReconnectRecoveryLogicRoomState! RoomID:{0}", vfRoomID);
        }

        private void OnMessageBoxClose(object sender, GameEventArgs e)
        {
            LuaCSharpEventArgs vfMsgData = e as LuaCSharpEventArgs;
            if (vfMsgData != null) {
                // Only the close of the box opened by OnEnterBattleRoom counts; other boxes
                // closing are ignored.
                if (vfMsgData.Param1 == mEntryFaieldMBSerialID) {
                    mIsReceiveEnterRoom = true;
                    mIsEnterRoomSuccess = false;
                    // Clearing the id keeps any later close event from matching again.
                    mEntryFaieldMBSerialID = null;
                }
            }
        }

        private void OnLogicServerInitOverRes(object sender, GameEventArgs e)
        {
            // This response, not the enter-room reply, marks the rejoin as successful.
            mIsReceiveEnterRoom = true;
            mIsEnterRoomSuccess = true;
            GameEntry.Event.Fire(ReconnectAndLoginEventArgs.EventId, ReconnectAndLoginEventArgs.Create((int)RECONNECT_PROGRESS.RECONNECT_ENTERROOM_SUCCESS, 0));
        }




        protected override void OnLeave(IFsm<ReconnectNetAndLoginLogic> netStateOwner, bool isShutdown)
        {
            base.OnLeave(netStateOwner, isShutdown);
            // Unsubscribing here ends the subscriptions made in OnEnter, so the handlers stop
            // changing these flags once the state is left.
            RemoveEvents();
        }
    }
}
