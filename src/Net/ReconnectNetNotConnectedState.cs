/*
 * Marks the network as not connected in the shared reconnect status and immediately hands control
 * back to ReconnectIdleState, which reports that status to the owner on entry.
 */
using System.Net.Sockets;
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Procedure;
using UnityEngine;
using UnityGameFramework.Runtime;
using Galvaro.Net.PB;
using System.Net.NetworkInformation;
using static Galvaro.GameEnumType;

namespace Galvaro.Net
{
    public class ReconnectNetNotConnectedState : ReconnectState
    {


        protected override void OnEnter(IFsm<ReconnectNetAndLoginLogic> netStateOwner)
        {
            base.OnEnter(netStateOwner);
            Log.Debug("<color=#99ff00>ReconnectNetNotConnectedState OnEnter! </color>");
        }

        protected override void OnUpdate(IFsm<ReconnectNetAndLoginLogic> netStateOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(netStateOwner, elapseSeconds, realElapseSeconds);
            // Written just before the change so that ReconnectIdleState.OnEnter reports this
            // status rather than an earlier phase's.
            netStateOwner.SetData<VarInt>("RECONNECT_CURSTATUS", (int)RECONNECT_STATUS.RECONNECT_STATE_NOT_CONNET);
            ChangeState<ReconnectIdleState>(netStateOwner);
        }

        protected override void OnLeave(IFsm<ReconnectNetAndLoginLogic> netStateOwner, bool isShutdown)
        {
            base.OnLeave(netStateOwner, isShutdown);
        }
    }

}
