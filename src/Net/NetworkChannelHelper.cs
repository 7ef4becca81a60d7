/*
 * Sits between the network channel and the game's message classes, framing and unframing every
 * packet. Initialize scans the assembly to map server command IDs to message types and to register
 * every packet handler, then subscribes to channel events. Outgoing messages go through SendPacket
 * or LuaSendPacket, are wrapped in a FishingPacket envelope, and Serialize writes them with a
 * 4-byte length prefix. Incoming bytes go through DeserializePacketHeader, then DeserializePacket.
 * That unwraps the envelope, raises an event with the raw bytes for commands not handled in C#,
 * and decodes the rest into pooled message objects. BeginConnectAddress drives connecting through
 * a separate state machine.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Network;
using GameFramework;
using UnityGameFramework.Runtime;
using Galvaro.Net.PB;
using System.Linq;
using NetworkConnectedEventArgs = UnityGameFramework.Runtime.NetworkConnectedEventArgs;
using NetworkClosedEventArgs = UnityGameFramework.Runtime.NetworkClosedEventArgs;
using NetworkMissHeartBeatEventArgs = UnityGameFramework.Runtime.NetworkMissHeartBeatEventArgs;
using NetworkErrorEventArgs = UnityGameFramework.Runtime.NetworkErrorEventArgs;
using NetworkCustomErrorEventArgs = UnityGameFramework.Runtime.NetworkCustomErrorEventArgs;

namespace Galvaro.Net
{
    /// <summary>
    /// 网络频道辅助器。
    /// </summary>
    public class NetworkChannelHelper : Singleton<NetworkChannelHelper>,INetworkChannelHelper
    {
        /// <summary>
        /// Maps each server command ID to the message type its body decodes into. It is filled by
        /// Initialize and RegisterPacket, and when an ID is registered twice the first type is
        /// kept.
        /// </summary>
        private readonly Dictionary<uint, Type> m_ServerToClientPacketTypes = new Dictionary<uint, Type>();
        /// <summary>
        /// The three streams start with 8 KB capacity and are reused on every call instead of being
        /// reallocated. Each use rewinds them, so bytes left from an earlier, longer message can
        /// remain past the current data until it is trimmed.
        /// </summary>
        private readonly MemoryStream mCachedSendStream = new MemoryStream(1024 * 8);
        private readonly MemoryStream mCachedSerializedStream = new MemoryStream(1024 * 8);
        private readonly MemoryStream mCachedRDeserializedStream = new MemoryStream(1024 * 8);
        /// <summary>
        /// Holds the 4 length bytes read from each incoming header and is overwritten on every
        /// call.
        /// </summary>
        private byte[] m_SCMessageLength = new byte[4];
        /// <summary>
        /// Holds the last serialized bytes for SendPacket and Serialize, together with the count of
        /// bytes in it that belong to that message.
        /// </summary>
        private byte[] m_MessageByteArray;
        private int m_MessageByteArrayLength;
        private NetStateManager m_NetStateManager;

        /// <summary>
        /// 当前设置的网络频道。
        /// </summary>
        public INetworkChannel NetworkChannel
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取消息包头长度。
        /// </summary>
        public int PacketHeaderLength
        {
            // The header is just the 4-byte body length written by Serialize.
            get
            {
                return sizeof(Int32);
            }
        }

        /// <summary>
        /// 初始化网络频道辅助器。
        /// </summary>
        /// <param name="networkChannel">关联的网络频道。</param>
        public void Initialize(INetworkChannel networkChannel)
        {
            // The channel has to be set first, because handlers found below are registered on it.
            NetworkChannel = networkChannel;
            //register common msg handler
            Type baseType = typeof(FishingMsgDataBase);
            Type baseHandler = typeof(PacketHandlerBase);
            Type[] atypes = Assembly.GetExecutingAssembly().GetTypes();
            for (int i = 0; i < atypes.Length; ++i)
            {
                // Only concrete classes whose direct base is FishingMsgDataBase or
                // PacketHandlerBase are picked up. A class that inherits through an intermediate
                // class is skipped, and each match needs a parameterless constructor for
                // Activator.CreateInstance.
                if (atypes[i].IsClass && !atypes[i].IsAbstract)
                {
                    if (atypes[i].BaseType == baseType)
                    {
                        FishingMsgDataBase msgData = (FishingMsgDataBase)Activator.CreateInstance(atypes[i]);
                        // A message type with a command ID of 0 is not mapped here; it is given
                        // the helper so its RegisterToChannelHelper can do its own registration.
                        if (msgData.CommandID != 0)
                        {
                            if (!m_ServerToClientPacketTypes.ContainsKey(msgData.CommandID))
                            {
                                m_ServerToClientPacketTypes.Add(msgData.CommandID, atypes[i]);
                            }
                            else
                            {
                                Log.Warning("Already exist packet type '{0}', check '{1}' or '{2}'?.", msgData.CommandID.ToString(), m_ServerToClientPacketTypes[msgData.CommandID].Name, msgData.GetType().Name);
                            }
                        }
                        else
                        {
                            msgData.RegisterToChannelHelper(this);
                        }
                    }else if (atypes[i].BaseType == baseHandler)
                    {
                        IPacketHandler handler = (IPacketHandler)Activator.CreateInstance(atypes[i]);
                        // A handler with ID 0 logs an error but is still registered on the
                        // channel.
                        if (handler.Id == 0)
                        {
                            Log.Error("the msg handler's id can't be 0!!!! Type:{0}",atypes[i].Name);
                        }
                        NetworkChannel.RegisterHandler(handler);
                    }
                }
            }

            // Shutdown removes these same five subscriptions, so any event added here must also be
            // removed there.
            GameEntry.Event.Subscribe(NetworkConnectedEventArgs.EventId, OnNetworkConnected);
            GameEntry.Event.Subscribe(NetworkClosedEventArgs.EventId, OnNetworkClosed);
            GameEntry.Event.Subscribe(NetworkMissHeartBeatEventArgs.EventId, OnNetworkMissHeartBeat);
            GameEntry.Event.Subscribe(NetworkErrorEventArgs.EventId, OnNetworkError);
            GameEntry.Event.Subscribe(NetworkCustomErrorEventArgs.EventId, OnNetworkCustomError);
        }

        /// <summary>
        /// register custom packet type
        /// </summary>
        /// <param name="nCommandID"></param>
        /// <param name="packetType"></param>
        public void RegisterPacket(UInt32 nCommandID, Type packetType)
        {
            // An existing mapping is kept and the new one dropped with a warning. IDs of 0 and
            // null types are ignored without any log.
            Type exitsPacketType = GetServerToClientPacketType(nCommandID);
            if (exitsPacketType != null)
            {
                Log.Warning("Already exist packet type '{0}', check '{1}' or '{2}'?.", nCommandID, exitsPacketType.Name, exitsPacketType.GetType().Name);
                return;
            }

            if (nCommandID != 0 && packetType != null)
            {
                m_ServerToClientPacketTypes.Add(nCommandID, packetType);
            }
        }

        /// <summary>
        /// Each call that is not skipped builds a new state manager and six new states, then starts
        /// in the disconnected state, so the connection flow always begins from scratch.
        /// </summary>
        public void BeginConnectAddress()
        {
            if (IsConnecting())
            {
                Log.Debug("BeginConnectAddress the netchannel is connecting!");
                return;
            }

            m_NetStateManager = new NetStateManager(NetworkChannel);

            NetStateDisconnectState disconnectState = new NetStateDisconnectState();

            NetStateReadURLConfig urlConfigState = new NetStateReadURLConfig();

            NetStateTryConnectState tryConnectState = new NetStateTryConnectState();

            NetStateConnectTheLastStrawState lastStrawState = new NetStateConnectTheLastStrawState();

            NetStateConnectFailedState connectFailedState = new NetStateConnectFailedState();

            NetStateConnectedState connectedState = new NetStateConnectedState();

            m_NetStateManager.Initialize(GameFramework.GameFrameworkEntry.GetModule<IFsmManager>(), disconnectState, urlConfigState,
                tryConnectState, lastStrawState, connectFailedState, connectedState);

            m_NetStateManager.StartProcedure<NetStateDisconnectState>();

        }

        /// <summary>
        /// Returns true only while a state machine exists and sits in some state other than
        /// connected or connect-failed. For example, it returns true during the try-connect state,
        /// so a second BeginConnectAddress is ignored. Before the first start it returns false.
        /// </summary>
        private bool IsConnecting()
        {
            if (m_NetStateManager != null && m_NetStateManager.CurrentState != null)
            {
                if (m_NetStateManager.CurrentState.GetType() == typeof(NetStateConnectedState)
                    || m_NetStateManager.CurrentState.GetType() == typeof(NetStateConnectFailedState))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 关闭并清理网络频道辅助器。
        /// </summary>
        public void Shutdown()
        {
            GameEntry.Event.Unsubscribe(UnityGameFramework.Runtime.NetworkConnectedEventArgs.EventId, OnNetworkConnected);
            GameEntry.Event.Unsubscribe(NetworkClosedEventArgs.EventId, OnNetworkClosed);
            GameEntry.Event.Unsubscribe(NetworkMissHeartBeatEventArgs.EventId, OnNetworkMissHeartBeat);
            GameEntry.Event.Unsubscribe(NetworkErrorEventArgs.EventId, OnNetworkError);
            GameEntry.Event.Unsubscribe(NetworkCustomErrorEventArgs.EventId, OnNetworkCustomError);

            // With NetworkChannel null, later SendPacket calls cannot check the connection until
            // Initialize sets a channel again.
            NetworkChannel = null;
        }

        /// <summary>
        /// 发送心跳包。
        /// </summary>
        /// <returns>是否发送心跳包成功。</returns>
        public bool SendHeartBeat()
        {
            Log.Debug("SendHeartBeat!");
            // The keep-alive goes through SendPacket, which releases it back to the pool after
            // serializing. The result is always true, whatever SendPacket did.
            GameServerKeepAlive packet = ReferencePool.Acquire<GameServerKeepAlive>();
            SendPacket(packet);
            return true;
        }

        /// <summary>
        /// Serializes msgData as the envelope body and sends it. msgData is released to the
        /// reference pool once serialized, so the caller must not use it afterwards.
        /// </summary>
        public void SendPacket(FishingMsgDataBase msgData)
        {
            if (!NetworkChannel.Connected)
            {
                Log.Error("SendPacket Error! the networkchannel is not connected {0}", msgData.CommandID);
                return;
            }
            FishingPacket fishingPacket = ReferencePool.Acquire<FishingPacket>();
            
            FillFishingPacket(fishingPacket, msgData.CommandID, (int)msgData.PacketHttpType);

            mCachedSendStream.Position = 0;
            // The stream is rewound but not truncated, so ToArray can return trailing bytes from
            // an earlier, longer message. Position marks where this message ends, and the Take
            // below keeps only those bytes. For example, after a 100-byte message, a 40-byte one
            // gives a 100-byte array with Position 40, and serialized gets 40 bytes.
            ProtoBuf.Serializer.Serialize<FishingMsgDataBase>(mCachedSendStream, msgData);
            ReferencePool.Release(msgData);

            m_MessageByteArray = mCachedSendStream.ToArray();
            m_MessageByteArrayLength = (int)mCachedSendStream.Position;

            fishingPacket.serialized = m_MessageByteArray.Skip(0).Take(m_MessageByteArrayLength).ToArray();

            fishingPacket.gametype = GameEntry.GameData.ServerData.GameType;
            fishingPacket.userID = GameEntry.GameData.PlayerData.UserID;

            NetworkChannel.Send(fishingPacket);
        }

        /// <summary>
        /// Sends bytes that the caller has already serialized, using them unchanged as the envelope
        /// body. nHttpFlag defaults to 0 and becomes the envelope's httptag.
        /// </summary>
        public void LuaSendPacket(uint nCommand,byte[] bytes,int nHttpFlag=0)
        {
            if (!NetworkChannel.Connected)
            {
                Log.Error("LuaSendPacket Error! the networkchannel is not connected {0}", nCommand);
                return;
            }
            FishingPacket fishingPacket = ReferencePool.Acquire<FishingPacket>();
            FillFishingPacket(fishingPacket, nCommand, nHttpFlag);
            fishingPacket.serialized = bytes;
            NetworkChannel.Send(fishingPacket);
        }


        /// <summary>
        /// Stamps the envelope with the command and flag, plus the server version, game type and
        /// user ID read from game data at call time.
        /// </summary>
        private void FillFishingPacket(FishingPacket fishingPacket, uint nCommand,int nHttpFlag)
        {
            fishingPacket.command = nCommand;
            fishingPacket.httptag = nHttpFlag;
            fishingPacket.version = GameEntry.GameData.ServerData.ServerVersion;
            fishingPacket.gametype = GameEntry.GameData.ServerData.GameType;
            fishingPacket.userID = GameEntry.GameData.PlayerData.UserID;
        }

        /// <summary>
        /// Writes one envelope as a 4-byte body length followed by the protobuf bytes, then
        /// releases the envelope to the pool. It returns false without writing anything when the
        /// packet is not a FishingPacket.
        /// </summary>
        public bool Serialize<T>(T packet, Stream destination) where T : Packet
        {
            FishingPacket fishingPacket = packet as FishingPacket;
            if (fishingPacket == null)
            {
                Log.Warning("Packet is invalid.");
                return false;
            }
            // Setting the length to the capacity before rewinding lets the serializer overwrite in
            // place. Position afterwards gives the body length.
            mCachedSerializedStream.SetLength(mCachedSerializedStream.Capacity);
            mCachedSerializedStream.Position = 0;
            ProtoBuf.Serializer.Serialize<FishingPacket>(mCachedSerializedStream, fishingPacket);

            // The body is copied out first, because writing the length prefix at offset 0
            // overwrites the first 4 bytes of the body in the stream.
            m_MessageByteArray = mCachedSerializedStream.ToArray();
            m_MessageByteArrayLength = (int)mCachedSerializedStream.Position;

            mCachedSerializedStream.Position = 0;
            // BitConverter uses the machine's byte order, and DeserializePacketHeader reads it
            // back with the same call.
            mCachedSerializedStream.Write(BitConverter.GetBytes(m_MessageByteArrayLength), 0, sizeof(Int32));
            mCachedSerializedStream.Write(m_MessageByteArray, 0, m_MessageByteArrayLength);

            // Trimming to body length + 4 drops leftover bytes before the whole stream is copied
            // out. For example, a 120-byte body gives prefix 120 and a 124-byte stream.
            mCachedSerializedStream.SetLength(m_MessageByteArrayLength + 4);
            ReferencePool.Release(fishingPacket);
            mCachedSerializedStream.WriteTo(destination);
            return true;
        }

        
        /// <summary>
        /// Reads the 4-byte length and rewinds the source to 0. It returns null, with the header
        /// back in the pool, when fewer than 4 bytes were read or the length would not fit in an
        /// int.
        /// </summary>
        public IPacketHeader DeserializePacketHeader(Stream source, out object customErrorData)
        {
            customErrorData = null;
            PacketHeaderBase scPacketHeader = ReferencePool.Acquire<PacketHeaderBase>();
           
            
            var readcount =  source.Read(m_SCMessageLength, 0, PacketHeaderLength);
            source.Position = 0;
            uint packetLength = BitConverter.ToUInt32(m_SCMessageLength, 0);
            if (readcount < PacketHeaderLength || packetLength > int.MaxValue)
            {
                Log.Warning("Packet header is invalid.");
                ReferencePool.Release(scPacketHeader);
                return null;
            }
            scPacketHeader.PacketLength = (int)packetLength;
            return scPacketHeader;
        }

        /// <summary>
        /// Rewinds the source and reads exactly PacketLength bytes from it as a pooled
        /// FishingPacket envelope.
        /// </summary>
        public FishingPacket DeserializeFishingPacket(Stream source,IPacketHeader packetHeader)
        {
            source.Position = 0;
            return (FishingPacket)ProtoBuf.Meta.RuntimeTypeModel.Default.Deserialize(source, ReferencePool.Acquire<FishingPacket>(), typeof(FishingPacket), ((PacketHeaderBase)packetHeader).PacketLength);
        }

        /// <summary>
        /// Unwraps an incoming envelope into a message object. It returns null for commands
        /// forwarded as raw bytes, unknown command IDs, decode failures and invalid headers. The
        /// envelope and header are released to the pool before returning.
        /// </summary>
        public Packet DeserializePacket(IPacketHeader packetHeader, Stream source, out object customErrorData)
        {
            customErrorData = null;

            PacketHeaderBase scPacketHeader = packetHeader as PacketHeaderBase;
            if (scPacketHeader == null)
            {
                Log.Warning("Packet header is invalid.");
                return null;
            }
            FishingMsgDataBase msgdata = null;

            if (scPacketHeader.IsValid)
            {
                FishingPacket receivePacket = DeserializeFishingPacket(source,packetHeader);

                // A command missing from IsProcessInCSharp is never decoded here. Its body and
                // inner packet go out in an event instead, so a C# handler for such a command
                // never receives it.
                if (!IsProcessInCSharp((int)receivePacket.command))
                {
                    GameEntry.Event.Fire(null, NetMsgReceiveBytesEventArgs.Create((int)receivePacket.command, receivePacket.serialized, receivePacket.innerPacket));
                    source.Position = 0;
                    ReferencePool.Release(scPacketHeader);
                    ReferencePool.Release(receivePacket);
                    return null;
                }

                mCachedRDeserializedStream.Position = 0;
                // The body is copied into the reused stream and the length trimmed to the body
                // size, so leftover bytes from a longer earlier body are not read as part of this
                // one.
                mCachedRDeserializedStream.Write(receivePacket.serialized, 0, receivePacket.serialized.Length);
                this.mCachedRDeserializedStream.SetLength(receivePacket.serialized.Length);
                this.mCachedRDeserializedStream.Position = 0;

                Type packetType = GetServerToClientPacketType(receivePacket.command);
                if (packetType != null)
                {
                    try
                    {
                        msgdata = (FishingMsgDataBase)ProtoBuf.Meta.RuntimeTypeModel.Default.Deserialize(mCachedRDeserializedStream, ReferencePool.Acquire(packetType), packetType);
                        // The command ID comes from the envelope, so the decoded message carries
                        // it even if its own body does not.
                        msgdata.CommandID = receivePacket.command;
                    }
                    catch (Exception e)
                    {
                        Log.Error("DeserializePacket Error! Command:{0} Length:{1} Data:{2} Msg:{3}", receivePacket.command, receivePacket.serialized.Length, receivePacket.serialized, e.Message);
                        // Builds a hex dump of the body for the log, two uppercase digits per
                        // byte, so bytes 0x0A, 0x01 become "0A01". msgdata stays null, so nothing
                        // is returned for this packet.
                        string str = "";
                        foreach (byte bb in receivePacket.serialized)
                        {
                            str += bb.ToString("X2");
                        }
                        Log.Error("DeserializePacket Error! ByteData:{0}", str);
                    }
                }
                else
                {
                    Log.Warning(string.Format("Can not deserialize packet for packet id. command : {0}", receivePacket.command));
                }
                ReferencePool.Release(receivePacket);
            }
            else
            {
                Log.Warning("Packet header is invalid.");
            }

            ReferencePool.Release(scPacketHeader);
            return msgdata;
        }

        /// <summary>
        /// 对应Fish.ServerMsg.MSG_CMD_NAME   fish\CMakeFile\source\Include\Msg\FishServerMsg.h
        /// 由于涉及到登录，发送频率很低,在C#中处理
        /// </summary>
        /// <param name="nCommand"></param>
        /// <returns></returns>
        private bool IsProcessInCSharp(int nCommand)
        {
            // Adding a new C# handler also needs its command listed here; otherwise the packet is
            // routed to the raw-bytes event.
            switch (nCommand)
            {
                case MSG_CMD_ID.kLogicManageBaseInfoNotice: // 20002,
                case MSG_CMD_ID.kLogicManageCreateRoomRequest: // 20019,
                case MSG_CMD_ID.kLogicManageCreateRoomResponse: // 20021,
                case MSG_CMD_ID.kLogicManageEnterRoom: // 20038,
                case MSG_CMD_ID.kLogicManageSystemVersion: // 20624,  // 18178+19+
                case MSG_CMD_ID.kFishServerQueryUserBasicFishInfo: // 40000,
                case MSG_CMD_ID.kFishServerNewRoleNodeEnter: // 40002,
                case MSG_CMD_ID.kFishServerNowTollgateinfoNotice: // 40005,
                case MSG_CMD_ID.kFishServerChangeTollgateNotice: //40006,
                case MSG_CMD_ID.kFishServerNowTollgateFishInfo: // 40007,
                case MSG_CMD_ID.kFishRoleNodeShotReq: //40008,
                case MSG_CMD_ID.kFishServerRoleNodeShot: // 40009,
                case MSG_CMD_ID.kFishServerChangeBetRequest: // 40010,
                case MSG_CMD_ID.kFishServerChangeBetResponse: // 40011,
                case MSG_CMD_ID.kFishServerWinTreasure: // 40012,
                case MSG_CMD_ID.kFishServerFrameSyn: // 40016,
                case MSG_CMD_ID.kFishServerEnterLobbyResponse: // 40021,
                case MSG_CMD_ID.kFishServerLogicInitInfoOverNotice: // 40027,
                case MSG_CMD_ID.kFishServerLogicInitInfoOverRes: // 40029,
                case MSG_CMD_ID.kFishItemInfoNotice: // 40073,
                case MSG_CMD_ID.kFishServerNewIdentityNotice: // 40074,
                case MSG_CMD_ID.kFishAircraftBasicInfoRes: //42000,
                case MSG_CMD_ID.kFishAircraftSurviveDataInfoRes: //42002
                    return true;
                default:
                    return false;
            }

        }


        /// <summary>
        /// Returns null when the command ID has not been registered.
        /// </summary>
        private Type GetServerToClientPacketType(UInt32 id)
        {
            Type packetType = null;
            if (m_ServerToClientPacketTypes.TryGetValue(id, out packetType))
            {
                return packetType;
            }

            return null;
        }

        /// <summary>
        /// The five event callbacks all ignore events from other channels, because the event system
        /// delivers every channel's events to each subscriber.
        /// </summary>
        private void OnNetworkConnected(object sender, GameEventArgs e)
        {
            NetworkConnectedEventArgs ne = (NetworkConnectedEventArgs)e;
            if (ne.NetworkChannel != NetworkChannel)
            {
                return;
            }

            Log.Info("Network channel '{0}' connected, local address '{1}', remote address '{2}'.", ne.NetworkChannel.Name, ne.NetworkChannel.Socket.LocalEndPoint.ToString(), ne.NetworkChannel.Socket.RemoteEndPoint.ToString());
        }

        private void OnNetworkClosed(object sender, GameEventArgs e)
        {
            NetworkClosedEventArgs ne = (NetworkClosedEventArgs)e;
            if (ne.NetworkChannel != NetworkChannel)
            {
                return;
            }

            Log.Warning("Network channel '{0}' closed.", ne.NetworkChannel.Name);
        }

        private void OnNetworkMissHeartBeat(object sender, GameEventArgs e)
        {
            NetworkMissHeartBeatEventArgs ne = (NetworkMissHeartBeatEventArgs)e;
            if (ne.NetworkChannel != NetworkChannel)
            {
                return;
            }

            Log.Info("Network channel '{0}' miss heart beat '{1}' times.", ne.NetworkChannel.Name, ne.MissCount.ToString());
        }

        private void OnNetworkError(object sender, GameEventArgs e)
        {
            NetworkErrorEventArgs ne = (NetworkErrorEventArgs)e;
            if (ne.NetworkChannel != NetworkChannel)
            {
                return;
            }

            Log.Error("Network channel '{0}' error, error code is '{1}', Netconnected: {2} , ErrorID:{3} error message is '{4}' .", ne.NetworkChannel.Name, ne.ErrorCode.ToString(), NetworkChannel.Connected, ne.Id, ne.ErrorMessage);

            // After logging, a channel that is still connected is closed, so any network error
            // ends the connection.
            if (NetworkChannel.Connected)
            {
                NetworkChannel.Close();
            }
        }

        private void OnNetworkCustomError(object sender, GameEventArgs e)
        {
            INetworkChannel nc = ((NetworkCustomErrorEventArgs)e).NetworkChannel;

            if (nc != NetworkChannel)
            {
                return;
            }
        }

        // 摘要:
        //     关闭并清理网络频道辅助器前的准备工作。
        //     正常关闭网络连接时调用的，网连接流程开始前需要执行的操作
        public void PrepareForConnecting()
        {
        }

        public override void Dispose()
        {
        }
    }
}
