/*
 * Takes the server's answer to a bet (gun index) change and, for the local seat only, passes the
 * result code and new index to the battle handler. It is registered under the
 * kFishServerWinTreasure command ID and clears the change-bet wait mask first.
 */
using GameFramework.Network;
using Galvaro.Net.PB;
using UnityGameFramework.Runtime;

namespace Galvaro.Net
{
    public class FishServerChangeBetReqResHandler : PacketHandlerBase
    {
        public override int Id
        {
            get
            {
                return MSG_CMD_ID.kFishServerWinTreasure;
            }
        }

        public override void Handle(object sender, Packet packet)
        {
            // The mask is hidden before the seat check, so it is cleared even when the reply is
            // for another seat.
            Singleton<UIMaskController>.Instance.HideMask("kFishServerChangeBetReqRes");

            FishingChangeBetReqRes msg = packet as FishingChangeBetReqRes;
            int result = msg.result;
            int changeIndex = (int)msg.changeBetIndex;

            Log.Debug("RoomLogicChangeBetIndexResponseHandler result:{0} GunIndex:{1} SeatID:{2}", result, changeIndex, msg.seatID);
            // Only seat 0 goes on to the battle handler. Replies for any other seat are logged and
            // then dropped.
            if (msg.seatID != 0)
            {
                return;
            }

            GameEntry.GameLogic.BattleMoneyLogic.ServerBattleHandler.ProcessChangeBetResponse(result, changeIndex);
        }
    }
}
