/*
 * Records a login failure as the reconnect status and immediately returns to ReconnectIdleState,
 * which reports that status to the owner on entry.
 */
using GameFramework.Event;
using GameFramework.Fsm;
using UnityGameFramework.Runtime;
using static Galvaro.GameEnumType;

namespace Galvaro.Net
{
    public class ReconnectLoginFailedState : ReconnectState
    {

        protected override void OnEnter(IFsm<ReconnectNetAndLoginLogic> netStateOwner)
        {
            base.OnEnter(netStateOwner);
            Log.Debug("<color=#99ff00>ReconnectLoginFailedState OnEnter! </color>");
        }

        protected override void OnUpdate(IFsm<ReconnectNetAndLoginLogic> netStateOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(netStateOwner, elapseSeconds, realElapseSeconds);
            // The status is written in the first update rather than on entry, so it is already set
            // when ReconnectIdleState.OnEnter reads it in the same frame's transition.
            netStateOwner.SetData<VarInt>("RECONNECT_CURSTATUS", (int)RECONNECT_STATUS.RECONNECT_STATE_NET_LOGIN_FAILED);
            ChangeState<ReconnectIdleState>(netStateOwner);
        }


        protected override void OnLeave(IFsm<ReconnectNetAndLoginLogic> netStateOwner, bool isShutdown)
        {
            base.OnLeave(netStateOwner, isShutdown);
        }


    }
}
