// Stand-in for the Game Framework: a TCP network channel. Connect opens a new socket each time (async
// connect); a receive thread reads the helper's header, then exactly PacketLength bytes, and has the helper
// deserialise them. Everything the threads learn (connected, packets, errors, remote close) is queued and
// handled on the main thread in Update: handlers by packet id, heart beat, then the queued sends, which the
// helper serialises back to back into one stream.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameFramework.Network
{
    internal sealed class NetworkChannel : INetworkChannel
    {
        private readonly INetworkChannelHelper m_Helper;
        private readonly NetworkManager m_Manager;
        private readonly Dictionary<int, IPacketHandler> m_Handlers = new Dictionary<int, IPacketHandler>();
        private readonly Queue<Action> m_MainThreadCalls = new Queue<Action>();
        private readonly Queue<Packet> m_SendPackets = new Queue<Packet>();
        private Socket m_Socket;
        private float m_HeartBeatElapseSeconds;
        private int m_MissHeartBeatCount;

        public NetworkChannel(string name, INetworkChannelHelper helper, NetworkManager manager)
        {
            Name = name;
            m_Helper = helper;
            m_Manager = manager;
            HeartBeatInterval = 30f;
            ResetHeartBeatElapseSecondsWhenReceivePacket = false;
        }

        public string Name
        {
            get;
            private set;
        }

        public Socket Socket
        {
            get
            {
                return m_Socket;
            }
        }

        public bool Connected
        {
            get
            {
                return m_Socket != null && m_Socket.Connected;
            }
        }

        public float HeartBeatInterval
        {
            get;
            set;
        }

        public bool ResetHeartBeatElapseSecondsWhenReceivePacket
        {
            get;
            set;
        }

        /// <summary>
        /// One handler per packet id.
        /// </summary>
        public void RegisterHandler(IPacketHandler handler)
        {
            if (handler == null)
            {
                throw new GameFrameworkException("Packet handler is invalid.");
            }

            if (m_Handlers.ContainsKey(handler.Id))
            {
                throw new GameFrameworkException(string.Format("Packet handler for id '{0}' is already exist.", handler.Id));
            }

            m_Handlers.Add(handler.Id, handler);
        }

        /// <summary>
        /// Closes an open socket, then connects a new one; Connected or Error follows in a later Update.
        /// </summary>
        public void Connect(IPAddress ipAddress, int port)
        {
            Close();
            m_Helper.PrepareForConnecting();
            Socket socket = new Socket(ipAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            lock (m_MainThreadCalls)
            {
                m_Socket = socket;
            }

            socket.ConnectAsync(ipAddress, port).ContinueWith(task =>
            {
                if (task.IsFaulted)
                {
                    string message = task.Exception.GetBaseException().Message;
                    Post(socket, () => m_Manager.OnError(this, NetworkErrorCode.ConnectError, message));
                    return;
                }

                Post(socket, () => m_Manager.OnConnected(this));
                new Thread(() => Receive(socket)) { IsBackground = true, Name = Name + " receive" }.Start();
            });
        }

        /// <summary>
        /// Queues the packet; it is serialised and sent in Update once the socket is connected.
        /// </summary>
        public void Send<T>(T packet) where T : Packet
        {
            if (m_Socket == null)
            {
                m_Manager.OnError(this, NetworkErrorCode.SendError, "You must connect first.");
                return;
            }

            m_SendPackets.Enqueue(packet);
        }

        /// <summary>
        /// Does nothing when the channel is not open, so it may be called at any time.
        /// </summary>
        public void Close()
        {
            lock (m_MainThreadCalls)
            {
                if (m_Socket == null)
                {
                    return;
                }

                try
                {
                    m_Socket.Shutdown(SocketShutdown.Both);
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }

                m_Socket.Close();
                m_Socket = null;
                m_MainThreadCalls.Clear();
            }

            m_SendPackets.Clear();
            m_HeartBeatElapseSeconds = 0f;
            m_MissHeartBeatCount = 0;
            m_Manager.OnClosed(this);
        }

        /// <summary>
        /// Handles what the socket's threads queued, sends a heart beat when one is due, then sends the queue.
        /// </summary>
        public void Update(float elapseSeconds, float realElapseSeconds)
        {
            while (true)
            {
                Action call;
                lock (m_MainThreadCalls)
                {
                    if (m_MainThreadCalls.Count <= 0)
                    {
                        break;
                    }

                    call = m_MainThreadCalls.Dequeue();
                }

                call();
            }

            if (!Connected)
            {
                return;
            }

            if (HeartBeatInterval > 0f)
            {
                m_HeartBeatElapseSeconds += realElapseSeconds;
                if (m_HeartBeatElapseSeconds >= HeartBeatInterval)
                {
                    m_HeartBeatElapseSeconds = 0f;
                    int missCount = m_MissHeartBeatCount++;
                    if (m_Helper.SendHeartBeat() && missCount > 0)
                    {
                        m_Manager.OnMissHeartBeat(this, missCount);
                    }
                }
            }

            if (m_SendPackets.Count > 0 && Connected)
            {
                MemoryStream stream = new MemoryStream();
                while (m_SendPackets.Count > 0)
                {
                    if (!m_Helper.Serialize(m_SendPackets.Dequeue(), stream))
                    {
                        m_Manager.OnError(this, NetworkErrorCode.SerializeError, "Serialized packet failure.");
                        return;
                    }
                }

                try
                {
                    m_Socket.Send(stream.GetBuffer(), 0, (int)stream.Length, SocketFlags.None);
                }
                catch (SocketException exception)
                {
                    m_Manager.OnError(this, NetworkErrorCode.SendError, exception.Message);
                }
            }
        }

        public void Shutdown()
        {
            Close();
            m_Helper.Shutdown();
        }

        /// <summary>
        /// Reads header and body until the socket ends; runs on the socket's own thread.
        /// </summary>
        private void Receive(Socket socket)
        {
            byte[] header = new byte[m_Helper.PacketHeaderLength];
            try
            {
                while (ReadExactly(socket, header))
                {
                    object customErrorData;
                    IPacketHeader packetHeader = m_Helper.DeserializePacketHeader(new MemoryStream(header, false), out customErrorData);
                    if (packetHeader == null || customErrorData != null)
                    {
                        PostError(socket, NetworkErrorCode.DeserializePacketHeaderError, "Packet header is invalid.", customErrorData);
                        return;
                    }

                    byte[] body = new byte[packetHeader.PacketLength];
                    if (!ReadExactly(socket, body))
                    {
                        break;
                    }

                    Packet packet = m_Helper.DeserializePacket(packetHeader, new MemoryStream(body, false), out customErrorData);
                    if (customErrorData != null)
                    {
                        PostError(socket, NetworkErrorCode.DeserializePacketError, "Packet is invalid.", customErrorData);
                        return;
                    }

                    // Any packet, even one the helper handed elsewhere (null), counts as a heart beat answer.
                    Post(socket, () =>
                    {
                        m_MissHeartBeatCount = 0;
                        if (ResetHeartBeatElapseSecondsWhenReceivePacket)
                        {
                            m_HeartBeatElapseSeconds = 0f;
                        }

                        if (packet != null)
                        {
                            Dispatch(packet);
                        }
                    });
                }

                // The remote side closed the connection.
                Post(socket, Close);
            }
            catch (Exception exception)
            {
                bool socketError = exception is SocketException || exception is ObjectDisposedException;
                PostError(socket, socketError ? NetworkErrorCode.ReceiveError : NetworkErrorCode.DeserializePacketError, exception.Message, null);
            }
        }

        private static bool ReadExactly(Socket socket, byte[] buffer)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                int received = socket.Receive(buffer, offset, buffer.Length - offset, SocketFlags.None);
                if (received <= 0)
                {
                    return false;
                }

                offset += received;
            }

            return true;
        }

        private void Dispatch(Packet packet)
        {
            IPacketHandler handler;
            if (!m_Handlers.TryGetValue(packet.Id, out handler))
            {
                throw new GameFrameworkException(string.Format("Network channel '{0}' has no handler for packet '{1}'.", Name, packet.Id));
            }

            handler.Handle(this, packet);
            ReferencePool.Release(packet);
        }

        private void PostError(Socket socket, NetworkErrorCode errorCode, string message, object customErrorData)
        {
            Post(socket, () =>
            {
                if (customErrorData != null)
                {
                    m_Manager.OnCustomError(this);
                }

                m_Manager.OnError(this, errorCode, message);
            });
        }

        /// <summary>
        /// Queues a call for the main thread, unless the socket it comes from is no longer the channel's.
        /// </summary>
        private void Post(Socket socket, Action call)
        {
            lock (m_MainThreadCalls)
            {
                if (socket == m_Socket)
                {
                    m_MainThreadCalls.Enqueue(call);
                }
            }
        }
    }
}
