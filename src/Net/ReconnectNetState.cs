/*
 * Opens or reuses the network connection as one step of the reconnect flow. The first update
 * starts a connection when one is forced or needed. Later updates wait for a NetStateEventArgs
 * event, or use an existing connection at once. The next state is chosen from
 * CONNECTNET_NEXT_STEP: ReconnectIdleState, ReconnectNetTryLoginState, or
 * ReconnectNetNotConnectedState when the channel is still down after the event. The network-state
 * subscription lives only between OnEnter and OnLeave.
 */
using System;
using GameFramework.Event;
using GameFramework.Fsm;
using UnityGameFramework.Runtime;
using Galvaro.Net.PB;
using static Galvaro.GameEnumType;

namespace Galvaro.Net
{

    public class ReconnectNetState : ReconnectState
    {
        /// <summary>
        /// Set after the one-time connect attempt in the first update, so the connect is never
        /// issued twice per entry.
        /// </summary>
        private bool mIsRunConnectLogic;
        /// <summary>
        /// Set by OnNetworkNetState or directly when the channel was already connected; until it is
        /// true, the state keeps waiting.
        /// </summary>
        private bool mReceiveNetSate;


        protected override void OnEnter(IFsm<ReconnectNetAndLoginLogic> netStateOwner)
        {
            base.OnEnter(netStateOwner);
            Log.Debug("<color=#99ff00>ReconnectNetState OnEnter! Time:{0} </color>", DateTime.Now);
            // Subscribing on entry and unsubscribing in OnLeave keeps the handler from setting
            // flags while another state is active.
            AddEvents();
            mIsRunConnectLogic = false;
            mReceiveNetSate = false;
        }

        protected override void OnUpdate(IFsm<ReconnectNetAndLoginLogic> netStateOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(netStateOwner, elapseSeconds, realElapseSeconds);
            if (!mIsRunConnectLogic) {
                VarInt reCinCnData = netStateOwner.GetData<VarInt>("RECONNECT_FORCERECONNECT");
                // A forced reconnect closes the current channel first, so BeginConnectAddress
                // always starts from a closed channel even when it was still connected.
                if ((int)reCinCnData == (int)RECONNECT_CON_NET_CONTROL.RECONNECT_CN_OPEN_NET) {
                    Log.Debug("ReconnectNetState force to reconnect net !! CloseNet!! Time:{0}", DateTime.Now);
                    netStateOwner.Owner.CloseNetwork(false);
                    Singleton<NetworkChannelHelper>.Instance.BeginConnectAddress();
                } else if (!Singleton<NetworkChannelHelper>.Instance.NetworkChannel.Connected) {
                    Singleton<NetworkChannelHelper>.Instance.BeginConnectAddress();
                } else {
                    mReceiveNetSate = true;
                }
                netStateOwner.SetData<VarInt>("RECONNECT_CURSTATUS", (int)RECONNECT_STATUS.RECONNECT_STATE_CONNECT_NET);
                mIsRunConnectLogic = true;
                // Returning here means the connection outcome is only checked from the next frame
                // on.
                return;
            }
            Log.Debug("ReconnectNetState Update Current NetConnected:{0} RecevieNetState:{1} Time:{2}", Singleton<NetworkChannelHelper>.Instance.NetworkChannel.Connected, mReceiveNetSate, DateTime.Now);
            if (Singleton<NetworkChannelHelper>.Instance.NetworkChannel.Connected && mReceiveNetSate) {
                netStateOwner.SetData<VarInt>("RECONNECT_CURSTATUS", (int)RECONNECT_STATUS.RECONNECT_STATE_TRYNET_CONNECTED);
                // CONNECTNET_NEXT_STEP is set by the caller, for example ReconnectNetTryLoginState
                // sets it to TRYLOGIN so control comes back to it after connecting.
                var vfStep = netStateOwner.GetData<VarInt>("CONNECTNET_NEXT_STEP");
                if (vfStep != null) {
                    if ((int)vfStep == (int)RECONNECT_TYPE.RECONNECT_LOGIN_STATE_LOGICDATA) {
                        // Clearing the idle request keeps ReconnectIdleState from rerouting on a
                        // stale value right after entry.
                        netStateOwner.RemoveData("RECONNECT_IDLE_NEXT_STATE");
                        ChangeState<ReconnectIdleState>(netStateOwner);
                        return;
                    } else if ((int)vfStep == (int)RECONNECT_TYPE.RECONNECT_LOGIN_STATE_TRYLOGIN) {
                        ChangeState<ReconnectNetTryLoginState>(netStateOwner);
                        return;
                    }
                } else {
                    // With no next step recorded, the connected channel simply returns the machine
                    // to idle.
                    ChangeState<ReconnectIdleState>(netStateOwner);
                    return;
                }

            } else if (mReceiveNetSate) {
                // The event arrived but the channel is down, so this connection attempt counts as
                // failed.
                ChangeState<ReconnectNetNotConnectedState>(netStateOwner);
            }

        }

        protected override void OnLeave(IFsm<ReconnectNetAndLoginLogic> netStateOwner, bool isShutdown)
        {
            base.OnLeave(netStateOwner, isShutdown);
            RemoveEvents();
        }


        private void AddEvents()
        {
            GameEntry.Event.Subscribe(NetStateEventArgs.EventId, OnNetworkNetState);
        }

        private void RemoveEvents()
        {
            GameEntry.Event.Unsubscribe(NetStateEventArgs.EventId, OnNetworkNetState);
        }

        private void OnNetworkNetState(object sender, GameEventArgs e)
        {
            // Fires a CONNECTED progress event only when both the event and the channel agree;
            // either one disagreeing reports a connect failure.
            Log.Debug("ReconnectNetState OnNetworkNetState!!! Connected {0} Time:{1}",Singleton<NetworkChannelHelper>.Instance.NetworkChannel.Connected, DateTime.Now);
            NetStateEventArgs vfData = e as NetStateEventArgs;
            if (vfData != null) {
                if (vfData.NetState == (int)NET_STATE.NET_STATE_CONNECTED
                    && Singleton<NetworkChannelHelper>.Instance.NetworkChannel.Connected) {
                    GameEntry.Event.Fire(ReconnectAndLoginEventArgs.EventId, ReconnectAndLoginEventArgs.Create(
                        (int)RECONNECT_PROGRESS.RECONNECT_PROGRESS_CONNECTED, 0));
                } else {
                    GameEntry.Event.Fire(ReconnectAndLoginEventArgs.EventId, ReconnectAndLoginEventArgs.Create(
                        (int)RECONNECT_PROGRESS.RECONNECT_PROGRESS_CONNECTFAILULE, 0));
                }
            }
            // Set even when the args are not NetStateEventArgs, so any event on this id ends the
            // wait in OnUpdate.
            mReceiveNetSate = true;
        }
    }
}
