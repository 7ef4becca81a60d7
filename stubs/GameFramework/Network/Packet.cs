// Stand-in for the Game Framework: network packets and the project-side interfaces of a network channel.
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace GameFramework.Network
{
    /// <summary>
    /// A message sent or received on a channel; Id selects its handler.
    /// </summary>
    public abstract class Packet : BaseEventArgs
    {
    }

    public interface IPacketHeader
    {
        int PacketLength
        {
            get;
        }
    }

    public interface IPacketHandler
    {
        int Id
        {
            get;
        }

        void Handle(object sender, Packet packet);
    }

    public interface INetworkChannel
    {
        string Name
        {
            get;
        }

        Socket Socket
        {
            get;
        }

        bool Connected
        {
            get;
        }

        float HeartBeatInterval
        {
            get;
            set;
        }

        bool ResetHeartBeatElapseSecondsWhenReceivePacket
        {
            get;
            set;
        }

        void RegisterHandler(IPacketHandler handler);

        void Connect(IPAddress ipAddress, int port);

        void Close();

        void Send<T>(T packet) where T : Packet;
    }

    /// <summary>
    /// The project's side of a channel: framing, (de)serialisation and heart beats.
    /// </summary>
    public interface INetworkChannelHelper
    {
        int PacketHeaderLength
        {
            get;
        }

        void Initialize(INetworkChannel networkChannel);

        void Shutdown();

        void PrepareForConnecting();

        bool SendHeartBeat();

        bool Serialize<T>(T packet, Stream destination) where T : Packet;

        IPacketHeader DeserializePacketHeader(Stream source, out object customErrorData);

        Packet DeserializePacket(IPacketHeader packetHeader, Stream source, out object customErrorData);
    }

    public enum NetworkErrorCode
    {
        Unknown = 0,
        ConnectError,
        SendError,
        ReceiveError,
        SerializeError,
        DeserializePacketHeaderError,
        DeserializePacketError,
    }
}
