/*
 * Passes the server's confirmation of a shot to the battle handler, giving the shot ID and bet,
 * but only for the local seat.
 */
using GameFramework.Network;
using Galvaro.Net.PB;
using UnityGameFramework.Runtime;

namespace Galvaro.Net
{
    public class FishingRoleNodeShotReqResHandler : PacketHandlerBase
    {
        public override int Id
        {
            get
            {
                return MSG_CMD_ID.kFishServerRoleNodeShot;
            }
        }

        public override void Handle(object sender, Packet packet)
        {
            // This is a direct cast, so a packet of any other type throws InvalidCastException
            // instead of becoming null.
            FishingRoleNodeShotRes msg = (FishingRoleNodeShotRes)packet;
            var shotID = (int)msg.shotID;
            var bet = (int)msg.shotBet;
            var SeatID = (int)msg.seatID;
            Log.Debug("FishingRoleNodeShotReqRes SeatID:{0} BulletID:{1}", SeatID, shotID);

            // Only seat 0 is forwarded. Shots reported for other seats are logged and ignored
            // here.
            if (SeatID != 0)
            {
                return;
            }
            GameEntry.GameLogic.BattleMoneyLogic.ServerBattleHandler.ProcessRoleNodeShotResponse(shotID,bet);
        }
    }
}
