/*
 * Applies the player's basic currency balances sent by the server to the local item counts. Handle
 * clears the wait mask for this query and writes three values into PlayerData with SetItemCount,
 * one per item ID.
 */
using GameFramework.Network;
using Galvaro.Net.PB;
using UnityGameFramework.Runtime;

namespace Galvaro.Net
{
    public class FishServerQueryUserBasicFishInfoHandler : PacketHandlerBase
    {
        public override int Id
        {
            get
            {
                return MSG_CMD_ID.kFishServerQueryUserBasicFishInfo;
            }
        }

        public override void Handle(object sender, Packet packet)
        {
            Singleton<UIMaskController>.Instance.HideMask("kFishServerQueryUserBasicFishInfo");
            FishingBasicUserInfo msg = packet as FishingBasicUserInfo;
            // 筹码
            var money = msg.money;
            var nWechatRedPacket = msg.wechatRedPacket;
            var nSecondMoney = msg.secondMoney;

            // Item ID 1 gets money, item ID 2 gets secondMoney, and Constant.Item.RedPacket gets
            // the red packet value. Each call sets a count rather than adding to it, so the server
            // value replaces whatever the client held.
            GameEntry.GameData.PlayerData.SetItemCount(1, money);
            GameEntry.GameData.PlayerData.SetItemCount(2, nSecondMoney);
            GameEntry.GameData.PlayerData.SetItemCount(Constant.Item.RedPacket, nWechatRedPacket);

            Log.Debug("kFishServerQueryUserBasicFishInfo Response Money:{0} WechatMoney:{1} nSecondMoney:{2}", money, nWechatRedPacket, nSecondMoney);
        }
    }
}
