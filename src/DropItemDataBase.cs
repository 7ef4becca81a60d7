/*
 * Pooled data shared by drop entities: an item type and count, both reset to zero by Clear so a
 * reused instance starts empty.
 */
using System;
using GameFramework;
using UnityEngine;

namespace Galvaro
{
    [Serializable]
    public class DropItemDataBase : GameEntityData
    {
        public int ItemType { get; set; }
        public long ItemCount { get; private set; }

        public DropItemDataBase() : base(0, 0)
        {
        }

        public override void Clear()
        {
            base.Clear();
            ItemType = 0;
            ItemCount = 0;
        }
    }
}
