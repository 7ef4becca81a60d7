/*
 * Checks the raw byte path between Lua and the network channel, with a loopback TCP listener as
 * the far end. A length-prefixed protobuf packet sent from the socket must come out as a
 * NetMsgReceiveBytesEventArgs with its command id and payload. Bytes given to LuaSendPacket must
 * arrive on the socket as a frame that decodes back to them. RunUntil and Read are helpers, each
 * bounded by five seconds.
 */
using System;
using System.Buffers.Binary;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Galvaro.Net;
using Galvaro.Net.PB;
using GameFramework.Network;
using UnityEngine;
using Xunit;

namespace Galvaro.Tests
{
    using Assert = Xunit.Assert;

    /// <summary>
    /// The Lua side's network path on the game's channel "HrNetwork", with the test as the server end.
    /// </summary>
    public class LuaBridgeTests : IDisposable
    {
        public void Dispose()
        {
            EngineLoop.Reset();
        }

        [Fact]
        public void CommandsCSharpDoesNotHandleCrossAsRawBytes()
        {
            TestHost.Boot();
            // Port 0 makes the system pick a free port, which is read back from LocalEndpoint for
            // the connect.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                INetworkChannel channel = GameEntry.Network.CreateNetworkChannel("HrNetwork", Singleton<NetworkChannelHelper>.Instance);
                channel.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                using (Socket server = listener.AcceptSocket())
                {
                    Assert.True(RunUntil(() => channel.Connected));
                    string received = null;
                    GameEntry.Event.Subscribe(NetMsgReceiveBytesEventArgs.EventId, (sender, e) =>
                    {
                        NetMsgReceiveBytesEventArgs ne = (NetMsgReceiveBytesEventArgs)e;
                        // Joins the command id and the payload as hex, so command 30001 with bytes
                        // 1, 2, 3 gives "30001 010203".
                        received = ne.MsgCommandID + " " + Convert.ToHexString(ne.ContentData);
                    });

                    MemoryStream body = new MemoryStream();
                    ProtoBuf.Serializer.Serialize(body, new FishingPacket { version = 1, command = 30001, serialized = new byte[] { 1, 2, 3 } });
                    // Builds the frame as a four-byte little-endian body length followed by the
                    // protobuf body.
                    byte[] frame = new byte[4 + body.Length];
                    BinaryPrimitives.WriteInt32LittleEndian(frame, (int)body.Length);
                    body.ToArray().CopyTo(frame, 4);
                    server.Send(frame);
                    Assert.True(RunUntil(() => received != null));
                    Assert.Equal("30001 010203", received);

                    Singleton<NetworkChannelHelper>.Instance.LuaSendPacket(30002, new byte[] { 4, 5, 6 });
                    // One engine step lets the channel send the queued packet before the test
                    // reads the socket.
                    TestHost.Run(1);
                    byte[] header = Read(server, 4);
                    FishingPacket sent = ProtoBuf.Serializer.Deserialize<FishingPacket>(new MemoryStream(Read(server, BinaryPrimitives.ReadInt32LittleEndian(header))));
                    Assert.Equal(30002u, sent.command);
                    Assert.Equal(new byte[] { 4, 5, 6 }, sent.serialized);
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        private static bool RunUntil(Func<bool> condition)
        {
            Stopwatch clock = Stopwatch.StartNew();
            // Steps the engine and sleeps 5 ms per turn; after 5 s the loop stops and the final
            // check gives the result.
            while (!condition() && clock.Elapsed.TotalSeconds < 5)
            {
                TestHost.Run(1);
                Thread.Sleep(5);
            }

            return condition();
        }

        private static byte[] Read(Socket socket, int count)
        {
            byte[] bytes = new byte[count];
            socket.ReceiveTimeout = 5000;
            // Receive may return fewer bytes than asked, so the loop reads until count bytes
            // arrive; a zero return means the peer closed and fails the assert.
            for (int read = 0; read < count;)
            {
                int n = socket.Receive(bytes, read, count - read, SocketFlags.None);
                Assert.True(n > 0);
                read += n;
            }

            return bytes;
        }
    }
}
