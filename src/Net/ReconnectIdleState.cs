/*
 * Drives the idle resting point of the reconnect state machine: on entry it clears any pending
 * routing request and reports the current reconnect status to the owner, then waits. Other code
 * requests the next phase by setting RECONNECT_IDLE_NEXT_STATE in the FSM data. Each update polls
 * that key and moves to one of two prepare states depending on its value.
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

namespace Galvaro.Net
{
    public class ReconnectIdleState : ReconnectState
    {

        protected override void OnEnter(IFsm<ReconnectNetAndLoginLogic> netStateOwner)
        {
            base.OnEnter(netStateOwner);
            Log.Debug("<color=#99ff00>ReconnectIdleState OnEnter! Time:{0}</color>", DateTime.Now);
            //If Idle State changed notify the next OP
            netStateOwner.RemoveData("RECONNECT_IDLE_NEXT_STATE");
            // Every state that ends a reconnect phase writes RECONNECT_CURSTATUS before changing
            // to this state, so the owner receives the outcome of the phase that just finished.
            netStateOwner.Owner.OnReconnectEnterIdleState((int)netStateOwner.GetData<VarInt>("RECONNECT_CURSTATUS"));
        }

        protected override void OnUpdate(IFsm<ReconnectNetAndLoginLogic> netStateOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(netStateOwner, elapseSeconds, realElapseSeconds);            
            // Polled every frame, so a request set by outside code is acted on at the next update
            // after it appears.
            if (netStateOwner.HasData("RECONNECT_IDLE_NEXT_STATE")) {
                VarInt rcType = netStateOwner.GetData<VarInt>("RECONNECT_IDLE_NEXT_STATE");
                if (rcType != null) {
                    // Any value other than these two leaves the key in place and the machine stays
                    // idle, checking it again each frame.
                    if ((int)rcType == (int)RECONNECT_TYPE.RECONNECT_LOGIN_STATE_LOGICDATA) {
                        ChangeState<ReconnectNetNotLoginPrepareState>(netStateOwner);
                    } else if ((int)rcType == (int)RECONNECT_TYPE.RECONNECT_LOGIN_STATE_TRYLOGIN) {
                        ChangeState<ReconnectNetToLoginPrepareState>(netStateOwner);
                    }
                }
            }
        }

        protected override void OnLeave(IFsm<ReconnectNetAndLoginLogic> netStateOwner, bool isShutdown)
        {
            base.OnLeave(netStateOwner, isShutdown);
        }

    }
}
