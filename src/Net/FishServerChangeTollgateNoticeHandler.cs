/*
 * Passes a tollgate (stage) change notice from the server on to the battle handler. Handle reads
 * the status, tollgate ID, random swatch ID, lineup ID, background ID and flag from the message.
 * It forwards all six unchanged, in that order, to ProcessChangeTollgateResponse.
 */
using GameFramework.Network;
using Galvaro.Net.PB;
using UnityGameFramework.Runtime;

namespace Galvaro.Net
{
    public class FishServerChangeTollgateNoticeHandler : PacketHandlerBase
    {
        public override int Id
        {
            get
            {
                return MSG_CMD_ID.kFishServerChangeTollgateNotice;
            }
        }

        public override void Handle(object sender, Packet packet)
        {
            FishingTollgateStatusRes msg = packet as FishingTollgateStatusRes;
            int status = msg.tollgateStatus;
            int tollgateId = msg.tollgateID;
            int randSwatchID = msg.randswatchID;
            int lineupID = msg.lineupID;
            int bgID = msg.bgID;
            int flag = msg.flag;
            Log.Info("FishServerChangeTollgateNoticeHandler TollgateStatus:{0} TollgateID:{1} RandswatchID:{2} lineupID:{3} Flag:{4}", status, tollgateId, randSwatchID, lineupID,flag);

            GameEntry.GameLogic.BattleMoneyLogic.ServerBattleHandler.ProcessChangeTollgateResponse(status, tollgateId, randSwatchID, lineupID,bgID,flag);
        }
    }
}
