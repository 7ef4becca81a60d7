/*
 * Handles the server's reply to a role-node shot-net request (packet id 40011). It reads the
 * result, seat id and shot id, logs them, and passes the dead-fish list to the server battle
 * handler only when both the result and the seat id are zero.
 */
namespace Galvaro.Net
{
    public class FishServerRoleNodeShotNetReqResHandler : PacketHandlerBase
    {
        public FishServerRoleNodeShotNetReqResHandler()
        {
        }

        public override int Id
        {
            get
            {
                return 40011;
            }
        }

        public override void Handle(object sender, GameFramework.Network.Packet packet)
        {
            Galvaro.Net.PB.FishingRoleNodeShotNetReqRes response = packet as Galvaro.Net.PB.FishingRoleNodeShotNetReqRes;
            int result = response.result;
            int seatId = (int)response.seatID;
            int shotId = (int)response.shotID;
            long fishMoney = response.fishMoney;

            UnityGameFramework.Runtime.Log.Debug("FishingRoleNodeShotNetReqRes Result:{0} SeatID:{1} BulletID:{2} ", result, seatId, shotId);
            // Any nonzero result or any seat other than 0 ends handling here. For example, result
            // 0 with seat 2 never reaches the battle handler.
            if (0 != result || 0 != seatId)
            {
                UnityGameFramework.Runtime.Log.Error("FishServerRoleNodeShotNetReqResHandler Result:{0} SeatID:{1} ShotID:{2} ", result, seatId, shotId);
                return;
            }

            // A missing deadFishInfo is passed on as null instead of being dereferenced.
            GameEntry.GameLogic.BattleMoneyLogic.ServerBattleHandler.ProcessRoleNodeShotNetResponse(seatId, shotId, response.deadFishInfo != null ? response.deadFishInfo.shotFishInfo : null);
        }
    }
}
