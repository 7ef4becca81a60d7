/*
 * Final failure state of the connection machine. On entry it fires a net-state event carrying 1,
 * and on its first update it destroys the state machine that owns it.
 */
using GameFramework.Fsm;

namespace Galvaro.Net
{
    public class NetStateConnectFailedState : NetStateBase
    {
        protected override void OnEnter(IFsm<NetStateManager> netStateOwner)
        {
            base.OnEnter(netStateOwner);
            UnityGameFramework.Runtime.Log.Info("NetStateConnectFailedState OnEnter!");
            GameEntry.Event.Fire(null, NetStateEventArgs.Create(1));
        }

        protected override void OnUpdate(IFsm<NetStateManager> netStateOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(netStateOwner, elapseSeconds, realElapseSeconds);
            // This runs on the first update after entry, so the failure event above has already
            // been fired when the machine is destroyed.
            GameEntry.Fsm.DestroyFsm<NetStateManager>(netStateOwner);
        }

        protected override void OnLeave(IFsm<NetStateManager> netStateOwner, bool isShutdown)
        {
            base.OnLeave(netStateOwner, isShutdown);
        }
    }
}
