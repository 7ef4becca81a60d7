/*
 * Handles the server's reply to entering the lobby. The wait mask is cleared first, then the
 * result code is passed to the battle handler.
 */
using GameFramework.Network;
using Galvaro.Net.PB;
using UnityGameFramework.Runtime;

namespace Galvaro.Net
{
    public class FishingEnterLobbyResponseHandler : PacketHandlerBase
    {
        public override int Id
        {
            get
            {
                return MSG_CMD_ID.kFishServerEnterLobbyResponse;
            }
        }

        public override void Handle(object sender, Packet packet)
        {
            // The mask is hidden before the type check, so the waiting overlay is cleared even
            // when the reply cannot be read.
            Singleton<UIMaskController>.Instance.HideMask("kFishServerEnterLobby");
            FishingEnterLobbyResponse msg = packet as FishingEnterLobbyResponse;
            if (msg != null)
            {
                GameEntry.GameLogic.BattleMoneyLogic.ServerBattleHandler.ProcessEnterLobbyResponse(msg.result);

                return;
            }
            // Reached only when the packet is not a FishingEnterLobbyResponse. The battle handler
            // is then never told, so the error is only logged.
            Log.Error("FishingEnterLobbyResponseHandler error!");
        }
    }
}
