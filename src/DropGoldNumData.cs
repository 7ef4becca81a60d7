/*
 * Pooled data for a floating gain label on the shared DropProp asset. Create fills in the display
 * text, jump type, start position and item type.
 */
using UnityEngine;
using GameFramework;
using GameFramework.Resource;
using DG.Tweening;
using UnityGameFramework.Runtime;
using UnityEngine.U2D;

namespace Galvaro
{
    /// <summary>
    /// 掉落金币数量子项
    /// </summary>
    [System.Serializable]
    public class DropGoldNumData : DropItemDataBase
    {
        public string ShowText { get; set; } = string.Empty;

        public GameEnumType.GOLD_NUM_JUMP_TYPE GoldNumJumpType { get; set; }

        public override void Clear()
        {
            base.Clear();
            StartPos = Vector2.zero;
        }

        public static DropGoldNumData Create(int nId, int nItemType, GameEnumType.GOLD_NUM_JUMP_TYPE jumpType,long nNum, Vector2 startPos)
        {
            DropGoldNumData reference = ReferencePool.Acquire<DropGoldNumData>();
            reference.Id = nId;
            // For ordinary items, zero gives an empty label and any other amount gives "+N", so 50
            // becomes "+50".
            if (nNum != 0)
            {
                reference.ShowText = string.Format("+{0}", nNum);
            }
            else
            {
                reference.ShowText = "";
            }
            reference.GoldNumJumpType = jumpType;
            reference.AssetPath = Constant.AssetPath.DropProp;
            reference.StartPos = startPos;
            reference.ItemType = nItemType;
            // Diamonds overwrite the text with the amount divided by 100, so 250 shows "+2.5" and
            // 0 shows "+0".
            if (nItemType == (int)GameEnumType.DROP_ITEM_TYPE.DI_DIAMOND)
            {
                reference.ShowText = string.Format("+{0}", (float)nNum / 100);
            }
            return reference;
        }

        /// <summary>
        /// 金币起始位置
        /// </summary>
        public Vector2 StartPos { get; set; } = Vector2.zero;


    }
}
