/*
 * Turns the server's battle replies into local state changes on the battle logic given to
 * InitBattleServerHandler, which has to run first because every handler reads mBattleLogic. A
 * player shot moves through three replies: a fire ack marks the money bullet as fired, a failure
 * refunds its cost, and a net reply lists the dead enemies. Each dead enemy goes to
 * ProcessSingleAircraftDead, which shows reward forms, drops coins and items, and plays effects. A
 * stage-change notice pauses shooting and sets a flag that the next reply with any other status
 * reads to resume it. ProcessSynTollgateFrames compares local and server script frames to kick
 * out, jump ahead or spread a time correction.
 */
using System.Collections.Generic;
using System.IO;
using static Galvaro.GameEnumType;
using GameFramework;
using GameConfig;
using Galvaro.Net;
using Galvaro.Net.PB;
using ProcedureOwner = GameFramework.Procedure.IProcedureManager;
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class BattleServerHandler
    {
        /// <summary>
        /// Battle logic whose aircraft, bullet and script managers every handler reads; it is null
        /// until InitBattleServerHandler runs.
        /// </summary>
        private BattleGameLogic mBattleLogic;
        private PlayerDataModel mPlayerDataModel;
        /// <summary>
        /// Set when a stage-change notice cleared the field and stopped auto-shooting. The next
        /// ProcessChangeTollgateResponse with any other status turns auto-shooting back on, stops
        /// the kick-out count and clears the flag. It stays false when the notice arrives during
        /// the boss guide fight, so shooting in that fight is left alone.
        /// </summary>
        private bool bisChangeTollgateBeforeBossGuide = false;

        public void InitBattleServerHandler(BattleGameLogic battleLogic)
        {
            mBattleLogic = battleLogic;
            mPlayerDataModel = GameEntry.GameData.PlayerData;
        }

        /// <summary>
        /// Result 0 means the server accepted the gun index. The index is stored before the
        /// aircraft is checked, so it is kept even with no aircraft, but then the success event
        /// does not fire.
        /// </summary>
        public void ProcessChangeBetResponse(int nResult, int nGunIndex)
        {
            if (nResult == 0)
            {
                GameEntry.GameData.PlayerData.GunIndex = (uint)nGunIndex;

                if (mBattleLogic.PlayerAircraftMgr.PlayerAircraft != null)
                {
                    mBattleLogic.PlayerAircraftMgr.PlayerAircraft.SetShotAutoShoot(true,true);
                    GameEntry.Event.Fire(this, ChangeBetSuccessEventArgs.Create(nGunIndex));
                }
                else
                {
                    Log.Error("PlayerAircraft is invalid!");
                }
            }
            else
            {
                // Any non-zero result shows the localized failure tip and leaves the stored gun
                // index unchanged.
                UIExtension.ShowUITips(GameEntry.UI, GameEntry.Localization.GetString("UIBtMoneyForm.ChangeBetFail"));
                Log.Error("change gun index fail! Result:{0}",nResult);
            }
        }

        /// <summary>
        /// Looks up the bullet by ID and narrows it to the money variant. It logs and returns null
        /// both when the ID is unknown and when the bullet is of another kind, so callers need only
        /// one check.
        /// </summary>
        private PlayerBulletMoneyLogic GetMainPlayerBullet(int nBulletID)
        {
            var bulletLogic = mBattleLogic.PlayerBulletMgr.GetMainPlayerBullet(nBulletID);
            if (bulletLogic == null)
            {
                Log.Error("GetMainPlayerBullet error! can't find the nBulletID:{0}", nBulletID);
                return null;
            }

            var mBullet = bulletLogic as PlayerBulletMoneyLogic;
            if (mBullet == null)
            {
                Log.Error("GetMainPlayerBullet error! invalid nBulletID:{0}", nBulletID);
                return null;
            }

            return mBullet;
        }

        /// <summary>
        /// The server accepted the shot, so only the bullet's net status moves to fire-success.
        /// </summary>
        public void ProcessRoleNodeShotResponse(int nBulletID, int nBetValue)
        {
            var bulletLogic = GetMainPlayerBullet(nBulletID);
            if (bulletLogic)
            {
                bulletLogic.ShotNetStatus = SHOT_NET_STATUS.SNS_FIRE_SUCCESS;
            }
            else
            {
                Log.Error("ProcessRoleNodeShotResponse can't find the thot nBulletID:{0}", nBulletID);
            }
        }

        /// <summary>
        /// The server rejected the shot: the bullet is marked failed and its money value is
        /// returned to the player.
        /// </summary>
        public void ProcessRoleNodeShotFailedResponse(int nBulletID, int nFailedType)
        {
            Log.Error("ProcessRoleNodeShotFaieldResponse! ShotID:{0} FailedType:{1}", nBulletID, nFailedType);
            var bulletLogic = GetMainPlayerBullet(nBulletID);
            if (bulletLogic)
            {
                bulletLogic.ShotNetStatus = SHOT_NET_STATUS.SNS_FIRE_FAILED;
                // For example, a bullet worth 50 on a balance of 1000 brings the balance back to
                // 1050.
                GameEntry.GameData.PlayerData.Money += bulletLogic.BulletDataInfo.Money;

                // Failure type 2 also makes the money aircraft manager recompute the room's
                // highest allowed gun index. Other manager kinds skip this step.
                if (nFailedType == 2)
                {
                    var moneyMainPlayerAircraftMgr = mBattleLogic.PlayerAircraftMgr as PlayerAircraftMoneyManager;
                    if (moneyMainPlayerAircraftMgr != null)
                    {
                        moneyMainPlayerAircraftMgr.ChangeRoomLegalMaxGunIndex();
                    }
                }
            }
            else
            {
                Log.Error("ProcessRoleNodeShotFailedResponse can't find the shot nBulletID:{0}", nBulletID);
            }
        }

        /// <summary>
        /// Applies the server's hit result for one bullet and processes every enemy it killed.
        /// </summary>
        public void ProcessRoleNodeShotNetResponse(int nSeatID, int nBulletID, List<FishingShotDeadFishInfo> lisDeadFishInfo)
        {
            var bulletLogic = GetMainPlayerBullet(nBulletID);
            if ( bulletLogic )
            {
                // The status is expected to be explode-unreceived here. A mismatch is only logged,
                // and the status is still set to received.
                if (bulletLogic.ShotNetStatus != SHOT_NET_STATUS.SNS_EXPLOSE_UNRECEIVE)
                {
                    Log.Error("invalid shotnetstatus! should be SNS_EXPLOSE_UNRECEIVE but:{0}",bulletLogic.ShotNetStatus);
                }
                bulletLogic.ShotNetStatus = SHOT_NET_STATUS.SNS_EXPLOSE_RECEIVE;
                if (lisDeadFishInfo != null)
                {
                    // For each dead enemy, a Lua kill event carrying its type fires first. Its
                    // rewards and drops are then processed with the bet value stored on the
                    // bullet, not a value from this reply. A null list skips this.
                    foreach (var aircraftInfo in lisDeadFishInfo)
                    {
                        GameEntry.Event.Fire("", ReferencePool.Acquire<LuaCSharpEventArgs>().Fill(LuaEventID.EVENT_LOGIC_KILL_ENEMY,"",(int)aircraftInfo.fishType));
                        ProcessSingleAircraftDead(aircraftInfo,bulletLogic.BulletDataInfo.BetValue);
                    }
                }
            }
            else
            {
                Log.Error("ProcessRoleNodeShotNetResponse can't find the bullet!!!! BulletID:{0}",nBulletID);
            }
        }

        /// <summary>
        /// Handles one killed enemy. Optional special info, decoded by special type, can replace
        /// the enemy IDs, open the prize form and switch off the normal coin and item drops. The
        /// matching live enemy then explodes and drops rewards; if it is gone, only a table-based
        /// coin drop at the world origin happens.
        /// </summary>
        public void ProcessSingleAircraftDead (FishingShotDeadFishInfo aircraftInfo, int nBetValue)
        {
            var mainID = aircraftInfo.fishMainID;
            var subID = aircraftInfo.fishSubID;
            var aircraftType = aircraftInfo.fishType;
            var specialType = aircraftInfo.specialType;
            // Both drops stay on unless a special branch below switches them off. A special type
            // that matches no branch keeps them on and leaves the special info bytes unread.
            var bDropGold = true;
            var bDropItem = true;
            if (aircraftInfo.specialInfo != null)
            {
                long rewardGold = 0;
                long rewardValue = 0;
                int multiple = 0;
                var rewardItemList = new List<FishingItemPair>();
                using (var ms = new MemoryStream(aircraftInfo.specialInfo))
                {
                    // IDs from the decoded message replace the outer ones. Master flag 1 sums the
                    // reward, opens the prize form and turns the drops off. Any other flag logs
                    // and returns before any explosion or drop.
                    if (specialType == (int)Net_MessageID.E_GESTURES_NEZHA)
                    {
                        var specialInfo = ProtoBuf.Serializer.Deserialize<FishingDeadNeZhaInfo>(ms);
                        mainID = specialInfo.fishMainID;
                        subID = specialInfo.fishSubID;
                        uint masterFlag = specialInfo.masterFlag;
                        rewardGold = specialInfo.rewardGold;
                        rewardValue = specialInfo.rewardPoolValue;
                        multiple = specialInfo.nRewardMultiple;
                        if (masterFlag == 1)
                        {
                            bDropGold = false;
                            bDropItem = false;
                            rewardGold = GetDeadFishRewardMoneyAndItem(aircraftInfo, rewardGold, rewardItemList);
                            UIExtension.OpenUIForm(GameEntry.UI, (int)Constant.UIFormID.UIMoneyBattleWinPrizeForm, new object[] { aircraftType, multiple, rewardGold, rewardValue, rewardItemList });
                        }
                        else if (masterFlag == 0)
                        {
                            Log.Error("mastFlag in wechat must be 1!");
                            return;
                        }
                        else
                        {
                            Log.Error("shot nezha response error master :", masterFlag);
                            return;
                        }
                    }
                    else if (specialType == (int)Net_MessageID.E_GESTURES_MERMAID)
                    {
                        var specialInfo = ProtoBuf.Serializer.Deserialize<FishingDeadMermaidInfo>(ms);
                        mainID = specialInfo.fishMainID;
                        subID = specialInfo.fishSubID;
                        int eDeadType = specialInfo.deadType;
                        rewardGold = specialInfo.rewardGold;
                        rewardValue = specialInfo.rewardPoolValue;
                        multiple = specialInfo.nRewardMultiple;
                        if (eDeadType == 2)
                        {
                            bDropGold = false;
                            bDropItem = false;
                            rewardGold = GetDeadFishRewardMoneyAndItem(aircraftInfo, rewardGold, rewardItemList);
                            UIExtension.OpenUIForm(GameEntry.UI, (int)Constant.UIFormID.UIMoneyBattleWinPrizeForm, new object[] { aircraftType, multiple, rewardGold, rewardValue, rewardItemList });
                        }
                        else if (eDeadType != 1)
                        {
                            return;
                        }
                    }
                    else if (specialType == (int)Net_MessageID.E_GESTURES_PIRATEBOSS_TYPE2)
                    {
                        var specialInfo = ProtoBuf.Serializer.Deserialize<FishingDeadBossType2Info>(ms);
                        rewardGold = specialInfo.nRwardMoney;
                        multiple = specialInfo.nRewardMultiple;
                        rewardGold = GetDeadFishRewardMoneyAndItem(aircraftInfo, rewardGold, rewardItemList);
                        bDropGold = false;
                        bDropItem = false;
                        UIExtension.OpenUIForm(GameEntry.UI, (int)Constant.UIFormID.UIMoneyBattleWinPrizeForm, new object[] { aircraftType, multiple, rewardGold, rewardValue, rewardItemList });
                    }
                }
            }

            // dropItemValue collects the counts of gold-type reward items, which join the coin
            // drop only when items are allowed.
            long dropGoldValue = 0;
            long dropItemValue = 0;
            var enemyAircraftLogic = mBattleLogic.EnemyAircraftMgr.GetEnemyAircraft( (int)mainID, (int)subID);
            // With no live enemy, gold is the table's Gold times the bet, dropped as one coin at
            // the world origin. For example, Gold 3 and bet 10 drops 30. This path reads neither
            // bDropGold nor bDropItem, and shows no effect.
            if (enemyAircraftLogic == null)
            {
                Log.Error("ProcessSingleAircraftDead can't find the fish FishType:{0} MianID:{1} SubID:{2}", aircraftType,mainID, subID);

                var enemyData = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTEnemyAircraftDataTableReader>().GetInfoN(aircraftType);
                if (enemyData != null)
                {
                    dropGoldValue = enemyData.Value.Gold * nBetValue;
                    //掉落金币
                    GameEntry.GameLogic.BattleMoneyLogic.DropManager.DropGold(dropGoldValue, 1, Vector3.zero);
                }
            }
            else
            {
                enemyAircraftLogic.OnExplosed();
                //掉落道具
                if (bDropItem  && aircraftInfo.rewardItems != null)
                {
                    foreach (var itemInfo in aircraftInfo.rewardItems)
                    {
                        if (itemInfo.itemType != 1)
                        {
                            GameEntry.GameLogic.BattleMoneyLogic.DropManager.DropTargetItem(itemInfo.itemType, (int)itemInfo.itemCount, enemyAircraftLogic.transform.position);
                        }
                        else
                        {
                            dropItemValue += (int)itemInfo.itemCount;
                        }
                    }
                }
                //掉落金币
                if (bDropGold)
                {
                    // For example, Gold 3, bet 10 and type-1 item counts totalling 50 give 3*10+50
                    // = 80, spread over the enemy's DropGoldCount coins.
                    dropGoldValue = enemyAircraftLogic.AircraftData.Gold * nBetValue + dropItemValue;
                    GameEntry.GameLogic.BattleMoneyLogic.DropManager.DropGold(dropGoldValue, enemyAircraftLogic.AircraftData.DropGoldCount, enemyAircraftLogic.transform.position);
                }
                //掉落特效
                if (dropGoldValue > 0)
                {
                    if (enemyAircraftLogic.AircraftData.DeadEffectType == 1)
                    {
                        GameEntry.GameLogic.BattleMoneyLogic.EffectManager.ShowTurntableEffect(dropGoldValue, enemyAircraftLogic.transform.position);
                    }
                    else if (enemyAircraftLogic.AircraftData.DeadEffectType == 2)
                    {
                        GameEntry.GameLogic.BattleMoneyLogic.EffectManager.ShowSoGreatEffect(dropGoldValue);
                    }
                }
            }
        }

        /// <summary>
        /// Adds each type-1 reward count to rewardGold and copies items with positive type and
        /// count into rewardItemList. For example, rewardGold 500 with items {type 1 ×200, type 3
        /// ×2, type 4 ×0} returns 700 and lists only the type 3 pair. Null rewardItems returns
        /// rewardGold unchanged.
        /// </summary>
        private long GetDeadFishRewardMoneyAndItem(FishingShotDeadFishInfo aircraftInfo,long rewardGold, List<FishingItemPair> rewardItemList )
        {
            if (aircraftInfo.rewardItems != null)
            {
                foreach (var itemInfo in aircraftInfo.rewardItems)
                {
                    if (itemInfo.itemType == 1)//金币
                    {
                        rewardGold += (int)itemInfo.itemCount;
                    }
                    else if (itemInfo.itemType > 0 && itemInfo.itemCount > 0)
                    {
                        rewardItemList.Add(itemInfo);
                    }
                }
            }
            return rewardGold;
        }

        public void ProcessChangeTollgateResponse(int nStatus, int nTollgateID, int nRandswatchID, int nLineupID, int nBgID, int nFlag)
        {
            var isStartNoviceGuideBoss = false;
            //是否是BossGuide战斗体验场，
            var scriptMoneyManager = mBattleLogic.ScriptMgr as GameScriptMoneyManager;
            if (scriptMoneyManager != null)
            {
                isStartNoviceGuideBoss = scriptMoneyManager.IsStartNoviceGuideBoss;
            }
            // On a change notice, the field is cleared and the transition is shown only outside
            // the boss guide fight. In both cases the new stage data is saved and the method
            // returns early.
            if (nStatus == (int) GameConstant.TollgateStatus.SERVER_NOTICE_CHANGE_TOLLGATE)
            {
                if (!isStartNoviceGuideBoss)
                {
                    mBattleLogic.EnemyAircraftMgr.ClearAllAircraft();
                    mBattleLogic.EnemyBulletMgr.ClearAllBullet();
                    //通知停止开炮
                    mBattleLogic.PlayerAircraftMgr.PlayerAircraft.GetCurrentShootStatus();
                    mBattleLogic.PlayerAircraftMgr.PlayerAircraft.SetShotAutoShoot(false,true);
                    //改变过场提示，过场提示中会告诉服务器，已显示过场，等待下一个服务器通知分组消息协议
                    GameEntry.Event.Fire(this,ReferencePool.Acquire<LuaCSharpEventArgs>().Fill(LuaEventID.EVENT_UI_MONEYBATTLE_TRANSITION,  "MoneyBattle Transition",  0, 0, 0));
                    bisChangeTollgateBeforeBossGuide = true;
                }
                //收到换场消息，直接保存换场信息到model，跟ScriptMgr
                var tollgateInfo = TollgateServerInitData.Create(nTollgateID, nRandswatchID, nLineupID, 0, nStatus);
                GameEntry.GameData.TollgateData.SetTollgateInfo(tollgateInfo);
                ReferencePool.Release(tollgateInfo);
                mBattleLogic.ScriptMgr.SetTollgateInfo(GameEntry.GameData.TollgateData);
                return;
            }
            //开始游戏逻辑
            if (bisChangeTollgateBeforeBossGuide)
            {
                mBattleLogic.PlayerAircraftMgr.PlayerAircraft.SetShotAutoShoot(true,true);
                mBattleLogic.PlayerAircraftMgr.PlayerAircraft.StopKickOutCount();
                bisChangeTollgateBeforeBossGuide = false;
            }
            var tempInfo = TollgateServerInitData.Create(nTollgateID, nRandswatchID, nLineupID, 0, nStatus);
            GameEntry.GameData.TollgateData.SetTollgateInfo(tempInfo);
            ReferencePool.Release(tempInfo);
            mBattleLogic.ScriptMgr.SetTollgateInfo(GameEntry.GameData.TollgateData);
        }

        /// <summary>
        /// Result 0 moves on to request the lobby. Any other result shows the failure tip and stays
        /// in the room.
        /// </summary>
        public void ProcessLeaveRoomResponse(int nResult)
        {
            if ( nResult != 0)
            {
                UIExtension.ShowUITips(GameEntry.UI, GameEntry.Localization.GetString("Common.LeaveRoomFail"));
                return;
            }
            NetSenderHelper.SendEnterLobbyReq();
        }

        /// <summary>
        /// Forces the current battle procedure back to the lobby by setting its step status. Which
        /// procedure is expected depends on the battle type.
        /// </summary>
        public void ProcessEnterLobbyResponse(int nResult)
        {
            if (GameEntry.GameData.TollgateData.BattleType == BATTLE_TYPE.BT_MONEY)
            {
                var procedure =
                    GameEntry.Procedure.CurrentProcedure as
                        ProcedureMoneyBattleTollgate;
                if (procedure != null)
                {
                    procedure.BattleStepStatus = BATTLE_STEP_STATUS.BNS_FORCERETURNLOBBY;
                }
                else
                {
                    Log.Error("BattleGameOver Error! the current procedure is not ProcedureBattleTollgate");

                }
            }
            else if ((int)GameEntry.GameData.TollgateData.BattleType == 0)
            {
                var procedure =GameEntry.Procedure.CurrentProcedure as ProcedureSurviveBattleResult;
                    
                Log.Debug("CurrentProcedure is {0}", GameEntry.Procedure.CurrentProcedure.GetType().Name);
                if (procedure != null)
                {
                    procedure.BattleStepStatus = BATTLE_STEP_STATUS.BNS_FORCERETURNLOBBY;
                }
                else
                {
                    Log.Error("BattleGameOver Error! the current procedure is not ProcedureBattleTollgate");
                }
            }
        }

        public void ProcessSynTollgateFrames(uint nFrameIndex, uint nRunningFrameIndex)
        {
            // Local running frames are compared with twice the server index. For example, local
            // 1000 and server 480 give 1000-960 = 40.
            var diffFrames = mBattleLogic.ScriptMgr.GetCurrentRunningFrames() - (int)nRunningFrameIndex * 2;
            // Running 400 or more frames ahead opens the kick-out form. The method then goes on to
            // schedule a correction as well.
            if (diffFrames >= 400)
            {
                Log.Warning(string.Format("ProcessSynTollgateFrames KickOut ScriptUpdateCounts:{0}", diffFrames));
                UIExtension.OpenUIForm(GameEntry.UI, (int)Constant.UIFormID.UIMoneyBattleKickOutForm,null);
            }
            // Gaps from -20 to 20 square to 400 or less and are left alone.
            if (diffFrames * diffFrames <= 400)
            {
                return;
            }
            if (diffFrames<0)
            {
                // More than 400 frames behind: ScriptUpdateCounts receives the whole positive gap
                // in one call, with no smoothing.
                if (diffFrames< -400)
                {
                    mBattleLogic.ScriptUpdateCounts(-diffFrames);
                    return;
                }
                int synFrames = 600;
                // Between 21 and 400 frames behind, the correction is spread over the gap plus 600
                // frames. For example, -60 gives 660 frames, each with a fixed time of
                // -60*0.025/660 ≈ -0.00227.
                int needFrames = -diffFrames + synFrames;
                float nextFrameTime = diffFrames * 0.025f / needFrames;
                Log.Warning(string.Format("ProcessSynTollgateFrames SynFrames:{0} DiffFrames:{1} PerFrameFixedTime:{2}", needFrames, diffFrames, nextFrameTime));
                mBattleLogic.SetSyncFramesInfo(needFrames, nextFrameTime);
            }
            else
            {
                // Ahead by 21 or more, the correction is spread over 100 frames. For example, a
                // gap of 40 gives 40*0.025/100 = 0.01 per frame.
                int synFrames = 100;
                float nextFrameTime = diffFrames * 0.025f / synFrames;
                Log.Warning(string.Format("ProcessSynTollgateFrames SynFrames{0} PerFrameFixedTime:{1}", synFrames, nextFrameTime));
                mBattleLogic.SetSyncFramesInfo(synFrames, nextFrameTime);
            }
        }
    }
}
