/*
 * Applies the server's reply with the player's aircraft stats to the client cache. Handle clears
 * the login wait mask, then copies four numbers from the shared FishingCommonReqRes parameter list
 * into the cached PlayerServerAircraftData that the rest of the client reads.
 */
using GameFramework.Network;
using Galvaro.Net.PB;
using UnityGameFramework.Runtime;

namespace Galvaro.Net
{
    public class FishAircraftBasicInfoResHandler : PacketHandlerBase
    {
        public override int Id
        {
            get
            {
                return MSG_CMD_ID.kFishAircraftBasicInfoRes;
            }
        }

        /// <summary>
        /// The parameters are read by position: [0] aircraft ID, [1] HP level, [2] fire-speed
        /// level, [3] attack level. For example, paramArr [3, 2, 5, 1] gives AircraftID 3, HPLevel
        /// 2, FireSpeedLevel 5 and AttackLevel 1.
        /// </summary>
        public override void Handle(object sender, Packet packet)
        {
            Singleton<UIMaskController>.Instance.HideMask("kGameServerLoginRequest");
            var msg = packet as FishingCommonReqRes;
            Assert.AssertTrue(msg.paramArr.Count == 4);
            int id = (int)msg.paramArr[0];
            int hpLevel = (int)msg.paramArr[1];
            int speedLevel = (int)msg.paramArr[2];
            int attackLevel = (int)msg.paramArr[3];
            Log.Info("FishAircraftBasicInfoResHandler ID:{0} HPLevel:{1} FireSpeedLevel:{2} AttackLevel:{3}", id, hpLevel, speedLevel, attackLevel);

            // The cached object is changed in place, not replaced, so anything already holding
            // PlayerAircraftData sees the new levels.
            PlayerServerAircraftData aircraftData = GameEntry.GameData.ServerCacheData.PlayerAircraftData;
            aircraftData.AircraftID = id;
            aircraftData.HPLevel = hpLevel;
            aircraftData.FireSpeedLevel = speedLevel;
            aircraftData.AttackLevel = attackLevel;
        }
    }
}
