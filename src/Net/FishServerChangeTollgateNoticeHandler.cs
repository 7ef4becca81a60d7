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
            int tollgateId = (int)msg.tollgateID;
            int randSwatchID = (int)msg.randswatchID;
            int lineupID = (int)msg.lineupID;
            int bgID = (int)msg.bgID;
            int flag = (int)msg.flag;
            Log.Info("FishServerChangeTollgateNoticeHandler TollgateStatus:{0} TollgateID:{1} RandswatchID:{2} lineupID:{3} Flag:{4}", status, tollgateId, randSwatchID, lineupID,flag);

            // bgID is passed through but left out of the log above.
            GameEntry.GameLogic.BattleMoneyLogic.ServerBattleHandler.ProcessChangeTollgateResponse(status, tollgateId, randSwatchID, lineupID,bgID,flag);
        }
    }
}
