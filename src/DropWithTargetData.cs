/*
 * Pooled show data for a drop that flies to a target: start and offset positions, the owning
 * DropItemGroup, an index within that group and the target Transform. Create takes an instance
 * from the ReferencePool and fills each of these fields. DropWithTargetLogic reads them on show
 * and returns the instance to the pool on hide.
 */
using System;
using UnityEngine;
using GameFramework;

namespace Galvaro
{
    [Serializable]
    public class DropWithTargetData : DropItemDataBase
    {
        public Vector2 StartPos { get; set; } = Vector2.zero;
        public Vector2 OffsetPos { get; set; } = Vector2.zero;
        public DropItemGroup DropGroup { get; set; }
        public int Index { get; set; }
        public Transform Target { get; set; }
        
        public override void Clear()
        {
            base.Clear();
            StartPos = Vector2.zero;
        }


        /// <summary>
        /// The asset path is always the drop prop asset. nIndex delays the item's appearance in
        /// DropWithTargetLogic by 0.1s per step.
        /// </summary>
        public static DropWithTargetData Create(int nId, DropItemGroup itemGroup , int nItemType, Vector2 startPos,
            int nIndex, Transform target , Vector2 offsetPos)
        {
            DropWithTargetData dropDataWithTarget = ReferencePool.Acquire<DropWithTargetData>();
            dropDataWithTarget.Id = nId;
            dropDataWithTarget.AssetPath = Constant.AssetPath.DropProp;
            dropDataWithTarget.ItemType = nItemType;
            dropDataWithTarget.StartPos = startPos;
            dropDataWithTarget.Index = nIndex;
            dropDataWithTarget.DropGroup = itemGroup;
            dropDataWithTarget.Target = target;
            dropDataWithTarget.OffsetPos = offsetPos;
            return dropDataWithTarget;
        }
    }
}
