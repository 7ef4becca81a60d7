/*
 * Base manager for enemy aircraft: it listens for single-create, group-create and pause events,
 * tracks spawned aircraft logics and aircraft groups, and drives them each frame. A spawned
 * aircraft's entity id waits in mLisCreatingIDs until its logic calls Register. From then on,
 * MainLogicUpdate updates it, and CheckRemoveAircraft removes it once it reports IsCanRemove,
 * telling its group that a member died. CreateAircraft and BombAircraft have empty bodies here,
 * and subclasses override them. StartEnemyAircraftManager subscribes the events, and
 * ClearAllAircraft tears every list down at once.
 */
using GameFramework;
using System;
using System.Collections.Generic;
using UnityEngine;
using Log = UnityGameFramework.Runtime.Log;

namespace Galvaro
{
    //敌方单位管理器
    public class EnemyAircraftManager
    {
        #region 需要子类实现的方法
        public virtual void InitEnemyAircraftManager() { }
        #endregion

        protected LinkedList<EnemyAircraftLogic> mLisAircraftEntity = new LinkedList<EnemyAircraftLogic>();//战机实体
        protected LinkedList<EnemyAircraftLogic> mLisTempRemoveAircraft = new LinkedList<EnemyAircraftLogic>();//要移除的战机实体
        protected LinkedList<GameAircraftGroup> mLisAircraftGroup = new LinkedList<GameAircraftGroup>();

        

        // 暂停
        protected bool mPause = false;

        //已发出创建某对象的命令，但还没创建好
        protected LinkedList<int> mLisCreatingIDs = new LinkedList<int>();

        //子类可以重写的方法
        public virtual void StartEnemyAircraftManager()
        {
            // Starting clears any pause left by a stop or an earlier pause event.
            mPause = false;
            AddEvents();
        }

        public virtual void StopEnemyAircraftManager()
        {
            // Stopping sets the pause flag, so a later MainLogicUpdate only runs removal checks.
            mPause = true;
            RemoveEvents();
        }

        protected virtual void AddEvents()
        {
            GameEntry.Event.Subscribe(CreateTrackFishEventArgs.EventId, OnCreateFish);
            GameEntry.Event.Subscribe(CreateFishGroupEventArgs.EventId, OnCreateFishGroup);
            GameEntry.Event.Subscribe(PauseLogicEventArgs.EventId, OnPauseGame);
        }

        protected virtual void RemoveEvents()
        {
            GameEntry.Event.Unsubscribe(CreateTrackFishEventArgs.EventId, OnCreateFish);
            GameEntry.Event.Unsubscribe(CreateFishGroupEventArgs.EventId, OnCreateFishGroup);
            GameEntry.Event.Unsubscribe(PauseLogicEventArgs.EventId, OnPauseGame);
        }

        void OnPauseGame(object sender, GameFramework.Event.GameEventArgs e)
        {
            var eventArgs = e as PauseLogicEventArgs;
            if (eventArgs != null)
            {
                // Only PauseLogicEventArgs change the flag; other args are ignored.
                mPause = eventArgs.PauseGame;
            }
        }

        void OnCreateFish(object sender, GameFramework.Event.GameEventArgs e)
        {
            CreateTrackFishEventArgs eventArgs = e as CreateTrackFishEventArgs;
            if (eventArgs != null)
            {
                // Only forwards; CreateAircraft has an empty body in this class, so nothing spawns
                // unless a subclass overrides it.
                CreateAircraft(eventArgs.FishType, eventArgs.FishMainID, eventArgs.FishSubID,
                    eventArgs.TrackID, eventArgs.UpdateFrames, eventArgs.Offset, eventArgs.NoviceGuideType);
            }
            else
            {
                Log.Error("OnCreate error! invalid eventargs!");
            }
        }

        void OnCreateFishGroup(object sender, GameFramework.Event.GameEventArgs e)
        {
            CreateFishGroupEventArgs eventArgs = e as CreateFishGroupEventArgs;
            if (eventArgs != null)
            {
                CreateAircraftGroup(eventArgs.FishType, eventArgs.FishMainID, eventArgs.TrackID,
                                    eventArgs.ScriptID, eventArgs.UpdateFrames, eventArgs.GroupFlag);
            }
            else
            {
                Log.Error("OnCreateFishGroup error! invalid eventargs!");
            }
        }

        public void Register(EnemyAircraftLogic aircraft)
        {
            mLisAircraftEntity.AddLast(aircraft);
            // An aircraft is expected to come from a pending create request; a missing id is only
            // logged and the aircraft is still tracked.
            if(!mLisCreatingIDs.Remove(aircraft.Id))
            {
                Log.Error("can't find the id in CreateIDs:{0}", aircraft.Id);
            }
        }

        public void Unregister(EnemyAircraftLogic aircraft)
        {
            if (!mLisAircraftEntity.Remove(aircraft))
            {
                Log.Error("remove aircraft error!!!");
            }
        }

        public EnemyAircraftLogic GetEnemyAircraft(int nMainID, int nSubID)
        {
            // Linear search returning the first aircraft whose MainID and SubID both match, or
            // null when none does.
            foreach (EnemyAircraftLogic value in mLisAircraftEntity)
            {
                if (value.AircraftData.MainID == nMainID && value.AircraftData.SubID == nSubID)
                    return value;
            }
            return null;
        }

        protected virtual void CreateAircraft(int nType, int nMainID, int nSubID,
            int nTrackID, int nUpdateFrames, Vector2 vOffset, GameEnumType.TOLLGATE_NOVICE_GUIDE_TYPE nNoviceGuide)
        {
        }

        protected virtual void CreateAircraftGroup(int nFishType, int nMainID, int nTrackID,
            int nScriptID, int nNeedUpdateFrames, int nGroupFlag)
        {
            // Groups come from the ReferencePool and go back to it when they can be removed or on
            // ClearAllAircraft.
            GameAircraftGroup group = ReferencePool.Acquire<GameAircraftGroup>();
            group.ResetFishGroupInfo(nFishType, nMainID, nScriptID, nTrackID, nNeedUpdateFrames, nGroupFlag);
            mLisAircraftGroup.AddLast(group);
        }

        #region 帧刷新
        public virtual void MainLogicUpdate(float fDeltaTime)
        {
            // Removals run before the pause check, so finished aircraft are still removed while
            // paused, but nothing is updated.
            CheckRemoveAircraft();
            if (mPause) { return; }
            // Groups are updated before aircraft each frame.
            foreach (GameAircraftGroup group in mLisAircraftGroup)
            {
                group.MainLogicUpdate(fDeltaTime);
            }
            foreach (EnemyAircraftLogic aircraft in mLisAircraftEntity)
            {
                aircraft.MainLogicUpdate(fDeltaTime);
            }
        }
        #endregion

        #region 移除
        void CheckRemoveAircraft()
        {
            foreach (EnemyAircraftLogic aircraft in mLisAircraftEntity)
            {
                // A SubID above 0 marks an aircraft that belongs to a group; the group is told of
                // the death before the aircraft is removed.
                if (aircraft.IsCanRemove())
                {
                    // 如果是鱼组的一员
                    if (aircraft.AircraftData.SubID > 0)
                    {
                        CheckRemoveAircraftGroup(aircraft.AircraftData.MainID, aircraft.AircraftData.SubID);
                    }
                    mLisTempRemoveAircraft.AddLast(aircraft);
                }
            }
            //需要从管理器移除的对象先存储起来然后再统一删除，销毁
            foreach (EnemyAircraftLogic aircraft in mLisTempRemoveAircraft)
            {
                aircraft.OnRemove();
            }
            mLisTempRemoveAircraft.Clear();
        }

        void CheckRemoveAircraftGroup(int nMainID, int nSubID)
        {
            LinkedListNode<GameAircraftGroup> node = mLisAircraftGroup.First;
            // The loop stops before the last node: a match earlier returns, otherwise node ends on
            // the last node, which is checked below. Only the first group with a matching MainID
            // hears of the death. On an empty list First and Last are both null, the loop is
            // skipped and the null check below ends the call.
            for (LinkedListNode<GameAircraftGroup> lastNode = mLisAircraftGroup.Last; node != lastNode; node = node.Next)
            {
                if(node.Value.MainID == nMainID)
                {
                    node.Value.GroupFishDead(nSubID);
                    if(node.Value.IsCanremove())
                    {
                        ReferencePool.Release(node.Value);
                        mLisAircraftGroup.Remove(node);
                        return;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            if(node != null && node.Value.MainID == nMainID)
            {
                node.Value.GroupFishDead(nSubID);
                if(node.Value.IsCanremove())
                {
                    ReferencePool.Release(node.Value);
                    mLisAircraftGroup.Remove(node);
                }
            }
        }

        // 清除所有飞机
        public virtual void ClearAllAircraft()
        {
            //需要从管理器移除的对象先存储起来然后再统一删除，销毁
            foreach (EnemyAircraftLogic aircraft in mLisAircraftEntity)
            {
                mLisTempRemoveAircraft.AddLast(aircraft);
            }
            // OnRemove runs over the collected copy; mLisAircraftEntity is cleared afterwards
            // whatever OnRemove did.
            foreach (EnemyAircraftLogic aircraft in mLisTempRemoveAircraft)
            {
                aircraft.OnRemove();
            }
            mLisAircraftEntity.Clear();
            mLisTempRemoveAircraft.Clear();
            foreach (int id in mLisCreatingIDs)
            {
                // Pending aircraft have no logic yet, so they are hidden by entity id.
                GameEntry.Entity.HideEntity(id);
            }
            mLisCreatingIDs.Clear();

            foreach (GameAircraftGroup group in mLisAircraftGroup)
            {
                // Each group's info is cleared before it returns to the pool.
                group.ClearFishGroupInfo();
                ReferencePool.Release(group);
            }
            mLisAircraftGroup.Clear();
        }

        // nClearNum: 炸最多多少个
        // includeAircraft: 包含的实体
        // rewardGold: 金币奖励
        // shockLevel: 震动等级
        public virtual void BombAircraft(int nClearNum, uint[] includeAircraft, int rewardGold, int shockLevel)
        {
        }

        #endregion
    }
}
