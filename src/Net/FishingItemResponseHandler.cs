/*
 * Rebuilds the cached item counts from the server's item notice, keeping only the item types
 * listed in the game config. Handle builds a set of allowed types from row 1 of the config table,
 * then clears the cache and adds each allowed item from the message.
 */
using GameFramework.Network;
using Galvaro.Net.PB;
using System.Collections.Generic;
using UnityGameFramework.Runtime;

namespace Galvaro.Net
{
    public class FishingItemResponseHandler : PacketHandlerBase
    {
        public override int Id
        {
            get
            {
                return MSG_CMD_ID.kFishItemInfoNotice;
            }
        }

        public override void Handle(object sender, Packet packet)
        {
            FishingItemInfoNotify msg = packet as FishingItemInfoNotify;

            //可以获取当前ID的道具在配置表中是哪个index 
            var _dtGameConfig = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTGameConfigTableReader>().GetInfoN(1);
            // When config row 1 is missing, the handler returns before the clear, so the cached
            // items stay exactly as they were.
            if (!_dtGameConfig.HasValue)
            {
                Log.Error("can't find the DTGameConfig!");
                return;
            }
            // The set makes each lookup in the loop below a hash check, and it removes repeated
            // config entries.
            HashSet<int> itemIDSet = new HashSet<int>();
            for (int i = 0; i < _dtGameConfig.Value.GlobalConfigParamBLength; ++i)
            {
                //把Item的类型增加
                itemIDSet.Add((int)_dtGameConfig.Value.GlobalConfigParamB(i));
            }
            //重新赋值，非增量
            GameEntry.GameData.ServerCacheData.ItemsData.Clear();
            // Items whose type is not in the config set are skipped without a log. For example,
            // with allowed types {101, 102} and message items 101 and 103, only 101 ends up in
            // ItemsData.
            for (int i = 0; i < msg.fishingItem.Count; i++)
            {
                if (itemIDSet.Contains(msg.fishingItem[i].itemType))
                {
                    Log.Debug("QueryUserFishItemResponse ItemType:{0} ItemCount:{1}", msg.fishingItem[i].itemType, msg.fishingItem[i].itemCount);
                    GameEntry.GameData.ServerCacheData.ItemsData.Add(msg.fishingItem[i].itemType, msg.fishingItem[i].itemCount);
                }
            }
        }
    }
}
