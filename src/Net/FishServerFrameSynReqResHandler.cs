/*
 * Forwards the server's frame sync to the battle handler: the frame count reported by the server
 * and the frame index now running, both passed on as unsigned values without conversion.
 */
using GameFramework.Network;
using Galvaro.Net.PB;

namespace Galvaro.Net
{
    public class FishServerFrameSynReqResHandler : PacketHandlerBase
    {
        public override int Id
        {
            get
            {
                return MSG_CMD_ID.kFishServerFrameSyn;
            }
        }

        public override void Handle(object sender, Packet packet)
        {
            var msg = packet as FishingTollgateFrameInfo;
            uint hpkt_frames = msg.framesInServer;
            uint runningFrameIndex = msg.runningFrameIndex;

            GameEntry.GameLogic.BattleMoneyLogic.ServerBattleHandler.ProcessSynTollgateFrames(hpkt_frames, runningFrameIndex);
        }
    }
}
