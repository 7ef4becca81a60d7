/*
 * Pooled tracker for one item drop with the same lifecycle as the coin group. It follows the same
 * steps: Create, one spawn on the first MainLogicUpdate, and IDs pending until Register. Each
 * DropItemFinished removes an item until both lists are empty, then the sound plays, the task flag
 * is set and CanRemove turns true. Unlike the coin group, each item entity gets the item type, its
 * index, OffsetPos and the player aircraft's transform as a target. One item type is granted at
 * once without any entities.
 */
using UnityGameFramework.Runtime;
using GameFramework.Event;
using GameFramework.Sound;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using GameFramework;

namespace Galvaro
{
    public class DropItemGroup : IReference
    {
        private ItemDropTask mDropTask = null;
        private int mItemType = 0;
        private int mItemCount = 0;
        private Vector2 mStartPos = Vector2.zero;
        public Vector3 mEndPos = Vector2.zero;
        /// <summary>
        /// The offset is set at Create, handed to every spawned entity, and is readable from
        /// outside.
        /// </summary>
        public Vector2 OffsetPos { get; private set; } = Vector2.zero;
        private LinkedList<DropItemLogicBase> mLisDropItems = new LinkedList<DropItemLogicBase>();
        private List<int> mLisCreatingIDs = new List<int>();
        private bool mIsCreateItems = false;
        private bool mIsCompletetask = false;
        private bool mIsDropFinished = false;

        public void Clear()
        {
            mDropTask = null;
            mItemCount = 0;
            mIsCreateItems = false;
            mIsCompletetask = false;
            mIsDropFinished = false;
            mLisDropItems.Clear();

            ClearCreatingEntities();
        }

        public static DropItemGroup Create(ItemDropTask task, int nItemType, int nCount, Vector2 startPos, Vector2 endPos, Vector2 offsetPos)
        {
            DropItemGroup group = ReferencePool.Acquire<DropItemGroup>();
            group.mDropTask = task;
            group.mItemType = nItemType;
            group.mItemCount = nCount;
            group.mStartPos = startPos;
            group.mEndPos = endPos;

            group.mIsCreateItems = false;
            group.mIsCompletetask = false;
            group.mIsDropFinished = false;
            group.OffsetPos = offsetPos;

            return group;
        }

        public void Register(DropItemLogicBase goldLogic)
        {
            mLisDropItems.AddLast(goldLogic);
            // An ID missing from the pending list is only logged; the item still becomes live.
            if (!mLisCreatingIDs.Remove(goldLogic.Id))
            {
                Log.Error("can't find the id in CreateIDs:{0}", goldLogic.Id);
            }
        }

        public void Unregister(DropItemLogicBase goldLogic)
        {
            if (!mLisDropItems.Remove(goldLogic))
            {
                Log.Error("remove dropgold error!!!");
            }
        }

        public void MainLogicUpdate(float fDelta)
        {
            if (!mIsCreateItems)
            {
                mIsCreateItems = true;
                CreateTargetItems();
            }
        }

        public void DropItemFinished(DropItemLogicBase dropLogic)
        {
            if (mLisDropItems.Contains(dropLogic))
            {
                dropLogic.OnRemove();
                mLisDropItems.Remove(dropLogic);
            }

            // Checked on every call. While any IDs are still pending, the drop is not complete
            // even if no live items remain.
            if (mLisDropItems.Count == 0 && mLisCreatingIDs.Count == 0)
            {
                SoundExtension.PlaySound(GameEntry.Sound, 113);
                mIsDropFinished = true;
                mDropTask.DropEffectComplete = true;
            }
        }

        public bool CanRemove()
        {
            return mIsDropFinished && mIsCreateItems && mLisDropItems.Count == 0;
        }

        private void ClearCreatingEntities()
        {
            foreach (var id in mLisCreatingIDs)
            {
                GameEntry.Entity.HideEntity(id);
            }
            mLisCreatingIDs.Clear();
        }

        private void CreateTargetItems()
        {
            Transform targetTransform = null;
            // The target transform stays null when there is no player aircraft, and the entities
            // are then created with a null target.
            if (GameEntry.GameLogic.CurrentBattleLogic.PlayerAircraftMgr.PlayerAircraft != null)
            {
                targetTransform = GameEntry.GameLogic.CurrentBattleLogic.PlayerAircraftMgr.PlayerAircraft.CachedTransform;
            }
            
            // Type 7 is added straight away with a form and spawns nothing, so the drop is
            // finished here and its task cancelled, as completing it would add the items again.
            if (mItemType == Constant.Item.RedPacket)   //大炮皮肤不显示道具下落
            {
                UIExtension.OpenUIForm(GameEntry.UI, (int)Constant.UIFormID.UIObtainForm, new object[] { mItemCount });
                GameEntry.GameData.PlayerData.AddItemCount(mItemType,mItemCount);
                // No entity is created on this path, so CanRemove is true at once because
                // MainLogicUpdate already set mIsCreateItems. DropItemFinished never runs, so the
                // drop sound does not play.
                mIsDropFinished = true;
                mDropTask.ForceCancel();
                return;
            }
                
            for (int i = 0; i < mItemCount; ++i)
            {
                // Each entity receives its loop index i together with the shared start position
                // and OffsetPos.
                DropWithTargetData entityData = DropWithTargetData.Create(EntityExtension.GenerateSerialId(GameEntry.Entity), this, mItemType, mStartPos, i, targetTransform,OffsetPos);
                mLisCreatingIDs.Add(entityData.Id);
                GameEntry.Entity.ShowDropTargetItemEntity (entityData);
            }
        }

        /// <summary>
        /// 强制清理
        /// </summary>
        public void ForceClear()
        {
            foreach (var dropLogic in mLisDropItems.ToList())
            {
                dropLogic.OnRemove();
            }
            mLisDropItems.Clear();

            ClearCreatingEntities();
            // Release hands the group back to ReferencePool, which calls Clear, so the group must
            // not be used afterwards.
            ReferencePool.Release(this);
        }
    }
}
