/*
 * Keeps the player's item counts in a dictionary keyed by item id, each entry holding a
 * PlayerItem. InitItems replaces the whole contents. The add and set methods create entries that
 * are missing, and reads of missing ids return 0.
 */
using System.Collections.Generic;

namespace Galvaro
{

    /// <summary>
    /// 玩家背包数据信息
    /// </summary>
    public class PlayerItem
    {
        public int ItemID { get; set; }
        public long ItemCount { get; set; }

        public PlayerItem(int nItemID, long nItemCount)
        {
            ItemID = nItemID;
            ItemCount = nItemCount;
        }
    }

    public class PlayerItemInfo
    {
        /// <summary>
        /// Clears first, so items from an earlier load do not remain. The caller's dictionary is
        /// copied entry by entry, so later changes to it do not affect this store.
        /// </summary>
        public void InitItems(Dictionary<int, long> dicItems)
        {
            mDictItem.Clear();
            foreach (KeyValuePair<int, long> item in dicItems)
            {
                mDictItem.Add(item.Key, new PlayerItem(item.Key, item.Value));
            }
        }

        /// <summary>
        /// Returns null when the id has no entry, and the public methods use that null to choose
        /// between updating and creating.
        /// </summary>
        private PlayerItem GetPlayerItem(int nItemID)
        {
            PlayerItem retItem = null;
            if (mDictItem.TryGetValue(nItemID, out retItem))
            {
                return retItem;
            }

            return null;
        }

        /// <summary>
        /// A missing item reads as 0, so it cannot be told apart from a stored count of zero.
        /// </summary>
        public long GetItemCount(int nItemID)
        {
            PlayerItem retItem = GetPlayerItem(nItemID);
            if (retItem != null)
            {
                return retItem.ItemCount;
            }
            return 0;
        }

        /// <summary>
        /// Counts can go below zero: adding -5 to a count of 3 stores -2, and adding to a missing
        /// id stores the amount as given.
        /// </summary>
        public void AddItemCount(int nItemID, long nAddCount)
        {
            PlayerItem retItem = GetPlayerItem(nItemID);
            if (retItem != null)
            {
                retItem.ItemCount += nAddCount;
            }
            else
            {
                mDictItem.Add(nItemID, new PlayerItem(nItemID, nAddCount));
            }

        }

        public void SetItemCount(int nItemID, long nItemCount)
        {
            PlayerItem retItem = GetPlayerItem(nItemID);
            if (retItem != null)
            {
                retItem.ItemCount = nItemCount;
            }
            else
            {
                mDictItem.Add(nItemID, new PlayerItem(nItemID, nItemCount));
            }
        }

        /// <summary>
        /// Filled by InitItems and by the add and set methods.
        /// </summary>
        private Dictionary<int, PlayerItem> mDictItem = new Dictionary<int, PlayerItem>();

    }
}
