// Stand-in for the Game Framework: a network channel. Here: the handler registry, packet dispatch on the main
// thread, the heart beat and an idempotent Close. SEAM: the TCP transport (Connect, the send queue and the
// receive loop that fills m_ReceivedPackets through the helper's DeserializePacketHeader/DeserializePacket)
// is not written yet.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace GameFramework.Network
{
    internal sealed class NetworkChannel : INetworkChannel
    {
        private readonly INetworkChannelHelper m_Helper;
        private readonly NetworkManager m_Manager;
        private readonly Dictionary<int, IPacketHandler> m_Handlers = new Dictionary<int, IPacketHandler>();
        private readonly Queue<Packet> m_ReceivedPackets = new Queue<Packet>();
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

        public void Connect(IPAddress ipAddress, int port)
        {
            throw new NotSupportedException("The stand-in network channel has no TCP transport yet.");
        }

        public void Send<T>(T packet) where T : Packet
        {
            throw new NotSupportedException("The stand-in network channel has no TCP transport yet.");
        }

        /// <summary>
        /// Does nothing when the channel is not open, so it may be called at any time.
        /// </summary>
        public void Close()
        {
            lock (m_ReceivedPackets)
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
                m_ReceivedPackets.Clear();
            }

            m_HeartBeatElapseSeconds = 0f;
            m_MissHeartBeatCount = 0;
            m_Manager.OnClosed(this);
        }

        /// <summary>
        /// Dispatches the received packets to their handlers, then sends a heart beat when one is due.
        /// </summary>
        public void Update(float elapseSeconds, float realElapseSeconds)
        {
            while (true)
            {
                Packet packet;
                lock (m_ReceivedPackets)
                {
                    if (m_ReceivedPackets.Count <= 0)
                    {
                        break;
                    }

                    packet = m_ReceivedPackets.Dequeue();
                }

                IPacketHandler handler;
                if (!m_Handlers.TryGetValue(packet.Id, out handler))
                {
                    throw new GameFrameworkException(string.Format("Network channel '{0}' has no handler for packet '{1}'.", Name, packet.Id));
                }

                handler.Handle(this, packet);
                ReferencePool.Release(packet);
            }

            if (!Connected || HeartBeatInterval <= 0f)
            {
                return;
            }

            m_HeartBeatElapseSeconds += realElapseSeconds;
            if (m_HeartBeatElapseSeconds < HeartBeatInterval)
            {
                return;
            }

            m_HeartBeatElapseSeconds = 0f;
            int missCount = m_MissHeartBeatCount++;
            if (m_Helper.SendHeartBeat() && missCount > 0)
            {
                m_Manager.OnMissHeartBeat(this, missCount);
            }
        }

        /// <summary>
        /// Called by the transport for every packet the helper deserialised (null ones are skipped).
        /// </summary>
        private void OnPacketReceived(Packet packet)
        {
            lock (m_ReceivedPackets)
            {
                m_MissHeartBeatCount = 0;
                if (ResetHeartBeatElapseSecondsWhenReceivePacket)
                {
                    m_HeartBeatElapseSeconds = 0f;
                }

                if (packet != null)
                {
                    m_ReceivedPackets.Enqueue(packet);
                }
            }
        }

        public void Shutdown()
        {
            Close();
            m_Helper.Shutdown();
        }
    }
}
