/*
 * Turns gold and item rewards into animated drops and credits them to the player when each drop
 * finishes. While running, DropGold and DropTargetItem each create an ItemDropTask, filed in
 * mDicDropTask by item type. They also create a drop group that MainLogicUpdate advances each
 * frame and returns to the ReferencePool once it reports CanRemove. A task's completion callback
 * adds the reward to the cached player data and spawns a floating-number entity, whose serial id
 * waits in mLisCreatingIDs until the entity's logic calls Register. InitDropItemsManager must run
 * before StartDropManager, since it fixes the camera offset, the end positions and the player data
 * cache; while stopped, rewards are credited at once with no animation.
 */
using GameConfig;
using GameFramework;
using GameFramework.Event;
using GameFramework.Task;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityGameFramework.Runtime;
using Log = UnityGameFramework.Runtime.Log;
namespace Galvaro
{
    // 掉落物管理
    public class DropItemsManager
    {
        // 管理器当前是否在工作
        // 不在工作状态时，直接获得金币钻石
        bool mIsManagerWorking = false;
        // 方便计算得到摄像机的偏移
        public Vector2 UICameraOffset { get; private set; }

        /// <summary>
        /// Cached by InitDropItemsManager; the task callbacks and the stopped branch of
        /// DropTargetItem read it, so they need Init to have run first.
        /// </summary>
        PlayerDataModel mPlayerData = null;
        // 缓存任务，为了让任务在取消掉落之后将管理器锁着的东西解锁
        Dictionary<int, LinkedList<ItemDropTask>> mDicDropTask = new Dictionary<int, LinkedList<ItemDropTask>>();
        // 掉落物组(金币)
        LinkedList<DropGoldGroup> mDropGoldGroups = new LinkedList<DropGoldGroup>();
        // 掉落物组（道具）
        LinkedList<DropItemGroup> mDropItemGroups = new LinkedList<DropItemGroup>();
        // 掉落物逻辑
        LinkedList<DropItemLogicBase> mDropItems = new LinkedList<DropItemLogicBase>();
        // 正在创建的实体ID
        List<int> mLisCreatingIDs = new List<int>();

        /// <summary>
        /// These three end positions and the fire level start stay zero until InitDropItemsManager
        /// computes them.
        /// </summary>
        Vector2 mEndGoldPos = Vector2.zero;         //金币结束位置（计划中的位置）
        Vector2 mGoldNumEndPos = Vector2.zero;     // 数字结束坐标
        Vector2 mEndItemPos = Vector2.zero;         //道具结束位置（计划中的位置）
        Vector2 mFireLevelGoldStartPos = Vector2.zero;  // 冲刺关卡的起始坐标 

        public void InitDropItemsManager()
        {
            float mainCamPosX = MonoSingleton<GameHierarchyCache>.Instance.MainCamera.transform.position.x;
            float mainCamPosY = MonoSingleton<GameHierarchyCache>.Instance.MainCamera.transform.position.y;

            float uiCamPosX = MonoSingleton<GameHierarchyCache>.Instance.UICamera.transform.position.x;
            float uiCamPosY = MonoSingleton<GameHierarchyCache>.Instance.UICamera.transform.position.y;
            // UI camera position minus main camera position; DropGold and DropTargetItem add it to
            // each caller's start position, and it is built into the end positions below.
            UICameraOffset = new Vector2(uiCamPosX - mainCamPosX, uiCamPosY - mainCamPosY);

            // x shrinks as ScreenAspectRatio grows: at a ratio of 0.5 the factor is 1, so x = 360
            // - 332 + offset.x = 28 + offset.x, while at 0.6 it is 360 - 398.4 = -38.4 + offset.x;
            // y is fixed at 30 plus offset.y.
            mEndGoldPos = new Vector2(360f - 332f * (Constant.App.ScreenAspectRatio/0.5f) + UICameraOffset.x, 30f + UICameraOffset.y);
            // The number and item end points are fixed shifts from the gold end point: with a gold
            // end of (28, 30) they land at (78, 50) and (358, 110).
            mGoldNumEndPos = new Vector2(mEndGoldPos.x+50f, mEndGoldPos.y+20f);
            mEndItemPos = new Vector2(mEndGoldPos.x+330f, mEndGoldPos.y+80f);
            // Used only by OnGoldDrop; unlike the others it gets no offset here, because DropGold
            // adds UICameraOffset to whatever start position it receives.
            mFireLevelGoldStartPos = new Vector2(250f, 1200f);
            // 缓存一个玩家数据
            mPlayerData = GameEntry.GameData.PlayerData;
        }

        public void StartDropManager()
        {
            // The flag is set before subscribing, so a gold drop event raised right after this
            // call already takes the animated path.
            mIsManagerWorking = true;
            AddListener();
        }

        void AddListener()
        {
            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_GOLDDROP, OnGoldDrop);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_LOGIN_LOGINSUCCESS, OnReconnectNet);
        }

        void RemoveListener()
        {
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_GOLDDROP, OnGoldDrop);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_LOGIN_LOGINSUCCESS, OnReconnectNet);
        }

        public void StopDropManger()
        {
            Log.Debug("stop DropManager");
            // Cleared before tasks are forced to complete: if their completion callbacks run
            // during this call, the reward is still credited but ShowGoldNum sees the flag false
            // and spawns no number entity.
            mIsManagerWorking = false;
            ForceCompleteAllTask();
            // Entities and groups are cleared after the tasks, and only then are the events
            // dropped.
            ClearListEntity();
            RemoveListener();
        }

        // 清理实体
        void ClearListEntity()
        {
            // Iterates a copy, so if OnRemove changes mDropItems (for example through Unregister)
            // the loop is unaffected; the list is cleared afterwards either way.
            foreach(DropItemLogicBase item in new LinkedList<DropItemLogicBase>(mDropItems))
            {
                item.OnRemove();
            }
            mDropItems.Clear();
            ClearCreatingEntities();
        }

        void ClearCreatingEntities()
        {
            foreach (int id in mLisCreatingIDs)
            {
                // Entities still being created have no logic registered yet, so they are hidden by
                // serial id instead of through OnRemove.
                GameEntry.Entity.HideEntity(id);
            }
            mLisCreatingIDs.Clear();

            // 掉落物组也一起清掉
            foreach(DropGoldGroup group in mDropGoldGroups)
            {
                group.ForceClear();
            }
            mDropGoldGroups.Clear();
            foreach(DropItemGroup group in mDropItemGroups)
            {
                group.ForceClear();
            }
            mDropItemGroups.Clear();
        }

        void ForceCompleteAllTask()
        {
            // Both the dictionary values and each task list are copied, because a task's
            // completion callback calls RemoveDropTask, which takes the task out of the list being
            // walked.
            foreach (LinkedList<ItemDropTask> tasklist in new List<LinkedList<ItemDropTask>>(mDicDropTask.Values))
            {
                foreach (ItemDropTask task in new LinkedList<ItemDropTask>(tasklist))
                {
                    task.ForceComplete();
                }
            }
        }

        // 重连网络
        void OnReconnectNet(object sender, GameEventArgs e)
        {
            // Cancelled tasks reach OnDropTaskCancel, which only removes them, so drops in flight
            // at reconnection are not credited here; their entities and groups are then cleared.
            foreach (LinkedList<ItemDropTask> tasklist in new List<LinkedList<ItemDropTask>>(mDicDropTask.Values))
            {
                foreach (ItemDropTask task in new LinkedList<ItemDropTask>(tasklist))
                {
                    task.ForceCancel();
                }
            }
            ClearListEntity();
        }

        public void ForceCompleteTaskByItemType(int itemType)
        {
            LinkedList<ItemDropTask> list;
            // An item type with no task list does nothing; otherwise each task is forced to
            // complete over a copy, and the list is then cleared of anything left in it.
            if (mDicDropTask.TryGetValue(itemType, out list))
            {
                foreach (ItemDropTask task in new LinkedList<ItemDropTask>(list))
                {
                    task.ForceComplete();
                }
                list.Clear();
            }
        }

        // 注册掉落物逻辑
        public void Register(DropItemLogicBase itemLogic)
        {
            mDropItems.AddLast(itemLogic);
            // Each registered logic is expected to come from this manager with its id in
            // mLisCreatingIDs; a missing id is only logged, and the logic is still added.
            if(!mLisCreatingIDs.Remove(itemLogic.Id))
            {
                Log.Error("can't find the id in CreateIDs:{0}", itemLogic.Id);
            }
        }

        // 取消注册掉落物逻辑
        public void Unregister(DropItemLogicBase itemLogic)
        {
            // Removing a logic that is not held only logs an error.
            if (!mDropItems.Remove(itemLogic))
            {
                Log.Error("remove DropItemLogicBase error!!!");
            }
        }

        // nCount: 金币数量 
        // nEntityNum: 生成金币的实体数量
        // startPos: 飘字的起始位置
        public void DropGold(long nCount, int nEntityNum, Vector2 startPos)
        {
            // When stopped, gold goes straight into the player's money with no task, group or
            // number entity; the log records the amount.
            if(!mIsManagerWorking)
            {
                // 当前管理器不处于工作状态
                GameEntry.GameData.PlayerData.Money += nCount;
                Log.Error("The dropitemsmanager is not working! add money {0}", nCount);
                return;
            }
            // Gold tasks are filed under item type 1 in mDicDropTask; nEntityNum only sets how
            // many entities the group spawns, not the amount credited.
            ItemDropTask task = CreateDropTask(1, nCount);
            // Adding the offset moves the caller's start into the same UI-camera space that
            // mEndGoldPos already uses.
            startPos += UICameraOffset;
            DropGoldGroup group = DropGoldGroup.Create(task, nEntityNum, startPos, mEndGoldPos);
            mDropGoldGroups.AddLast(group);
            // 没图标的金币飘字
            ShowGoldNum(nCount, (int)E_ItemType.Gold, GameEnumType.GOLD_NUM_JUMP_TYPE.GNJT_JUMP_PLAYERGROUND, startPos);
        }
        /// <summary>
        /// Spawns one floating-number entity, doing nothing while stopped; the fresh serial id
        /// stays in mLisCreatingIDs until the entity's logic calls Register, so
        /// ClearCreatingEntities can hide it if the manager stops first.
        /// </summary>
        void ShowGoldNum(long nNum, int nItemType, GameEnumType.GOLD_NUM_JUMP_TYPE goldJumpType, Vector2 startPos)
        {
            if(!mIsManagerWorking)
            {
                return;
            }
            DropGoldNumData numData = DropGoldNumData.Create(EntityExtension.GenerateSerialId(GameEntry.Entity), nItemType, goldJumpType, nNum, startPos);
            mLisCreatingIDs.Add(numData.Id);
            GameEntry.Entity.ShowGoldNumEntity(numData);
        }

        // nItemType: 道具类型
        // nItemCount: 道具数量
        // startPos: 飘字的起始位置
        public void DropTargetItem(int nItemType, int nItemCount, Vector2 startPos)
        {
            // When stopped, diamonds go to SecondMoney and any other type to the item counts at
            // once, with no floating number.
            if(!mIsManagerWorking)
            {
                // 不在工作状态不用任务，直接获得
                if(nItemType == (int)E_ItemType.Diamond)
                {
                    mPlayerData.SecondMoney += nItemCount;
                }
                else
                {
                    mPlayerData.AddItemCount(nItemType, nItemCount);
                }
                return;
            }
            ItemDropTask task = CreateDropTask(nItemType, nItemCount);
            startPos += UICameraOffset;
            // The end position passed is Vector2.zero, with UICameraOffset handed to the group as
            // a separate argument.
            DropItemGroup group = DropItemGroup.Create(task, nItemType, nItemCount, startPos, Vector2.zero, UICameraOffset);
            mDropItemGroups.AddLast(group);
        }

        // 逻辑更新
        public void MainLogicUpdate(float fDeltaTime)
        {
            // Each group list is walked by node so a finished group can be removed mid-walk: the
            // next node is taken before Remove, and the group goes back to the ReferencePool after
            // leaving the list. A group's update always runs before its CanRemove check in the
            // same frame.
            for (LinkedListNode<DropGoldGroup> node = mDropGoldGroups.First; node != null;)
            {
                node.Value.MainLogicUpdate(fDeltaTime);
                if (node.Value.CanRemove())
                {
                    // remove
                    LinkedListNode<DropGoldGroup> nextNode = node.Next;
                    mDropGoldGroups.Remove(node);
                    ReferencePool.Release(node.Value);
                    node = nextNode;
                }
                else
                {
                    node = node.Next;
                }
            }
            for (LinkedListNode<DropItemGroup> node = mDropItemGroups.First; node != null;)
            {
                node.Value.MainLogicUpdate(fDeltaTime);
                if (node.Value.CanRemove())
                {
                    // remove
                    LinkedListNode<DropItemGroup> nextNode = node.Next;
                    mDropItemGroups.Remove(node);
                    ReferencePool.Release(node.Value);
                    node = nextNode;
                }
                else
                {
                    node = node.Next;
                }
            }
        }

        //nItemType: 掉落
        //nItemCount: 物品数量
        ItemDropTask CreateDropTask(int nItemType, long nItemCount)
        {
            // All three end callbacks are set before the task is filed, so however the task ends,
            // RemoveDropTask takes it out of mDicDropTask; a type seen for the first time gets a
            // new list.
            ItemDropTask task = GameEntry.Task.GenerateTask<ItemDropTask>();
            task.ItemType = nItemType;
            task.ItemCount = nItemCount;
            task.SetCompleteAction(OnDropTaskComplete);
            task.SetCancelAction(OnDropTaskCancel);
            task.SetFailureAction(OnDropTaskFailure);
            LinkedList<ItemDropTask> taskList = null;
            if(mDicDropTask.TryGetValue(nItemType, out taskList))
            {
                taskList.AddLast(task);
            }
            else
            {
                taskList = new LinkedList<ItemDropTask>();
                taskList.AddLast(task);
                mDicDropTask.Add(nItemType, taskList);
            }
            return task;
        }


        /// <summary>
        /// The reward is credited only here: gold to Money, diamonds to SecondMoney, other types to
        /// the item counts. The shown amount is cast to int; gold shows at mGoldNumEndPos with the
        /// UI tips jump, items at mEndItemPos with an icon.
        /// </summary>
        void OnDropTaskComplete(ItemDropTask task, string strReason)
        {
            // 这里需要对管理器的数据进行操作
            // 当任务属于金币的时候,应该是在金币飘字的时候进行界面显示
            if(task.ItemType == (int)E_ItemType.Gold)
            {
                // 由掉落带来的增加
                mPlayerData.Money += task.ItemCount;
                ShowGoldNum((int)task.ItemCount, task.ItemType, 
                    GameEnumType.GOLD_NUM_JUMP_TYPE.GNJT_JUMP_UITIPS, mGoldNumEndPos);
            }
            else
            {
                // 由掉落带来的增加
                if (task.ItemType == (int)E_ItemType.Diamond)
                {
                    mPlayerData.SecondMoney += task.ItemCount;
                }
                else
                {
                    mPlayerData.AddItemCount(task.ItemType, task.ItemCount);
                }
                ShowGoldNum((int)task.ItemCount, task.ItemType,
                    GameEnumType.GOLD_NUM_JUMP_TYPE.GNJT_JUMP_WITH_ICON, mEndItemPos);
            }
            // Removal comes last, after the reward and number have been handled.
            RemoveDropTask(task);
        }

        void OnDropTaskFailure(ItemDropTask task, string strReason)
        {
            RemoveDropTask(task);
        }

        void OnDropTaskCancel(ItemDropTask task, string strReason)
        {
            RemoveDropTask(task);
        }

        /// <summary>
        /// A task whose type has no list only logs an error; a task absent from an existing list is
        /// ignored by LinkedList.Remove.
        /// </summary>
        void RemoveDropTask(ItemDropTask task)
        {
            LinkedList<ItemDropTask> list = null;
            if (mDicDropTask.TryGetValue(task.ItemType, out list))
            {
                list.Remove(task);
            }
            else
            {
                Log.Error("RemoveDropTask Error!");
            }
        }

        void OnGoldDrop(object sender, GameEventArgs e)
        {
            LuaCSharpEventArgs msgEvent = e as LuaCSharpEventArgs;
            // Param1 is the gold amount and Param2 the entity count; the event must carry
            // LuaCSharpEventArgs, as the cast result is used directly.
            DropGold(msgEvent.Param1, msgEvent.Param2, mFireLevelGoldStartPos);
        }
    }
}
