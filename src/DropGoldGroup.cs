/*
 * Pooled tracker for one coin drop tied to an ItemDropTask. Create fills it, and the first
 * MainLogicUpdate spawns mGoldCount coin entities. Their serial IDs wait in mLisCreatingIDs until
 * each coin calls Register, which moves it to mLisDropGolds. Each DropGoldFinished removes one
 * coin; once both lists are empty, a sound plays, the task's DropEffectComplete is set and
 * CanRemove turns true. ForceClear removes live coins, hides pending ones and returns the group to
 * the pool.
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
    public class DropGoldGroup : IReference
    {
        private ItemDropTask mDropTask = null;
        private int mGoldCount = 0;
        private Vector2 mStartPos = Vector2.zero;
        public Vector3 mEndPos = Vector2.zero;
        private LinkedList<DropGoldLogic> mLisDropGolds = new LinkedList<DropGoldLogic>();
        /// <summary>
        /// IDs of coin entities requested but not yet registered. This list must also be empty
        /// before the drop counts as finished, so a coin still loading holds completion back.
        /// </summary>
        private List<int> mLisCreatingIDs = new List<int>();
        private bool mIsCreateGolds = false;
        private bool mIsCompletetask = false;
        private bool mIsDropFinished = false;

        public void Clear()
        {
            mDropTask = null;
            mGoldCount = 0;
            mIsCreateGolds = false;
            mIsCompletetask = false;
            mIsDropFinished = false;
            mLisDropGolds.Clear();

            ClearCreatingEntities();
        }

        public static DropGoldGroup Create(ItemDropTask task, int nCount, Vector2 startPos, Vector2 endPos)
        {
            DropGoldGroup group = ReferencePool.Acquire<DropGoldGroup>();
            group.mDropTask = task;
            group.mGoldCount = nCount;
            group.mStartPos = startPos;
            group.mEndPos = endPos;

            group.mIsCreateGolds = false;
            group.mIsCompletetask = false;
            group.mIsDropFinished = false;

            return group;
        }

        public void Register(DropGoldLogic goldLogic)
        {
            mLisDropGolds.AddLast(goldLogic);
            // Register takes the ID out of the pending list. An ID not found there is only logged,
            // and the coin still counts as live.
            if (!mLisCreatingIDs.Remove(goldLogic.Id))
            {
                Log.Error("can't find the id in CreateIDs:{0}", goldLogic.Id);
            }
        }

        public void Unregister(DropGoldLogic goldLogic)
        {
            if (!mLisDropGolds.Remove(goldLogic))
            {
                Log.Warning("remove dropgold error!!!");
            }
        }

        public void MainLogicUpdate(float fDelta)
        {
            // Spawning happens once per group, on the first update after Create; later updates do
            // nothing.
            if (!mIsCreateGolds)
            {
                mIsCreateGolds = true;
                CreateGoldEntitys();
            }
        }

        public void DropGoldFinished(DropGoldLogic dropLogic)
        {
            if (mLisDropGolds.Contains(dropLogic))
            {
                dropLogic.OnRemove();
                mLisDropGolds.Remove(dropLogic);
            }

            // Completion is checked on every call, even when dropLogic was not in the list.
            if (mLisDropGolds.Count == 0 && mLisCreatingIDs.Count == 0)
            {
                SoundExtension.PlaySound(GameEntry.Sound, 111);
                mIsDropFinished = true;
                mDropTask.DropEffectComplete = true;
            }
        }

        public bool CanRemove()
        {
            // True only after spawning has run, the completion path has set the finished flag, and
            // no live coins remain.
            return mIsDropFinished && mIsCreateGolds && mLisDropGolds.Count == 0;
        }

        private void ClearCreatingEntities()
        {
            foreach (var id in mLisCreatingIDs)
            {
                GameEntry.Entity.HideEntity(id);
            }
            mLisCreatingIDs.Clear();
        }

        private void CreateGoldEntitys()
        {
            for (int i = 0; i < mGoldCount; ++i)
            {
                int indexId = GameFramework.Utility.Random.GetRandom(0, 3);
                // The row is i modulo the table's row count, and the column is random in 0–2
                // because GetRandom excludes its upper bound. For example, with three rows, five
                // coins use rows 0,1,2,0,1; each offset is added to the start position.
                Vector2 offsetPos = Constant.Ani.mListCoinDropPosition[i % Constant.Ani.mListCoinDropPosition.Count][indexId];
                Vector2 newDropPos = new Vector2(offsetPos.x + mStartPos.x, offsetPos.y + mStartPos.y);
                DropGoldData dropData = DropGoldData.Create(EntityExtension.GenerateSerialId(GameEntry.Entity), this, newDropPos, mEndPos);
                mLisCreatingIDs.Add(dropData.Id);
                GameEntry.Entity.ShowDropGoldEntity(dropData);
            }
        }
        
        public void ForceClear()
        {
            foreach (var goldLogic in mLisDropGolds.ToList())
            {
                goldLogic.OnRemove();
            }
            mLisDropGolds.Clear();

            ClearCreatingEntities();
            // Release hands the group back to ReferencePool, which calls Clear, so the group must
            // not be used afterwards.
            ReferencePool.Release(this);
        }
    }
}
