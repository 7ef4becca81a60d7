/*
 * Handles the enter-game response (packet id 20021). It hides the mask shown under the enter-game
 * request key, then fires a lobby enter-game event carrying the result code and room id.
 */
namespace Galvaro.Net
{
    public class GameServerEnterGameResponseHandler : PacketHandlerBase
    {
        public GameServerEnterGameResponseHandler()
        {
        }

        public override int Id
        {
            get
            {
                return 20021;
            }
        }

        public override void Handle(object sender, GameFramework.Network.Packet packet)
        {
            // The mask is hidden before the packet is read, so it is cleared even if reading the
            // response fails later.
            Singleton<UIMaskController>.Instance.HideMask("kGameServerEnterGameRequest");
            Galvaro.Net.PB.FishingEnterGameResponse response = packet as Galvaro.Net.PB.FishingEnterGameResponse;
            int result = response.result;
            int roomId = response.roomID;

            UnityGameFramework.Runtime.Log.Debug("GameServerEnterGameResponseHandler Result:{0} RoomID:{1}", result, roomId);
            GameEntry.Event.Fire(null, CommonEventArgs.Create(LuaEventID.EVENT_LOBBY_ENTER_GAME_RES, null, result, roomId));
            
        }
    }
}
