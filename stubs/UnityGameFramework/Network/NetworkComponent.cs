// Stand-in for the Game Framework's Unity layer: the network component over the framework's network
// manager; it turns the channels' events into the Network*EventArgs fired through the event component.
using GameFramework;
using GameFramework.Network;

namespace UnityGameFramework.Runtime
{
    public sealed class NetworkComponent : GameFrameworkComponent
    {
        private INetworkManager m_NetworkManager;

        protected override void Awake()
        {
            base.Awake();
            // The framework's component logs a fatal error and stops when this module is missing;
            // this stub subscribes to its events without that check.
            m_NetworkManager = GameFrameworkEntry.GetModule<INetworkManager>();
            m_NetworkManager.NetworkConnected += channel => Fire(NetworkConnectedEventArgs.Create(channel));
            m_NetworkManager.NetworkClosed += channel => Fire(NetworkClosedEventArgs.Create(channel));
            m_NetworkManager.NetworkMissHeartBeat += (channel, missCount) => Fire(NetworkMissHeartBeatEventArgs.Create(channel, missCount));
            m_NetworkManager.NetworkError += (channel, errorCode, errorMessage) => Fire(NetworkErrorEventArgs.Create(channel, errorCode, errorMessage));
            m_NetworkManager.NetworkCustomError += channel => Fire(NetworkCustomErrorEventArgs.Create(channel));
        }

        public bool HasNetworkChannel(string name)
        {
            return m_NetworkManager.HasNetworkChannel(name);
        }

        public INetworkChannel CreateNetworkChannel(string name, INetworkChannelHelper networkChannelHelper)
        {
            return m_NetworkManager.CreateNetworkChannel(name, networkChannelHelper);
        }

        private void Fire(GameFramework.Event.GameEventArgs e)
        {
            GameEntry.GetComponent<EventComponent>().Fire(this, e);
        }
    }
}
