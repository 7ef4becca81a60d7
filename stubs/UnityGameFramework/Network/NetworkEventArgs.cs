// Stand-in for the Game Framework's Unity layer: the network channel events src subscribes to.
using GameFramework;
using GameFramework.Event;
using GameFramework.Network;

namespace UnityGameFramework.Runtime
{
    public sealed class NetworkConnectedEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(NetworkConnectedEventArgs).GetHashCode();

        public override int Id => EventId;

        public INetworkChannel NetworkChannel { get; private set; }

        internal static NetworkConnectedEventArgs Create(INetworkChannel networkChannel)
        {
            NetworkConnectedEventArgs e = ReferencePool.Acquire<NetworkConnectedEventArgs>();
            e.NetworkChannel = networkChannel;
            return e;
        }

        public override void Clear()
        {
            NetworkChannel = null;
        }
    }

    public sealed class NetworkClosedEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(NetworkClosedEventArgs).GetHashCode();

        public override int Id => EventId;

        public INetworkChannel NetworkChannel { get; private set; }

        internal static NetworkClosedEventArgs Create(INetworkChannel networkChannel)
        {
            NetworkClosedEventArgs e = ReferencePool.Acquire<NetworkClosedEventArgs>();
            e.NetworkChannel = networkChannel;
            return e;
        }

        public override void Clear()
        {
            NetworkChannel = null;
        }
    }

    public sealed class NetworkMissHeartBeatEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(NetworkMissHeartBeatEventArgs).GetHashCode();

        public override int Id => EventId;

        public INetworkChannel NetworkChannel { get; private set; }

        public int MissCount { get; private set; }

        internal static NetworkMissHeartBeatEventArgs Create(INetworkChannel networkChannel, int missCount)
        {
            NetworkMissHeartBeatEventArgs e = ReferencePool.Acquire<NetworkMissHeartBeatEventArgs>();
            e.NetworkChannel = networkChannel;
            e.MissCount = missCount;
            return e;
        }

        public override void Clear()
        {
            NetworkChannel = null;
            MissCount = 0;
        }
    }

    public sealed class NetworkErrorEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(NetworkErrorEventArgs).GetHashCode();

        public override int Id => EventId;

        public INetworkChannel NetworkChannel { get; private set; }

        public NetworkErrorCode ErrorCode { get; private set; }

        public string ErrorMessage { get; private set; }

        internal static NetworkErrorEventArgs Create(INetworkChannel networkChannel, NetworkErrorCode errorCode, string errorMessage)
        {
            NetworkErrorEventArgs e = ReferencePool.Acquire<NetworkErrorEventArgs>();
            e.NetworkChannel = networkChannel;
            e.ErrorCode = errorCode;
            e.ErrorMessage = errorMessage;
            return e;
        }

        public override void Clear()
        {
            NetworkChannel = null;
            ErrorCode = NetworkErrorCode.Unknown;
            ErrorMessage = null;
        }
    }

    /// <summary>
    /// Unlike the framework's event, this one carries only the channel, with no custom error data.
    /// </summary>
    public sealed class NetworkCustomErrorEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(NetworkCustomErrorEventArgs).GetHashCode();

        public override int Id => EventId;

        public INetworkChannel NetworkChannel { get; private set; }

        internal static NetworkCustomErrorEventArgs Create(INetworkChannel networkChannel)
        {
            NetworkCustomErrorEventArgs e = ReferencePool.Acquire<NetworkCustomErrorEventArgs>();
            e.NetworkChannel = networkChannel;
            return e;
        }

        public override void Clear()
        {
            NetworkChannel = null;
        }
    }
}
