// Stand-in for the Game Framework: the network manager, which owns the named channels, updates them every
// frame and reports their connected, closed, missed-heart-beat and error events to its listeners.
using System;
using System.Collections.Generic;

namespace GameFramework.Network
{
    public interface INetworkManager
    {
        /// <summary>
        /// Game Framework raises these events as EventHandler events carrying pooled event-args
        /// objects. This stub passes the channel and values straight to Action delegates, and its
        /// custom error carries no custom error data.
        /// </summary>
        event Action<INetworkChannel> NetworkConnected;

        event Action<INetworkChannel> NetworkClosed;

        event Action<INetworkChannel, int> NetworkMissHeartBeat;

        event Action<INetworkChannel, NetworkErrorCode, string> NetworkError;

        event Action<INetworkChannel> NetworkCustomError;

        bool HasNetworkChannel(string name);

        /// <summary>
        /// Game Framework's version also takes a service type, and its manager also has
        /// GetNetworkChannel and DestroyNetworkChannel, which this stub lacks.
        /// </summary>
        INetworkChannel CreateNetworkChannel(string name, INetworkChannelHelper networkChannelHelper);
    }

    internal sealed class NetworkManager : GameFrameworkModule, INetworkManager
    {
        private readonly Dictionary<string, NetworkChannel> m_Channels = new Dictionary<string, NetworkChannel>();

        public event Action<INetworkChannel> NetworkConnected;

        public event Action<INetworkChannel> NetworkClosed;

        public event Action<INetworkChannel, int> NetworkMissHeartBeat;

        public event Action<INetworkChannel, NetworkErrorCode, string> NetworkError;

        public event Action<INetworkChannel> NetworkCustomError;

        public bool HasNetworkChannel(string name)
        {
            return m_Channels.ContainsKey(name ?? string.Empty);
        }

        /// <summary>
        /// The new channel hands itself to the helper's Initialize.
        /// </summary>
        public INetworkChannel CreateNetworkChannel(string name, INetworkChannelHelper networkChannelHelper)
        {
            if (networkChannelHelper == null)
            {
                throw new GameFrameworkException("Network channel helper is invalid.");
            }

            name = name ?? string.Empty;
            if (HasNetworkChannel(name))
            {
                throw new GameFrameworkException(string.Format("Already exist network channel '{0}'.", name));
            }

            NetworkChannel channel = new NetworkChannel(name, networkChannelHelper, this);
            m_Channels.Add(name, channel);
            networkChannelHelper.Initialize(channel);
            return channel;
        }

        internal void OnConnected(INetworkChannel channel)
        {
            NetworkConnected?.Invoke(channel);
        }

        internal void OnClosed(INetworkChannel channel)
        {
            NetworkClosed?.Invoke(channel);
        }

        internal void OnMissHeartBeat(INetworkChannel channel, int missCount)
        {
            NetworkMissHeartBeat?.Invoke(channel, missCount);
        }

        internal void OnError(INetworkChannel channel, NetworkErrorCode errorCode, string errorMessage)
        {
            NetworkError?.Invoke(channel, errorCode, errorMessage);
        }

        internal void OnCustomError(INetworkChannel channel)
        {
            NetworkCustomError?.Invoke(channel);
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            foreach (NetworkChannel channel in new List<NetworkChannel>(m_Channels.Values))
            {
                channel.Update(elapseSeconds, realElapseSeconds);
            }
        }

        internal override void Shutdown()
        {
            foreach (NetworkChannel channel in m_Channels.Values)
            {
                channel.Shutdown();
            }

            m_Channels.Clear();
            NetworkConnected = null;
            NetworkClosed = null;
            NetworkMissHeartBeat = null;
            NetworkError = null;
            NetworkCustomError = null;
        }
    }
}
