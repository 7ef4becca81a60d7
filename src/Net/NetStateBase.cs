/*
 * Holds the network-connection states run by a finite state machine owned by NetStateManager. The
 * disconnect state closes a still-open channel and moves on to config reading on its first update.
 * The config state then loads the connect type and proxy endpoints from launch config into the
 * shared GameData.ServerData. It chooses the next connect state from that type. Transitions happen
 * in OnUpdate, so each state acts on the first tick after it is entered.
 */
using UnityGameFramework.Runtime;
using GameFramework.Fsm;

namespace Galvaro.Net
{
    /// <summary>
    /// Common base for the network states. It adds no behaviour; subclasses override the FsmState
    /// callbacks.
    /// </summary>
    public abstract class NetStateBase : FsmState<NetStateManager>
    {
        protected NetStateBase()
        { 

        }
    }

    public class NetStateDisconnectState : NetStateBase
    {
        protected override void OnEnter(IFsm<NetStateManager> netStateOwner)
        {
            base.OnEnter(netStateOwner);
            Log.Debug("<color=#00EEEE>NetStateDisconnectState OnEnter! </color>");
        }

        /// <summary>
        /// Always leaves on its first update: it closes the channel only if it is still connected,
        /// then moves to config reading either way.
        /// </summary>
        protected override void OnUpdate(IFsm<NetStateManager> netStateOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(netStateOwner, elapseSeconds, realElapseSeconds);
            if (netStateOwner.Owner.NetworkChannel.Connected)
            {
                GameEntry.GameLogic.ReconnectLoginLogic.CloseNetwork(false);
            }
            Log.Info("<color=#00EEEE>ChangeState<NetStateReadURLConfig>! </color>");
            ChangeState<NetStateReadURLConfig>(netStateOwner);
        }

        protected override void OnLeave(IFsm<NetStateManager> netStateOwner, bool isShutdown)
        {
            base.OnLeave(netStateOwner, isShutdown);
        }
    }

    public class NetStateReadURLConfig : NetStateBase
    {
        private const int MAX_IP_CONFIG = 5;

        /// <summary>
        /// Reads GameEntry.GameData.ServerData when the state object is constructed; the connect
        /// type and proxy list it writes there are what the chosen connect state uses.
        /// </summary>
        private ServerDataModel ServerData = GameEntry.GameData.ServerData;

        protected override void OnEnter(IFsm<NetStateManager> netStateOwner)
        {
            base.OnEnter(netStateOwner);

            Log.Info("<color=#00EEEE>NetStateReadURLConfig OnEnter!  </color>");
        }

        /// <summary>
        /// Each update (re)reads config and then branches on ConnectType.
        /// </summary>
        protected override void OnUpdate(IFsm<NetStateManager> netStateOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(netStateOwner, elapseSeconds, realElapseSeconds);

            ReadConfigURLAndIP();

            // Type 1 goes to NetStateTryConnectState when proxy URLs were found, or to the
            // last-straw state when none were. Types 2, 3 and 4 go straight to the last-straw
            // state. Any other value makes no transition, so the state runs again next update and,
            // with ConnectType still not positive, reads config again.
            switch (ServerData.ConnectType)
            {
                case 1:  //代理url
                    {
                        #region
                        if (GameEntry.GameData.ServerData.ProxyUrlInfo.Count <= 0)
                        {
                            Log.Info("<color=#00EEEE>ChangeState<NetStateConnectTheLastStrawState>! GameEnumType.CONNECTSERVER_TYPE.CT_PROXYURL</color>");
                            ChangeState<NetStateConnectTheLastStrawState>(netStateOwner);
                        }
                        else
                        {
                            Log.Info("<color=#00EEEE>ChangeState<NetStateTryConnectState>! GameEnumType.CONNECTSERVER_TYPE.CT_PROXYURL</color>");
                            ChangeState<NetStateTryConnectState>(netStateOwner);
                        }
                        #endregion
                    }
                    break;
                case 2:  //代理ip
                    {
                        #region
                        Log.Info("<color=#00EEEE>ChangeState<NetStateConnectTheLastStrawState>! GameEnumType.CONNECTSERVER_TYPE.CT_PROXYIP</color>");
                        ChangeState<NetStateConnectTheLastStrawState>(netStateOwner);
                        #endregion
                    }
                    break;
                case 3:  //真实url
                case 4:  //真实ip
                    {
                        #region
                        Log.Info("<color=#00EEEE>ChangeState<NetStateConnectTheLastStrawState>! GameEnumType.CONNECTSERVER_TYPE.CT_PROXYIP</color>");
                        ChangeState<NetStateConnectTheLastStrawState>(netStateOwner);
                        #endregion
                    }
                    break;
                default:
                    break;
            }
        }

        protected override void OnLeave(IFsm<NetStateManager> netStateOwner, bool isShutdown)
        {
            base.OnLeave(netStateOwner, isShutdown);
        }

        /// <summary>
        /// Loads config only while ConnectType is 0 or negative; once a positive type is stored,
        /// later visits keep the cached proxy list and debug endpoints.
        /// </summary>
        private void ReadConfigURLAndIP()
        {
            if (ServerData.ConnectType > 0)
            {
                return;
            }
            ServerData.ConnectType = GameEntry.Config.GetInt("Launch.ConnectType");
            ServerData.ProxyUrlInfo.Clear();
            // Checks ProxyUrl1..ProxyUrl5 and stops at the first missing key, so with keys 1, 2
            // and 4 only 1 and 2 are checked. Blank values, and values that fail
            // GameUtils.IsProxyUrl, are skipped without ending the loop.
            for (int i = 1; i <= MAX_IP_CONFIG; ++i)
            {
                string joinUrl = string.Format("Launch.ProxyUrl{0}", i);
                if (!GameEntry.Config.HasConfig(joinUrl))
                {
                    break;
                }

                string proxyUrl = GameEntry.Config.GetString(joinUrl);
                if (!string.IsNullOrWhiteSpace(proxyUrl) && GameUtils.IsProxyUrl(proxyUrl))
                {
                    // The port comes from the matching ProxyPortN key, or 8080 when that key is
                    // absent.
                    int proxyPort = GameEntry.Config.GetInt(string.Format("Launch.ProxyPort{0}", i), 8080);
                    ServerData.ProxyUrlInfo.Add(new System.Collections.Generic.KeyValuePair<string, int>(proxyUrl, proxyPort));
                    Log.Info("<color=#FF4040>ProxyUrl:{0}  ProxyPort:{1} </color>", proxyUrl, proxyPort);
                }
            }
            string currProxyIP = GameEntry.Config.GetString("Launch.DefaultProxyIP");
            int currProxyPort = GameEntry.Config.GetInt("Launch.DefaultProxyPort");
            ServerData.DefaultProxyIPInfo = new System.Collections.Generic.KeyValuePair<string, int>(currProxyIP, currProxyPort);
            Log.Info("<color=#FF4040>DefaultProxyIP:{0}  DefaultProxyPort:{1} </color>", currProxyIP, currProxyPort);

            // Debug endpoints fall back to an empty IP and port 0 when their keys are missing.
            ServerData.DebugServerIP1 = GameEntry.Config.GetString("Launch.Debug.ServerIP1", string.Empty);
            ServerData.DebugServerPort1 = GameEntry.Config.GetInt("Launch.Debug.ServerPort1", 0);
            ServerData.DebugServerIP2 = GameEntry.Config.GetString("Launch.Debug.ServerIP2", string.Empty);
            ServerData.DebugServerPort2 = GameEntry.Config.GetInt("Launch.Debug.ServerPort2", 0);
        }
    }
}
