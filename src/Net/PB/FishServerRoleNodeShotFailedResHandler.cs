/*
 * Handles the shot-failed reply for message id 40010: reads the shot ID and failure type, logs
 * them, and passes both as ints to the battle handler under GameEntry.GameLogic.BattleMoneyLogic.
 */
using GameFramework.Network;
using UnityGameFramework.Runtime;

namespace Galvaro.Net.PB
{
    public class FishServerRoleNodeShotFailedResHandler : PacketHandlerBase
    {
        public override int Id => 40010;

        public override void Handle(object sender, Packet packet)
        {
            // The cast uses as, so the reads below require the packet to be a
            // FishingRoleNodeShotFailedRes.
            var response = packet as FishingRoleNodeShotFailedRes;
            var shotId = response.shotID;
            var failedType = response.failedType;

            Log.Debug("FishServerRoleNodeShotFailedResHandler ShotID:{0} FailedType:{1}", shotId, failedType);
            GameEntry.GameLogic.BattleMoneyLogic.ServerBattleHandler.ProcessRoleNodeShotFailedResponse((int)shotId, (int)failedType);
        }
    }
}
