/*
 * Tests the network channel and NetworkChannelHelper in two ways. The first sends a real request
 * through a ServerGame and waits for the answer event that carries the version values set on the
 * server. The second needs no connection: for each command id in a table, it serializes an empty
 * FishingPacket with the helper and decodes the header and body back. It then checks the packet
 * class built and the handler registered for that id, using HandlerRecorder as a channel that only
 * stores handlers.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Galvaro.Net;
using Galvaro.Net.PB;
using GameFramework;
using GameFramework.Network;
using UnityEngine;
using Xunit;

namespace Galvaro.Tests
{
    using Assert = Xunit.Assert;

    /// <summary>
    /// The TCP channel and the project's channel helper (framing, message registry) against the server stand-in.
    /// </summary>
    public class NetworkTests
    {
        [Fact]
        public void RequestAndAnswerCrossTheChannelThroughTheHelper()
        {
            using (ServerGame game = new ServerGame())
            {
                Assert.True(game.Reached("ProcedureLogin"));
                // The two versions differ, so the joined answer string shows they are not swapped.
                game.Server.LatestVersion = 7;
                game.Server.ExpiredVersion = 3;
                string answer = null;
                GameEntry.Event.Subscribe(ApkVersionInfoEventArgs.EventId, (sender, e) =>
                {
                    ApkVersionInfoEventArgs version = (ApkVersionInfoEventArgs)e;
                    answer = version.LatestVersion + " " + version.ExpireVersion + " " + version.DownloadUrl;
                });

                NetSenderHelper.SendGetStateUpdateInfoRequest();

                Assert.True(game.RunUntil(() => answer != null, 5));
                Assert.Equal("7 3 " + game.Server.UpdateUrl, answer);
            }
        }

        [Fact]
        public void EachCSharpCommandMapsToItsPacketAndHandler()
        {
            // Expected packet class and handler class name for each command id; 42000 and 42002
            // share the FishingCommonReqRes class but have different handlers.
            Dictionary<uint, (string Packet, string Handler)> registry = new Dictionary<uint, (string, string)>
            {
                { 20002, ("LoginResponse", "GameServerLoginResponseHandler") },
                { 20019, ("GameServerKeepAlive", "GameServerKeepAliveHandler") },
                { 20021, ("FishingEnterGameResponse", "GameServerEnterGameResponseHandler") },
                { 20038, ("FishingLeaveGameResponse", "GameServerLeaveGameResponseHandler") },
                { 20624, ("GetStateUpdateInfoResponse", "GameServerStateServerUpdateInfoHandler") },
                { 40000, ("FishingBasicUserInfo", "FishServerQueryUserBasicFishInfoHandler") },
                { 40002, ("FishingNewRoleNodeEnterRes", "FishingNewRoleNodeEnterResHandler") },
                { 40005, ("FishingFishTollgateInfo", "FishServerNowTollgateinfoNoticeHandler") },
                { 40006, ("FishingTollgateStatusRes", "FishServerChangeTollgateNoticeHandler") },
                { 40007, ("FishingNowTollgateFishInfo", "FishingNowTollgateFishInfoHandler") },
                { 40009, ("FishingRoleNodeShotRes", "FishingRoleNodeShotReqResHandler") },
                { 40010, ("FishingRoleNodeShotFailedRes", "FishServerRoleNodeShotFailedResHandler") },
                { 40011, ("FishingRoleNodeShotNetReqRes", "FishServerRoleNodeShotNetReqResHandler") },
                { 40012, ("FishingChangeBetReqRes", "FishServerChangeBetReqResHandler") },
                { 40016, ("FishingTollgateFrameInfo", "FishServerFrameSynReqResHandler") },
                { 40021, ("FishingEnterLobbyResponse", "FishingEnterLobbyResponseHandler") },
                { 40027, ("FishingKickOut", "kFishServerKickOutResHandler") },
                { 40029, ("FishingLogicInitIverResponse", "FishServerLogicInitInfoOverResHandler") },
                { 40073, ("FishingItemInfoNotify", "FishingItemResponseHandler") },
                { 40074, ("FishingNewGuideReqRes", "FishServerNewGuideResHandler") },
                { 42000, ("FishingCommonReqRes", "FishAircraftBasicInfoResHandler") },
                { 42002, ("FishingCommonReqRes", "FishAircraftSurviveDataInfoResHandler") },
            };
            TestHost.Boot();
            NetworkChannelHelper helper = new NetworkChannelHelper();
            HandlerRecorder channel = new HandlerRecorder();
            // Initialize registers the helper's packet handlers on the recorder, filling Handlers
            // for the lookups below.
            helper.Initialize(channel);

            foreach (KeyValuePair<uint, (string Packet, string Handler)> entry in registry)
            {
                MemoryStream frame = new MemoryStream();
                Assert.True(helper.Serialize(new FishingPacket { command = entry.Key, serialized = new byte[0] }, frame));
                byte[] bytes = frame.ToArray();
                object error;
                // Splits the serialized frame after its first four bytes and decodes the header
                // and the body separately through the helper.
                IPacketHeader header = helper.DeserializePacketHeader(new MemoryStream(bytes, 0, 4), out error);
                Packet packet = helper.DeserializePacket(header, new MemoryStream(bytes, 4, bytes.Length - 4), out error);

                Assert.Equal(entry.Value.Packet, packet.GetType().Name);
                Assert.Equal((int)entry.Key, packet.Id);
                // A handler must be registered under the packet's id; if none is, the dictionary
                // lookup throws and the test fails.
                Assert.Equal(entry.Value.Handler, channel.Handlers[packet.Id].GetType().Name);
            }

            // This class has no Dispose, so the helper is shut down and the engine reset here.
            helper.Shutdown();
            EngineLoop.Reset();
        }

        /// <summary>
        /// A channel that only keeps the handlers the helper registers.
        /// </summary>
        private sealed class HandlerRecorder : INetworkChannel
        {
            /// <summary>
            /// Holds one handler per packet id; Dictionary.Add throws on a repeated id, so two
            /// handlers for one command fail the test during Initialize.
            /// </summary>
            public readonly Dictionary<int, IPacketHandler> Handlers = new Dictionary<int, IPacketHandler>();

            public string Name => "Recorder";

            public Socket Socket => null;

            public bool Connected => false;

            public float HeartBeatInterval { get; set; }

            public bool ResetHeartBeatElapseSecondsWhenReceivePacket { get; set; }

            public void RegisterHandler(IPacketHandler handler)
            {
                Handlers.Add(handler.Id, handler);
            }

            /// <summary>
            /// Connect, Close and Send do nothing, since the test calls the helper's serialize and
            /// deserialize methods directly.
            /// </summary>
            public void Connect(IPAddress ipAddress, int port)
            {
            }

            public void Close()
            {
            }

            public void Send<T>(T packet) where T : Packet
            {
            }
        }
    }
}
