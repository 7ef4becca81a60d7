/*
 * Replaces the cached list of fish now in the tollgate, which is used for recovery. Handle clears
 * RecoveryFishInfo and then appends one six-value tuple for each fish in the message, in message
 * order.
 */
using GameFramework.Network;
using Galvaro.Net.PB;
using System;

namespace Galvaro.Net
{
    public class FishingNowTollgateFishInfoHandler : PacketHandlerBase
    {
        public override int Id
        {
            get
            {
                return MSG_CMD_ID.kFishServerNowTollgateFishInfo;
            }
        }

        public override void Handle(object sender, Packet packet)
        {
            var msg = packet as FishingNowTollgateFishInfo;
            // The list is cleared first, so each notice replaces the whole set of fish rather than
            // adding to it. An empty fish list leaves the cache empty.
            GameEntry.GameData.ServerCacheData.RecoveryFishInfo.Clear();
            for (int i = 0; i < msg.fishinfo.Count; ++i)
            {
                var fishInfo = msg.fishinfo[i];

                var fishType = (int)fishInfo.fishType;
                var fishMainId = (int)fishInfo.fishMainID;
                var fishTrackId = (int)fishInfo.fishTrackID;
                var fishScriptId = (int)fishInfo.fishScriptID;
                var createFrame = (int)fishInfo.createFrame;
                var flag = (int)fishInfo.flag;

                // Tuple order is type, main ID, track ID, script ID, create frame, flag. Anything
                // reading RecoveryFishInfo must use Item1 to Item6 in that order. All six values
                // are narrowed to int.
                GameEntry.GameData.ServerCacheData.RecoveryFishInfo.Add(
                    new Tuple<int, int, int, int, int, int>(fishType, fishMainId, fishTrackId,fishScriptId,createFrame, flag));
            }
        }
    }
}
