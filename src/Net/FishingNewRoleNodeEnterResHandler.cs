/*
 * Receives the notice that new role nodes have entered. Handle casts the packet to
 * FishingNewRoleNodeEnterRes and walks its list of basic user info entries.
 */
using GameFramework.Network;
using Galvaro.Net.PB;
using UnityGameFramework.Runtime;

namespace Galvaro.Net
{
    public class FishingNewRoleNodeEnterResHandler : PacketHandlerBase
    {
        public override int Id
        {
            get
            {
                return MSG_CMD_ID.kFishServerNewRoleNodeEnter;
            }
        }

        public override void Handle(object sender, Packet packet)
        {
            FishingNewRoleNodeEnterRes msg = packet as FishingNewRoleNodeEnterRes;

            foreach (var fishingBasicUserInfo in msg.fishBasicUserInfo)
            {
                var userID = fishingBasicUserInfo.userID;
            }
        }
    }
}
