/*
 * Tracks which novice-guide steps a player has completed and runs the money battle's boss guide.
 * Completion is stored as bits: guide steps in NewGuideProgress, one bit per step, and the
 * new-player gift as bit value 2 in a special game data slot. Starting and stopping the boss guide
 * clears enemies and bullets, signals the UI and switches the money script manager into or out of
 * its guide mode. A reward event for step 5 with result 0 ends the boss fight. Every reward event
 * marks its step as done. InitWithPlayerData must be called before the step checks, since
 * CheckNoviceGuide reads the player data without a null check.
 */
using static Galvaro.GameEnumType;
using System;
using System.Collections.Generic;
using UnityGameFramework.Runtime;
using UnityEngine;
using GameFramework;
using GameFramework.Event;

namespace Galvaro
{
    //the manager should deal the novice guide follow like that:
    //first,check the palyer data whether need to finish the novice guide
    //second , send a event to lua
    //third ,lua execute novice guide
    //last,lua return must or skip
    //client  set the guide finish flag 
    public class NoviceGuideManager:Singleton<NoviceGuideManager>
    {
        //the player data ref
        private PlayerDataModel mPlayerData;
        /// <summary>
        /// Set while a delayed restore of auto-shoot is pending, then cleared by SetAutoShoot.
        /// </summary>
        private GameTimer mBossAutoShootTimer = null;
        /// <summary>
        /// The player's shooting status recorded when the boss guide stops, and restored later by
        /// SetAutoShoot.
        /// </summary>
        private bool mLastFireStatus;
        public void InitWithPlayerData(PlayerDataModel playerData)
        {
            // The player data reference is replaced on every call, even when the events are
            // already subscribed.
            mPlayerData = playerData;
            //only in the lobbylogic ,should check whether should start the novice guide
            if(!GameEntry.Event.Check(CSharpLuaDataChangeEventArgs.EventId,OnPlayerDataChange))
            {
                // Both handlers are subscribed together, so checking one guards against
                // subscribing both twice.
                GameEntry.Event.Subscribe(CSharpLuaDataChangeEventArgs.EventId, OnPlayerDataChange);
                //subscribe the novice guide end event
                GameEntry.Event.Subscribe(NoviceGuideRewardEventArgs.EventId, OnGetNoviceGuideReward);
            }
        }

        //only in the lobby logic ,should check whether novice guide should start
        //return true mean ,skip the novice guide.

        public bool IsDoNoviceGuide(NOVICE_GUIDE_STEPS noviceGuideStep)
        {
            // The gift is stored in a different place from the other steps, so it is routed to its
            // own check.
            if (noviceGuideStep == NOVICE_GUIDE_STEPS.NGS_NEW_PLAYER_GIFT)
            {
                return CheckGetNewPlayerGift();
            }
            return CheckNoviceGuide(noviceGuideStep);
        }

        /// <summary>
        /// Marks a step as done, storing it in the same place IsDoNoviceGuide reads from.
        /// </summary>
        public void SetDoNoviceGuide(NOVICE_GUIDE_STEPS noviceGuideStep)
        {
            if (noviceGuideStep == NOVICE_GUIDE_STEPS.NGS_NEW_PLAYER_GIFT )
            {
                SetDoGetNewPlayerGift();
            }
            else
            {
                SetDoNoviceGuideParam(noviceGuideStep);
            }
        }

        /// <summary>
        /// Only allowed while the money battle is current; otherwise it logs and changes nothing.
        /// </summary>
        public void StartBossNoviceGuide()
        {
            // The UI event and the manager switch below are skipped when the check fails.
            if(GameEntry.GameLogic.CurrentBattleLogic != GameEntry.GameLogic.BattleMoneyLogic)
            {
                Log.Error("StartBossnoviceGuide Error! the logic is invalid!");
                return;
            }
            // The screen is cleared before the guide so that no existing enemy or bullet is left
            // during the boss fight.
            GameEntry.GameLogic.BattleMoneyLogic.EnemyAircraftMgr.ClearAllAircraft();
            GameEntry.GameLogic.BattleMoneyLogic.EnemyBulletMgr.ClearAllBullet();

            //send the event to disable the ui ,do not drag the aircraft
            GameEntry.Event.Fire(this, ReferencePool.Acquire<LuaCSharpEventArgs>().Fill(LuaEventID.EVENT_UI_MONEYBATTLE_TRANSITION, "MoneyBattle Transition",0,0,0));
            ((GameEntry.GameLogic.BattleMoneyLogic.ScriptMgr as GameScriptMoneyManager)).StartBossNoviceGuide();
        }

        /// <summary>
        /// Timer callback: auto-shoot is turned back on only if the player had it on when the guide
        /// stopped. The timer is released in either case.
        /// </summary>
        private void SetAutoShoot()
        {
            // The timer is released in either case.
            if(mLastFireStatus)
            {
                GameEntry.GameLogic.BattleMoneyLogic.PlayerAircraftMgr.PlayerAircraft.SetShotAutoShoot(true,true);
            }
            // The timer is released here and the field cleared, so a later stop can start a new
            // timer.
            if (mBossAutoShootTimer != null)
            {
                GameEntry.Timer.UnspawnTimer(mBossAutoShootTimer.TimerID);
                mBossAutoShootTimer = null;
            }

        }

        /// <summary>
        /// Ends the boss guide. Auto-shoot is suspended for 5 seconds and then restored through
        /// SetAutoShoot. Spawning is handed back to the main tollgate.
        /// </summary>
        public void StopBossNoviceGuide()
        {
            if (GameEntry.GameLogic.CurrentBattleLogic != GameEntry.GameLogic.BattleMoneyLogic)
            {
                Log.Error("StartBossnoviceGuide Error! the logic is invalid!");
                return;
            }
            GameEntry.GameLogic.BattleMoneyLogic.EnemyAircraftMgr.ClearAllAircraft();
            GameEntry.GameLogic.BattleMoneyLogic.EnemyBulletMgr.ClearAllBullet();

            // The status must be read before the next line turns shooting off, or the restore
            // would always see it off.
            mLastFireStatus = GameEntry.GameLogic.BattleMoneyLogic.PlayerAircraftMgr.PlayerAircraft.GetCurrentShootStatus();
            // Turns auto-shoot off straight away; the delayed timer below turns it back on.
            GameEntry.GameLogic.BattleMoneyLogic.PlayerAircraftMgr.PlayerAircraft.SetShotAutoShoot(false,true);
            //prevent has not changed the bullet
            mBossAutoShootTimer = GameEntry.Timer.SpawnTimer(5f, SetAutoShoot, false);

            //send the event to become full ,drag the aircraft
            GameEntry.Event.Fire(this, ReferencePool.Acquire<LuaCSharpEventArgs>().Fill(LuaEventID.EVENT_UI_MONEYBATTLE_TRANSITION, "MoneyBattle Transition", 0, 0, 0));
            ((GameEntry.GameLogic.BattleMoneyLogic.ScriptMgr as GameScriptMoneyManager)).StopBossNoviceGuide();
        }

        /// <summary>
        /// Returns true when the gift is already taken, and also when no player data is set.
        /// </summary>
        private bool CheckGetNewPlayerGift()
        {
            if (mPlayerData != null)
            {
                var flag = mPlayerData.GetGameSpecialData((int)SPECIAL_GAME_INDEX.SPECIAL_GAME_NOVICE_GUIDE_STEP);
                // A negative stored value is treated as 0, so it counts as not taken.
                flag = flag < 0 ? 0 : flag;
                // Example: a stored value of 3 has bit value 2 set, so the gift is taken; a value
                // of 1 means it is not.
                if ((flag & 2L) != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // With no player data, the gift counts as taken.
                return true;
            }
        }

        /// <summary>
        /// Tests the bit for the step's numeric value.
        /// </summary>
        private bool CheckNoviceGuide(NOVICE_GUIDE_STEPS noticeGuideStep)
        {
            // Example: step 3 tests mask 8, so progress 9 means done and progress 4 means not
            // done.
            if((mPlayerData.NewGuideProgress & (1 << (int)noticeGuideStep)) ==0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Does nothing when no player data is set.
        /// </summary>
        private void SetDoGetNewPlayerGift()
        {
            if (mPlayerData != null)
            {
                var value = mPlayerData.GetGameSpecialData((int)SPECIAL_GAME_INDEX.SPECIAL_GAME_NOVICE_GUIDE_STEP);
                // Bits already set are kept; only bit value 2 is added.
                var finalValue = value | 2L;
                mPlayerData.SetGameSpecialData((int)SPECIAL_GAME_INDEX.SPECIAL_GAME_NOVICE_GUIDE_STEP, finalValue);
            }
        }

        /// <summary>
        /// Sets the step's bit and keeps the bits of every other step.
        /// </summary>
        private void SetDoNoviceGuideParam(NOVICE_GUIDE_STEPS noticeGuideStep)
        {
            int nIndex = (int)noticeGuideStep;
            // Example: progress 1 with step 3 becomes 9.
            mPlayerData.NewGuideProgress = mPlayerData.NewGuideProgress | (1 << nIndex);
        }

        /// <summary>
        /// The data type is read from the event, but nothing else is done with it.
        /// </summary>
        private void OnPlayerDataChange(object sender, GameEventArgs e)
        {
            GameDataType.DATA_TYPE datatype = (GameDataType.DATA_TYPE)(e as CSharpLuaDataChangeEventArgs).DataType;
        }

        /// <summary>
        /// Called when the singleton is released, and unsubscribes both handlers added by
        /// InitWithPlayerData.
        /// </summary>
        protected override void ReleaseImp()
        {
            //remove the event first
            GameEntry.Event.Unsubscribe(CSharpLuaDataChangeEventArgs.EventId, OnPlayerDataChange);
            GameEntry.Event.Unsubscribe(NoviceGuideRewardEventArgs.EventId, OnGetNoviceGuideReward);
        }
        /// <summary>
        /// Dispose releases nothing.
        /// </summary>
        public override void Dispose()
        {
        }

        /// <summary>
        /// Handles a reward event: a successful step 5 also ends the boss fight, and every event
        /// marks its step done.
        /// </summary>
        private void OnGetNoviceGuideReward(object sender, GameEventArgs e)
        {
            NoviceGuideRewardEventArgs noviceguideEvent = e as NoviceGuideRewardEventArgs;
            if (noviceguideEvent != null)
            {
                // Only result 0 at index 5 ends the boss fight; other indexes just mark their step
                // done below.
                if(noviceguideEvent.Result == 0 && noviceguideEvent.Index == 5)
                {
                    int nMoneyReward = 0;
                    EnemyAircraftMoneyManager enemyMustmgr = GameEntry.GameLogic.BattleMoneyLogic.EnemyAircraftMgr as EnemyAircraftMoneyManager;
                    for (int i = 0; i < noviceguideEvent.RewardType.Count; i++)
                    {
                        if(noviceguideEvent.RewardType[i] == (int)RESOURCE_ID.RESOURCE_ID_MONEY)
                        {
                            // RewardCount is read at the same position as RewardType. If several
                            // entries are money, the last one wins. For example, types [other,
                            // money] with counts [10, 500] give 500.
                            nMoneyReward = noviceguideEvent.RewardCount[i];
                            Log.Warning("nMoneyReward: " + nMoneyReward);
                        }
                    }
                    // If no money entry is present, the boss is exploded with a reward of 0.
                    enemyMustmgr.NoviceGuideBossExplosed(nMoneyReward);

                    //should send a kill boss messege:
                    GameEntry.Event.Fire(string.Empty, ReferencePool.Acquire<LuaCSharpEventArgs>().Fill(LuaEventID.EVENT_LOGIC_KILL_GUIDE_BOSS, string.Empty, 1016, 0, 0));
                    //set the battle mgr
                    StopBossNoviceGuide();
                }
                    
                // The step is marked done even when Result is not 0.
                SetDoNoviceGuide((NOVICE_GUIDE_STEPS)noviceguideEvent.Index);
            }
        }
    }

    /// <summary>
    /// Event raised when a novice-guide reward result arrives. It carries the result code, the step
    /// index and two parallel lists of reward types and counts.
    /// </summary>
    public sealed class NoviceGuideRewardEventArgs : GameEventArgs
    {
        /// <summary>
        /// Gets the numeric type of the event.
        /// </summary>
        public override int Id
        {
            get
            {
                return EventId;
            }
        }
        /// <summary>
        /// The id comes from the type's hash code, so every instance of this type shares it.
        /// </summary>
        public static readonly int EventId = typeof(NoviceGuideRewardEventArgs).GetHashCode();

        /// <summary>
        /// state o is ok
        /// </summary>
        public int Result { get; set; }

        /// <summary>
        /// the index that player has completed
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Paired by position with RewardCount; the two lists should be the same length.
        /// </summary>
        public List<int> RewardType { get; set; }

        public List<int> RewardCount { get; set; }


        public NoviceGuideRewardEventArgs()
        {
        }

        /// <summary>
        /// Takes an instance from the reference pool and stores the given list references; the
        /// lists are not copied.
        /// </summary>
        public static NoviceGuideRewardEventArgs Create(int nResult,int nIndex, List<int> lisRewardType,List<int> lisRewardCount)
        {
            NoviceGuideRewardEventArgs eventArgs = ReferencePool.Acquire<NoviceGuideRewardEventArgs>();
            eventArgs.Result = nResult;
            eventArgs.Index = nIndex;
            eventArgs.RewardType = lisRewardType;
            eventArgs.RewardCount = lisRewardCount;
            return eventArgs;
        }

        /// <summary>
        /// Runs when the instance goes back to the pool, dropping the list references so that they
        /// are not kept alive.
        /// </summary>
        public override void Clear()
        {
            Result = 0;
            Index = 0;
            RewardType = null;
            RewardCount = null;
        }
    }

}
