/*
 * Turns each client action into one protocol message and sends it to the server. Each public
 * method fills one message, often from a ReferencePool acquire, using its arguments, launch config
 * or the player and device data under GameEntry. Each one ends in Send, which hands the message to
 * the NetworkChannelHelper singleton. Methods that expect a reply first raise a UI mask keyed by a
 * request name. The methods are static and keep no state between calls, so they can be called in
 * any order.
 */
using Galvaro.Net.PB;
using UnityGameFramework.Runtime;
using GameFramework;
using System.Collections.Generic;

namespace Galvaro.Net
{
    public class NetSenderHelper : Singleton<NetSenderHelper>
    {
        /// <summary>
        /// Packs three sub-requests (ad wall, module, package) into one state-update message, so a
        /// single packet asks for all three kinds of update info.
        /// </summary>
        public static void SendGetStateUpdateInfoRequest()
        {
            Log.Debug("SendGetStateUpdateInfoRequest!");
            // The outer message comes from the pool, while the three sub-requests are created with
            // new and attached to it as fields.
            GetStateUpdateInfoRequest msg = ReferencePool.Acquire<GetStateUpdateInfoRequest>();
            // Some methods set CommandID explicitly before sending; others leave it as the
            // acquired object already holds it.
            msg.CommandID = 20624;

            GetAdWallStatusRequest AdWallRequest = new GetAdWallStatusRequest();
            AdWallRequest.gameCode = GameEntry.Config.GetInt("Launch.GameCode");
            AdWallRequest.version = GameEntry.GameData.DeviceData.ADWallKey;
            msg.adWallRequest = AdWallRequest;

            GetModuleUpdateInfoRequest tmoduleRequest = new GetModuleUpdateInfoRequest();
            // The integer version code is sent as text, e.g. 105 becomes "105".
            tmoduleRequest.tag = GameEntry.GameData.DeviceData.AndroidVersionCode.ToString();
            tmoduleRequest.td = GameEntry.GameData.DeviceData.TDString;
            msg.moduleRequest = tmoduleRequest;

            GetPackageUpdateInfoRequest tpackageRequest = new GetPackageUpdateInfoRequest();
            // Channel name is sent empty, and the signature reuses the same TD string that the
            // module request carries in td.
            tpackageRequest.channelname = string.Empty;
            tpackageRequest.signature = GameEntry.GameData.DeviceData.TDString;
            tpackageRequest.packagename = GameEntry.GameData.DeviceData.PackageName;
            msg.packageRequest = tpackageRequest;


            Send(msg);
        }

        /// <summary>
        /// The caller builds and fills the login message; this method only raises the mask and
        /// forwards it.
        /// </summary>
        public static void SendLogin(FishingLoginRequest loginRequest)
        {
            Singleton<UIMaskController>.Instance.ShowMask("kGameServerLoginRequest");
            Send(loginRequest);
        }

        public static void SendAgentDisconnectServer()
        {
            // Sent with no fields set by this method.
            Send(ReferencePool.Acquire<CSServerClientLeaveOut>());
        }

        public static void SendEnterRoomRequest(int nRoomID)
        {
            Singleton<UIMaskController>.Instance.ShowMask("kGameServerEnterGameRequest");
            FishingEnterGameRequest enterGameRequest = ReferencePool.Acquire<FishingEnterGameRequest>();
            // The user comes from the current player data, and only the room is supplied by the
            // caller.
            enterGameRequest.userID = GameEntry.GameData.PlayerData.UserID;
            enterGameRequest.roomID = nRoomID;
            Send(enterGameRequest);
        }

        public static void SendClientBattleReady()
        {
            Log.Debug("SendClientBattleReady!");
            FishingClientReadyReq clientBattleReadyReq = ReferencePool.Acquire<FishingClientReadyReq>();
            // The token is always sent as 0 here.
            clientBattleReadyReq.nToken = 0;
            Send(clientBattleReadyReq);
        }

        /// <summary>
        /// Skin and power default to 1 when not given. The client sends result and seatID as 0 and
        /// supplies only the bet index, skin and power.
        /// </summary>
        public static void SendChangeGunBetValueReq(uint nToGunIndex, int nSkinIndex = 1, int power = 1)
        {
            Singleton<UIMaskController>.Instance.ShowMask("kFishServerChangeBetReqRes");
            FishingChangeBetReqRes sChangeGunReq = ReferencePool.Acquire<FishingChangeBetReqRes>();
            sChangeGunReq.CommandID = 40012;
            sChangeGunReq.result = 0;
            sChangeGunReq.seatID = 0;
            sChangeGunReq.changeBetIndex = nToGunIndex;
            sChangeGunReq.skinIndex = nSkinIndex;
            sChangeGunReq.power = power;
            Log.Debug($"SendChangeBetIndexReq BetIndex:{nToGunIndex}, nSkinIndex:{nSkinIndex}, power:{power}");
            Send(sChangeGunReq);
        }

        public static void SendRoleNodeShotReq(int nShotID, int nShotBet)
        {
            FishingRoleNodeShotReqRes shotReq = ReferencePool.Acquire<FishingRoleNodeShotReqRes>();
            // The int arguments are cast to uint, so a negative value wraps, e.g. -1 becomes
            // 4294967295.
            shotReq.shotID = (uint)nShotID;
            // Angle, type and seat are fixed at 0 and power at 1, so only the shot ID and bet vary
            // per call.
            shotReq.shotAngle = 0; // 暂时没用
            shotReq.shotType = 0;
            shotReq.seatID = 0;
            shotReq.shotPower = 1; // 无用;
            shotReq.shotBet = (uint)nShotBet;
            Log.Debug($"SendRoleNodeShotReq nShotID:{nShotID}, nShotBet {nShotBet}");
            Send(shotReq);
        }

        /// <summary>
        /// Reports which targets one shot hit. Each element of the list adds one entry holding its
        /// type, main and sub IDs cast to uint.
        /// </summary>
        public static void SendRoleNodeShotNetReq(int nShotID, List<EnemyAircraftLogic> lisShotFishInfo)
        {
            FishingRoleNodeShotNetReqRes nodeShotNetReqRes = ReferencePool.Acquire<FishingRoleNodeShotNetReqRes>();
            nodeShotNetReqRes.CommandID = 40011;
            nodeShotNetReqRes.shotID = (uint)nShotID;
            nodeShotNetReqRes.seatID = 0;
            nodeShotNetReqRes.fishMoney = 0; // 消息中没用,不用赋值
            nodeShotNetReqRes.currentSpiritValue = 0;

            foreach (var logic in lisShotFishInfo)
            {
                FishingShotDeadFishInfo deadFishInfo = ReferencePool.Acquire<FishingShotDeadFishInfo>();
                deadFishInfo.fishType = (uint)logic.AircraftData.TypeId;
                deadFishInfo.fishMainID = (uint)logic.AircraftData.MainID;
                deadFishInfo.fishSubID = (uint)logic.AircraftData.SubID;

                // The container is created on the first element only. With an empty list the loop
                // never runs and deadFishInfo is left as the acquired object holds it.
                if (nodeShotNetReqRes.deadFishInfo == null)
                {
                    nodeShotNetReqRes.deadFishInfo = new FishingDeadFishInfo();
                }

                nodeShotNetReqRes.deadFishInfo.shotFishInfo.Add(deadFishInfo);
            }
            Send(nodeShotNetReqRes);
        }


        /// <summary>
        /// Sends an acquired frame-info message with no fields set here.
        /// </summary>
        public static void SendSynFramesReq()
        {
            Send(ReferencePool.Acquire<FishingTollgateFrameInfo>());
        }

        public static void SendLeaveGameReq()
        {
            Singleton<UIMaskController>.Instance.ShowMask("kGameServerLeaveGameRequest");
            Log.Debug("SendLeaveGameReq!!!!");
            FishingLeaveGameRequest leaveGameRequest = ReferencePool.Acquire<FishingLeaveGameRequest>();
            // Leave, lobby and logout requests all identify the player by the UserID in player
            // data.
            leaveGameRequest.userID = GameEntry.GameData.PlayerData.UserID;
            Send(leaveGameRequest);
        }

        public static void SendEnterLobbyReq()
        {
            Singleton<UIMaskController>.Instance.ShowMask("kFishServerEnterLobby");
            Log.Debug("SendEnterLobbyReq!!");
            FishingEnterLobbyRequest enterLobbyReq = ReferencePool.Acquire<FishingEnterLobbyRequest>();
            enterLobbyReq.CommandID = 40021;
            enterLobbyReq.userID = GameEntry.GameData.PlayerData.UserID;
            Send(enterLobbyReq);
        }

        public static void SendLoginOutFishReq()
        {
            Log.Debug("SendLoginOutFishReq!!");
            FishingLogoutRequest fishingLogoutRequest = ReferencePool.Acquire<FishingLogoutRequest>();
            fishingLogoutRequest.userID = GameEntry.GameData.PlayerData.UserID;
            Send(fishingLogoutRequest);
        }

        /// <summary>
        /// The same message type is sent under two command IDs: 40149 when bIsInRoom is true, 40074
        /// otherwise. nIndex is passed through unchanged.
        /// </summary>
        public static void SendGetNewGuideRewardReq(int nIndex, bool bIsInRoom)
        {
            Log.Debug("SendGetNewGuideRewardReq!!");
            Singleton<UIMaskController>.Instance.ShowMask("kFishServerNewGuideRes");
            FishingNewGuideReqRes newGuideReqRes = ReferencePool.Acquire<FishingNewGuideReqRes>();
            newGuideReqRes.nIndex = nIndex;
            if (bIsInRoom)
            {
                newGuideReqRes.CommandID = 40149;
            }
            else
            {
                newGuideReqRes.CommandID = 40074;
            }
            Send(newGuideReqRes);
        }

        public static void SendQueryUserBasicFishInfoReq()
        {
            Log.Debug("SendQueryUserBasicFishInfoReq!");
            Singleton<UIMaskController>.Instance.ShowMask("kFishServerQueryUserBasicFishInfo");
            QueryUserFishInfo userFishInfo = ReferencePool.Acquire<QueryUserFishInfo>();
            userFishInfo.CommandID = 40000;
            userFishInfo.userID = GameEntry.GameData.PlayerData.UserID;
            // Room and session are sent as 0, so only the user ID identifies the query.
            userFishInfo.roomID = 0; // 暂时没什么用
            userFishInfo.sessionID = 0;
            Send(userFishInfo);
        }

        /// <summary>
        /// The single send path for every method above; changing how packets reach the channel only
        /// needs this line.
        /// </summary>
        public static void Send(FishingMsgDataBase req)
        {
            Singleton<NetworkChannelHelper>.Instance.SendPacket(req);
        }
    }
}
