/*
 * Delivers the result of a novice-guide reward request to listeners. Handle clears the guide wait
 * mask and splits the message's reward items into two parallel lists, one of item types and one of
 * counts. It fires them with the result code and guide index as a NoviceGuideRewardEventArgs
 * event.
 */
using GameFramework.Network;
using Galvaro.Net.PB;
using System.Collections.Generic;

namespace Galvaro.Net
{
    public class FishServerNewGuideResHandler : PacketHandlerBase
    {
        public override int Id
        {
            get
            {
                return MSG_CMD_ID.kFishServerNewIdentityNotice;
            }
        }

        public override void Handle(object sender, Packet packet)
        {
            Singleton<UIMaskController>.Instance.HideMask("kFishServerNewGuideRes");

            FishingNewGuideReqRes msg = packet as FishingNewGuideReqRes;

            int result = msg.nResult;
            int nIndex = msg.nIndex;
            // The lists are kept in step: entry i of itemTypeArr and entry i of itemCountArr
            // describe the same reward. A message with no rewards gives two empty lists, and the
            // event is still fired.
            var itemTypeArr = new List<int>();
            var itemCountArr = new List<int>();

            foreach (var v in msg.rewardItem)
            {
                itemTypeArr.Add(v.itemType);
                // The count is narrowed to int here, so listeners get int counts whatever numeric
                // type the message uses.
                itemCountArr.Add((int)v.itemCount);
            }

            var e = NoviceGuideRewardEventArgs.Create(result, nIndex, itemTypeArr, itemCountArr);
            GameEntry.Event.Fire(this, e);
        }
    }
}
