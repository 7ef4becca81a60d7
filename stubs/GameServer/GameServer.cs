// Stand-in for the game's server (the real one is not part of the project): a small TCP server on 127.0.0.1 that
// speaks the client's framing (4-byte little-endian length, then a protobuf FishingPacket whose `serialized` field
// holds the inner message) and answers each request from the request and the accounts it keeps: money goes down
// by each shot's bet and up by the killed enemy's table gold times that bet (DTEnemyAircraftData.json).
// A second login of an account kicks out the connection that held it.
// Tests: new GameServer(projectFolder), Start(port), SetMoney, KickOut, DropConnections, Stop. By hand:
// `dotnet run --project stubs/GameServer -- [port (9401)] [folder holding Assets/]`.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;
using Galvaro.Net.PB;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Galvaro.Server
{
    public sealed class GameServer
    {
        /// <summary>
        /// The client's script runs 40 frames a second and compares its frames with twice the server's.
        /// </summary>
        private const int FramesPerSecond = 20;
        private const int SurviveRoomID = 1000;

        private readonly object m_Lock = new object();
        private readonly Dictionary<long, long> m_EnemyGold = new Dictionary<long, long>();
        private readonly HashSet<int> m_Rooms = new HashSet<int> { SurviveRoomID };
        private readonly Dictionary<string, Account> m_Accounts = new Dictionary<string, Account>();
        private readonly List<Session> m_Sessions = new List<Session>();
        private Socket m_Listener;

        private sealed class Account
        {
            public ulong UserID;
            public string Name;
            public string Password;
            public long Money = 10000;
            public int GuideProgress;
            public int RoomID;
            public long TollgateStart;
            public uint LastBet;
            public readonly Dictionary<uint, uint> Shots = new Dictionary<uint, uint>();
            public readonly HashSet<long> DeadEnemies = new HashSet<long>();
        }

        private sealed class Session
        {
            public Socket Socket;
            public Account Account;
        }

        /// <summary>
        /// Reads the enemies' gold and the money rooms from the data tables under projectFolder/Assets.
        /// </summary>
        public GameServer(string projectFolder)
        {
            string tables = Path.Combine(projectFolder, "Assets", "GameAssets", "DataTables", "json");
            foreach (JsonElement row in ReadRows(Path.Combine(tables, "DTEnemyAircraftData.json")))
            {
                m_EnemyGold[row.GetProperty("Id").GetInt64()] = row.GetProperty("Gold").GetInt64();
            }

            foreach (JsonElement row in ReadRows(Path.Combine(tables, "DTRoomConfig.json")))
            {
                m_Rooms.Add(row.GetProperty("Id").GetInt32());
            }
        }

        public int Port { get; private set; }

        public TextWriter Log { get; set; }

        /// <summary>
        /// The answer to the version request 20624.
        /// </summary>
        public int LatestVersion { get; set; }

        public int ExpiredVersion { get; set; }

        public string UpdateUrl { get; set; } = "http://127.0.0.1/apk/";

        public int LoginCount { get; private set; }

        /// <summary>
        /// Listens on 127.0.0.1; port 0 takes a free one (see Port).
        /// </summary>
        public void Start(int port)
        {
            m_Listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            m_Listener.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            m_Listener.Bind(new IPEndPoint(IPAddress.Loopback, port));
            m_Listener.Listen(16);
            Port = ((IPEndPoint)m_Listener.LocalEndPoint).Port;
            Socket listener = m_Listener;
            new Thread(() => Accept(listener)) { IsBackground = true, Name = "GameServer accept" }.Start();
        }

        public void Stop()
        {
            m_Listener?.Close();
            m_Listener = null;
            DropConnections();
        }

        /// <summary>
        /// An existing account: a login with another password is answered with result 2 (wrong password).
        /// </summary>
        public void Register(string account, string password)
        {
            lock (m_Lock)
            {
                GetAccount(account, password);
            }
        }

        public long GetMoney(string account)
        {
            lock (m_Lock)
            {
                return m_Accounts[account].Money;
            }
        }

        /// <summary>
        /// Sets an account's money, e.g. below a bet so that the server refuses the shots (40010).
        /// </summary>
        public void SetMoney(string account, long money)
        {
            lock (m_Lock)
            {
                m_Accounts[account].Money = money;
            }
        }

        /// <summary>
        /// Sends the kick-out 40027 to every logged-in connection, which no longer holds its account.
        /// </summary>
        public void KickOut(int escapeType)
        {
            lock (m_Lock)
            {
                foreach (Session session in m_Sessions.FindAll(s => s.Account != null))
                {
                    KickOut(session, escapeType);
                }
            }
        }

        private void KickOut(Session session, int escapeType)
        {
            Send(session, 40027, new FishingKickOut { escapeType = escapeType });
            session.Account = null;
        }

        /// <summary>
        /// Closes every client connection from the server's side.
        /// </summary>
        public void DropConnections()
        {
            lock (m_Lock)
            {
                foreach (Session session in m_Sessions)
                {
                    Close(session.Socket);
                }

                m_Sessions.Clear();
            }
        }

        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 9401;
            string folder = args.Length > 1 ? args[1] : FindProjectFolder(Environment.CurrentDirectory) ?? FindProjectFolder(AppContext.BaseDirectory);
            if (folder == null)
            {
                Console.Error.WriteLine("No Assets/GameAssets folder found; usage: GameServer [port] [folder holding Assets/] [latest version] [expired version] [update URL]");
                return 2;
            }

            GameServer server = new GameServer(folder) { Log = Console.Out };
            server.LatestVersion = args.Length > 2 ? int.Parse(args[2]) : 0;
            server.ExpiredVersion = args.Length > 3 ? int.Parse(args[3]) : 0;
            server.UpdateUrl = args.Length > 4 ? args[4] : server.UpdateUrl;
            server.Start(port);
            Console.WriteLine("GameServer stand-in listening on 127.0.0.1:{0}", server.Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static string FindProjectFolder(string start)
        {
            for (DirectoryInfo folder = new DirectoryInfo(start); folder != null; folder = folder.Parent)
            {
                if (Directory.Exists(Path.Combine(folder.FullName, "Assets", "GameAssets")))
                {
                    return folder.FullName;
                }
            }

            return null;
        }

        private static List<JsonElement> ReadRows(string path)
        {
            using (JsonDocument table = JsonDocument.Parse(File.ReadAllText(path)))
            {
                List<JsonElement> rows = new List<JsonElement>();
                foreach (JsonElement row in table.RootElement.GetProperty("data").EnumerateArray())
                {
                    rows.Add(row.Clone());
                }

                return rows;
            }
        }

        private void Accept(Socket listener)
        {
            while (true)
            {
                Session session;
                try
                {
                    session = new Session { Socket = listener.Accept() };
                }
                catch (Exception)
                {
                    return;
                }

                lock (m_Lock)
                {
                    m_Sessions.Add(session);
                }

                new Thread(() => Serve(session)) { IsBackground = true, Name = "GameServer session" }.Start();
            }
        }

        private void Serve(Session session)
        {
            byte[] header = new byte[4];
            try
            {
                NetworkStream stream = new NetworkStream(session.Socket);
                while (stream.ReadAtLeast(header, header.Length, false) == header.Length)
                {
                    byte[] body = new byte[BinaryPrimitives.ReadInt32LittleEndian(header)];
                    if (stream.ReadAtLeast(body, body.Length, false) != body.Length)
                    {
                        break;
                    }

                    FishingPacket packet = Read<FishingPacket>(body);
                    lock (m_Lock)
                    {
                        Handle(session, packet.command, packet.serialized ?? new byte[0]);
                    }
                }
            }
            catch (Exception exception)
            {
                Log?.WriteLine("GameServer: connection ends: {0}", exception.Message);
            }

            lock (m_Lock)
            {
                m_Sessions.Remove(session);
            }

            Close(session.Socket);
        }

        private void Handle(Session session, uint command, byte[] data)
        {
            if (command != 20019)
            {
                Log?.WriteLine("GameServer: received {0}", command);
            }

            Account account = session.Account;
            switch (command)
            {
                case 20019:
                    Send(session, 20019, new GameServerKeepAlive());
                    return;
                case 20309:
                    return;
                case 20001:
                    Login(session, Read<FishingLoginRequest>(data));
                    return;
                case 20624:
                    Send(session, 20624, new GetStateUpdateInfoResponse
                    {
                        result = 0,
                        packageUpdateInfoResponse = new StateServerPackageUpdateInfo { latestversion = LatestVersion, expiredversion = ExpiredVersion, url = UpdateUrl },
                    });
                    return;
            }

            // Everything else is answered for a logged-in connection only.
            if (account == null)
            {
                Log?.WriteLine("GameServer: {0} before login ignored", command);
                return;
            }

            switch (command)
            {
                case 20020:
                    EnterRoom(session, account, Read<FishingEnterGameRequest>(data).roomID);
                    break;
                case 40068:
                    if (account.TollgateStart == 0)
                    {
                        account.TollgateStart = Stopwatch.GetTimestamp();
                    }

                    // The survive room's stage runs on the client, which starts it: it is sent at rest (1) from frame 0.
                    bool survive = account.RoomID == SurviveRoomID;
                    uint frame = survive ? 0u : Frame(account);
                    Send(session, 40005, new FishingFishTollgateInfo { tollgateID = 1, randSwatchID = 1, lineupID = 1, tollgateFrameIndex = frame, runningFrameIndex = frame, tollgateStatus = survive ? 1 : 0, bgID = 1, flag = 0 });
                    Send(session, 40029, new FishingLogicInitIverResponse());
                    break;
                case 40012:
                    FishingChangeBetReqRes bet = Read<FishingChangeBetReqRes>(data);
                    bet.result = account.RoomID != 0 ? 0 : 1;
                    bet.seatID = 0;
                    Send(session, 40012, bet);
                    break;
                case 40008:
                    Shoot(session, account, Read<FishingRoleNodeShotReqRes>(data));
                    break;
                case 40011:
                    Hit(session, account, Read<FishingRoleNodeShotNetReqRes>(data));
                    break;
                case 40016:
                    uint framesInServer = Frame(account);
                    Send(session, 40016, new FishingTollgateFrameInfo { framesInServer = framesInServer, runningFrameIndex = framesInServer });
                    break;
                case 20037:
                    Send(session, 20038, new FishingLeaveGameResponse { result = account.RoomID != 0 ? 0 : 1 });
                    LeaveRoom(account);
                    break;
                case 40021:
                    Send(session, 40021, new FishingEnterLobbyResponse { result = 0 });
                    break;
                case 40000:
                    Send(session, 40000, BasicInfo(account));
                    break;
                case 40028:
                    session.Account = null;
                    break;
                case 40149:
                case 40074:
                    Guide(session, account, Read<FishingNewGuideReqRes>(data).nIndex);
                    break;
                default:
                    Log?.WriteLine("GameServer: {0} not handled", command);
                    break;
            }
        }

        /// <summary>
        /// A new account name registers with its password; a guest without a name logs in by its device.
        /// </summary>
        private void Login(Session session, FishingLoginRequest request)
        {
            string name = string.IsNullOrEmpty(request.account) ? request.deviceID ?? string.Empty : request.account;
            Account account = GetAccount(name, request.password ?? string.Empty);
            if (account.Password != (request.password ?? string.Empty))
            {
                Send(session, 20002, new LoginResponse { result = 2 });
                return;
            }

            // A connection that holds this account is kicked out, as the game's server does when the account logs in
            // from another device. escapeType 0: the client's handler (kFishServerKickOutResHandler) treats every
            // escapeType alike, handing it on unread in EVENT_KICKOUT_BYSERVER, which is itself this case (the account
            // taken over by another login); 0 is the message's default.
            foreach (Session other in m_Sessions.FindAll(s => s != session && s.Account == account))
            {
                Log?.WriteLine("GameServer: {0} logged in again, the earlier connection is kicked out", name);
                KickOut(other, 0);
            }

            session.Account = account;
            LoginCount++;
            FishingLoginResponse fishingLogin = new FishingLoginResponse { result = 0, basicUserInfo = BasicInfo(account) };
            DetailUserInfo detail = new DetailUserInfo { userID = account.UserID, gift = string.Empty };
            // The novice guide's special data: bit 2 once the new-player gift (guide step 0) was rewarded.
            detail.specialGameInfo.Add(new UserSpecialGameInfo { itemID = (int)SPECIAL_GAME_INDEX.SPECIAL_GAME_NOVICE_GUIDE_STEP, itemValue = (account.GuideProgress & 1) << 1 });
            Send(session, 20002, new LoginResponse
            {
                result = 0,
                basicUserInfo = new BasicUserInfo { userID = account.UserID, userNick = account.Name, userAvatar = string.Empty },
                detailUserInfo = detail,
                specialInfo = Bytes(fishingLogin),
            });

            // Aircraft 1 at level 1 (DTMyAircraftData), the money items, survive tollgate 1.
            Send(session, 42000, Common(1, 1, 1, 1));
            FishingItemInfoNotify items = new FishingItemInfoNotify();
            items.fishingItem.Add(new FishingItemPair { itemType = 1, itemCount = account.Money });
            items.fishingItem.Add(new FishingItemPair { itemType = 2, itemCount = 0 });
            Send(session, 40073, items);
            Send(session, 42002, Common(1));
        }

        private void EnterRoom(Session session, Account account, int roomID)
        {
            if (!m_Rooms.Contains(roomID))
            {
                Send(session, 20021, new FishingEnterGameResponse { result = 1, roomID = roomID });
                return;
            }

            // Coming back to the same room (a reconnect) keeps its tollgate running.
            if (account.RoomID != roomID)
            {
                LeaveRoom(account);
                account.RoomID = roomID;
            }

            Send(session, 20021, new FishingEnterGameResponse { result = 0, roomID = roomID });
        }

        private void LeaveRoom(Account account)
        {
            account.RoomID = 0;
            account.TollgateStart = 0;
            account.Shots.Clear();
            account.DeadEnemies.Clear();
        }

        private void Shoot(Session session, Account account, FishingRoleNodeShotReqRes shot)
        {
            if (account.RoomID == 0 || account.Money < shot.shotBet)
            {
                Send(session, 40010, new FishingRoleNodeShotFailedRes { shotID = shot.shotID, failedType = 1 });
                return;
            }

            account.Money -= shot.shotBet;
            account.Shots[shot.shotID] = shot.shotBet;
            account.LastBet = shot.shotBet;
            Send(session, 40009, new FishingRoleNodeShotRes { shotID = shot.shotID, seatID = 0, shotPower = shot.shotPower, shotBet = shot.shotBet });
        }

        /// <summary>
        /// Every enemy the bullet reports is killed and pays its table gold times the bullet's bet, once: a bullet
        /// reaching an enemy already killed in this room (by another bullet in flight) kills nothing.
        /// </summary>
        private void Hit(Session session, Account account, FishingRoleNodeShotNetReqRes hit)
        {
            uint bet;
            bool known = account.Shots.TryGetValue(hit.shotID, out bet);
            account.Shots.Remove(hit.shotID);
            FishingRoleNodeShotNetReqRes reply = new FishingRoleNodeShotNetReqRes { result = known ? 0 : 1, shotID = hit.shotID, seatID = 0 };
            if (known && hit.deadFishInfo != null && hit.deadFishInfo.shotFishInfo.Count > 0)
            {
                reply.deadFishInfo = new FishingDeadFishInfo();
                foreach (FishingShotDeadFishInfo target in hit.deadFishInfo.shotFishInfo)
                {
                    if (!account.DeadEnemies.Add(((long)target.fishMainID << 32) | target.fishSubID))
                    {
                        continue;
                    }

                    long gold;
                    m_EnemyGold.TryGetValue(target.fishType, out gold);
                    account.Money += gold * bet;
                    Log?.WriteLine("GameServer: shot {0} killed enemy type {1} (main {2}, sub {3}): +{4}, money {5}", hit.shotID, target.fishType, target.fishMainID, target.fishSubID, gold * bet, account.Money);
                    reply.deadFishInfo.shotFishInfo.Add(new FishingShotDeadFishInfo { fishType = target.fishType, fishMainID = target.fishMainID, fishSubID = target.fishSubID });
                }
            }

            reply.fishMoney = account.Money;
            Send(session, 40011, reply);
        }

        /// <summary>
        /// A guide step is rewarded once; step 5 (the guide boss, enemy 1016) pays its gold times the last bet.
        /// </summary>
        private void Guide(Session session, Account account, int index)
        {
            FishingNewGuideReqRes reply = new FishingNewGuideReqRes { nIndex = index, nResult = (account.GuideProgress & (1 << index)) != 0 ? 1 : 0 };
            if (reply.nResult == 0)
            {
                account.GuideProgress |= 1 << index;
                if (index == 5)
                {
                    long reward = m_EnemyGold[1016] * account.LastBet;
                    account.Money += reward;
                    reply.rewardItem.Add(new FishingItemPair { itemType = 1, itemCount = reward });
                }

                Log?.WriteLine("GameServer: guide step {0} rewarded, money {1}", index, account.Money);
            }

            Send(session, 40074, reply);
        }

        private Account GetAccount(string name, string password)
        {
            Account account;
            if (!m_Accounts.TryGetValue(name, out account))
            {
                account = new Account { UserID = (ulong)(10001 + m_Accounts.Count), Name = name, Password = password };
                m_Accounts.Add(name, account);
            }

            return account;
        }

        private static FishingBasicUserInfo BasicInfo(Account account)
        {
            return new FishingBasicUserInfo
            {
                userID = account.UserID,
                nicName = account.Name,
                money = account.Money,
                gunIndex = 1,
                newGuideProgress = account.GuideProgress,
                account = account.Name,
            };
        }

        private static FishingCommonReqRes Common(params long[] values)
        {
            FishingCommonReqRes message = new FishingCommonReqRes { result = 0 };
            message.paramArr.AddRange(values);
            return message;
        }

        private static uint Frame(Account account)
        {
            return account.TollgateStart == 0 ? 0u : (uint)(Stopwatch.GetElapsedTime(account.TollgateStart).TotalSeconds * FramesPerSecond);
        }

        private static T Read<T>(byte[] data)
        {
            return Serializer.Deserialize<T>(new MemoryStream(data));
        }

        private static byte[] Bytes(object message)
        {
            MemoryStream stream = new MemoryStream();
            RuntimeTypeModel.Default.Serialize(stream, message);
            return stream.ToArray();
        }

        private void Send(Session session, uint command, object message)
        {
            byte[] body = Bytes(new FishingPacket { command = command, serialized = Bytes(message), userID = session.Account != null ? session.Account.UserID : 0 });
            byte[] frame = new byte[4 + body.Length];
            BinaryPrimitives.WriteInt32LittleEndian(frame, body.Length);
            body.CopyTo(frame, 4);
            try
            {
                session.Socket.Send(frame);
            }
            catch (Exception exception) when (exception is SocketException || exception is ObjectDisposedException)
            {
                Log?.WriteLine("GameServer: send {0} failed: {1}", command, exception.Message);
            }
        }

        private static void Close(Socket socket)
        {
            try
            {
                socket.Shutdown(SocketShutdown.Both);
            }
            catch (Exception)
            {
            }

            socket.Close();
        }
    }
}
