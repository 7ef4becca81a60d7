/*
 * Declares the shared base for reconnect FSM states owned by ReconnectNetAndLoginLogic, plus two
 * prepare states. Each prepare state decides on its first update and moves to ReconnectNetState or
 * the try-login state. The states pass instructions through FSM data keys such as
 * CONNECTNET_NEXT_STEP.
 */
using GameFramework.Fsm;
using UnityGameFramework.Runtime;
using VarInt = UnityGameFramework.Runtime.VarInt;


namespace Galvaro.Net
{
    /// <summary>
    /// An empty base that fixes the FSM owner type to ReconnectNetAndLoginLogic for every reconnect
    /// state.
    /// </summary>
    public abstract class ReconnectState : FsmState<ReconnectNetAndLoginLogic>
    {
        
    }

    public class ReconnectNetToLoginPrepareState : ReconnectState
    {
        protected override void OnEnter(IFsm<ReconnectNetAndLoginLogic> netStateOwner)
        {
            base.OnEnter(netStateOwner);
            Log.Debug("<color=#99ff00>ReconnectNetToLoginPrepareState OnEnter! Time:{0} </color>",System.DateTime.Now);
            // Each entry broadcasts the connect status and resets the try-login counter to 0, so
            // every reconnect attempt starts with a fresh count.
            GameEntry.Event.Fire(ReconnectAndLoginEventArgs.EventId, ReconnectAndLoginEventArgs.Create((int)GameEnumType.RECONNECT_STATUS.RS_CONNECT, 0));
            netStateOwner.SetData<VarInt>("RECONNECT_TRYLOGINCOUNTS", 0);
        }

        protected override void OnUpdate(IFsm<ReconnectNetAndLoginLogic> netStateOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(netStateOwner, elapseSeconds, realElapseSeconds);
            // A live connection skips straight to try-login. Otherwise the next step is set to
            // CS_INITLOGIC before handing over to ReconnectNetState.
            if (Singleton<NetworkChannelHelper>.Instance.NetworkChannel.Connected)
            {
                ChangeState<ReconnectNetTryLoginState>(netStateOwner);
                return;
            }

            netStateOwner.SetData<VarInt>("CONNECTNET_NEXT_STEP", (int)GameEnumType.CONNECTNET_STEP.CS_INITLOGIC);
            ChangeState<ReconnectNetState>(netStateOwner);
        }

        protected override void OnLeave(IFsm<ReconnectNetAndLoginLogic> netStateOwner, bool isShutdown)
        {
            base.OnLeave(netStateOwner, isShutdown);
        }
    }

    public class ReconnectNetNotLoginPrepareState : ReconnectState
    {
        protected override void OnEnter(IFsm<ReconnectNetAndLoginLogic> netStateOwner)
        {
            base.OnEnter(netStateOwner);
            Log.Debug("<color=#99ff00>ReconnectNetNotLoginPrepareState OnEnter! </color>");
        }

        protected override void OnUpdate(IFsm<ReconnectNetAndLoginLogic> netStateOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(netStateOwner, elapseSeconds, realElapseSeconds);
            // This always goes to connecting, without checking whether the channel is already
            // connected. It records RM_CHECKNET_LOGIN as the forced model and CS_CONNECT as the
            // next step.
            netStateOwner.SetData<VarInt>("RECONNECT_FORCERECONNECT", (int)GameEnumType.RECONNECT_MODEL.RM_CHECKNET_LOGIN);
            netStateOwner.SetData<VarInt>("CONNECTNET_NEXT_STEP", (int)GameEnumType.CONNECTNET_STEP.CS_CONNECT);
            ChangeState<ReconnectNetState>(netStateOwner);
        }

        protected override void OnLeave(IFsm<ReconnectNetAndLoginLogic> netStateOwner, bool isShutdown)
        {
            base.OnLeave(netStateOwner, isShutdown);
        }
    }


}
