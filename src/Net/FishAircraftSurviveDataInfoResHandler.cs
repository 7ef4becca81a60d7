/*
 * Receives the aircraft survive-mode data and passes on the tollgate index. Handle stores the
 * first parameter of the common request/response message in the server cache, then tells the
 * lobby's server handler to finish its survive-data setup.
 */
using GameFramework.Network;
using Galvaro.Net.PB;
using UnityGameFramework.Runtime;

namespace Galvaro.Net
{
    public class FishAircraftSurviveDataInfoResHandler : PacketHandlerBase
    {
        public override int Id
        {
            get
            {
                return MSG_CMD_ID.kFishAircraftSurviveDataInfoRes;
            }
        }

        public override void Handle(object sender, Packet packet)
        {
            FishingCommonReqRes msg = packet as FishingCommonReqRes;
            // A packet of any other type is dropped with nothing logged; an empty parameter list
            // logs an error and changes nothing.
            if (msg!=null)
            {
                if (msg.paramArr.Count<=0)
                {
                    Log.Error("FishAircraftSurviveDataInfoResHandler error! invalid data!");
                }
                else
                {
                    // The index is stored before the lobby handler is notified, so the cache
                    // already holds the new value when ProcessInitAircraftSurviveDataResponse
                    // runs.
                    GameEntry.GameData.ServerCacheData.SurviveTollgateIndex = (int)msg.paramArr[0];

                    GameEntry.GameLogic.LobbyLogic.ServerLobbyHandler.ProcessInitAircraftSurviveDataResponse();
                }
            }
            
            
        }
    }
}
