/*
 * Success state of the connection machine. On entry it fires a net-state event carrying 0. On its
 * first update it sets the channel's heartbeat interval to 5 seconds, stops received packets from
 * resetting heartbeat timing, and then destroys the owning state machine.
 */
using GameFramework.Fsm;

namespace Galvaro.Net
{
    public class NetStateConnectedState : NetStateBase
    {
        protected override void OnEnter(IFsm<NetStateManager> netStateOwner)
        {
            base.OnEnter(netStateOwner);
            UnityGameFramework.Runtime.Log.Info("NetStateConnectedState OnEnter!");
            GameEntry.Event.Fire(null, NetStateEventArgs.Create(0));
        }

        protected override void OnLeave(IFsm<NetStateManager> netStateOwner, bool isShutdown)
        {
            base.OnLeave(netStateOwner, isShutdown);
        }

        protected override void OnUpdate(IFsm<NetStateManager> netStateOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(netStateOwner, elapseSeconds, realElapseSeconds);
            // 重置InternalNetworkChannel 中的心跳计时
            netStateOwner.Owner.NetworkChannel.HeartBeatInterval = 5f;
            netStateOwner.Owner.NetworkChannel.ResetHeartBeatElapseSecondsWhenReceivePacket = false;

            GameEntry.Fsm.DestroyFsm<NetStateManager>(netStateOwner);
            UnityGameFramework.Runtime.Log.Info("Destroy NetState FSM! because the net is connected!");
        }
    }
}
