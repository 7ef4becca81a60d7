/*
 * Handles the leave-game response (packet id 20038). It hides the mask shown under the leave-game
 * request key, logs the result code, and passes the code unchanged to the server battle handler's
 * leave-room processing.
 */
namespace Galvaro.Net
{
    public class GameServerLeaveGameResponseHandler : PacketHandlerBase
    {
        public GameServerLeaveGameResponseHandler()
        {
        }

        public override int Id
        {
            get
            {
                return 20038;
            }
        }

        public override void Handle(object sender, GameFramework.Network.Packet packet)
        {
            Singleton<UIMaskController>.Instance.HideMask("kGameServerLeaveGameRequest");
            Galvaro.Net.PB.FishingLeaveGameResponse response = packet as Galvaro.Net.PB.FishingLeaveGameResponse;
            int result = response.result;

            UnityGameFramework.Runtime.Log.Info("HandleRoomLogicLeaveRoomResponse result = " + result);

            GameEntry.GameLogic.BattleMoneyLogic.ServerBattleHandler.ProcessLeaveRoomResponse(result);
        }
    }
}
