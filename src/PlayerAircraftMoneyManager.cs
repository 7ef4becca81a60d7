/*
 * Coin-mode player aircraft manager: besides the base auto-shoot handling, it reacts to gun-index
 * step requests, bet-upgrade success and pause events, and turns each gun-index choice into a
 * change-bet network request. The legal range comes from GetPlayerRoomLegalMinMaxGunIndx, which
 * combines the room config with the player's highest unlocked gun index. Every change goes through
 * SendChangeGunBetIndexReq, which also stops auto-shoot and pending player bullets and so needs
 * PlayerAircraft to be set.
 */
using GameFramework.Event;
using GameDataTable = GameConfig;
using UnityGameFramework.Runtime;
namespace Galvaro
{
    /// <summary>
    /// 玩家战机管理器
    /// </summary>
    public class PlayerAircraftMoneyManager : PlayerAircraftManager
    {
        protected override void AddEvents()
        {
            base.AddEvents();
            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_MONEYBATTLE_ADDGUNINDEX, OnAddGunIndex);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_UPGRADE_BET_SUCCESS, OnUpgradeBetSuccess);
            GameEntry.Event.Subscribe(PauseLogicEventArgs.EventId, OnPauseGame);
        }

        protected override void RemoveEvents()
        {
            base.RemoveEvents();
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_MONEYBATTLE_ADDGUNINDEX, OnAddGunIndex);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_UPGRADE_BET_SUCCESS, OnUpgradeBetSuccess);
            GameEntry.Event.Unsubscribe(PauseLogicEventArgs.EventId, OnPauseGame);
        }

        /// <summary>
        /// 金币切换完成，炮台等级未改变时触发升级请求
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpgradeBetSuccess(object sender, GameEventArgs e)
        {
            var eventArg = e as LuaCSharpEventArgs;
            if (eventArg != null)
            {
                var playerData = GameEntry.GameData.PlayerData;
                uint nMinIndex = 0;
                uint nMaxIndex = 0;
                if (GetPlayerRoomLegalMinMaxGunIndx(out nMaxIndex, out nMinIndex))
                {
                    if (nMinIndex >= playerData.MaxGunIndex)
                    {
                        //如果金币解锁，且金币大于当前最大炮台等级
                        SendChangeGunBetIndexReq(playerData.MaxGunIndex);
                    }
                }
            }
        }

        private void OnAddGunIndex(object sender, GameEventArgs e)
        {
            var eventArg = e as LuaCSharpEventArgs;
            if(eventArg != null)
            {
                // Steps the gun index by one within the legal range and wraps around: with min 1
                // and max 5, stepping up from 5 gives 1 and stepping down from 1 gives 5.
                int nCurrentIndex = (int)GameEntry.GameData.PlayerData.GunIndex;
                uint nMaxIndex = 0;
                uint nMinIndex = 0;
                if (GetPlayerRoomLegalMinMaxGunIndx(out nMinIndex, out nMaxIndex))
                {
                    // Param1 of 1 steps up and any other value steps down, so this initial max
                    // value is always replaced.
                    int nRealIndex = (int)nMaxIndex;
                    if(eventArg.Param1 == 1)
                    {
                        nRealIndex = nCurrentIndex + 1;
                        if(nRealIndex > nMaxIndex)
                        {
                            nRealIndex = (int)nMinIndex;
                        }
                    }
                    else
                    {
                        nRealIndex = nCurrentIndex - 1;
                        if(nRealIndex < nMinIndex)
                        {
                            nRealIndex = (int)nMaxIndex;
                        }
                    }
                    SendChangeGunBetIndexReq((uint)nRealIndex);
                }
            }
        }

        /// <summary>
        ///  获取玩家房间限制的最大炮值和最小炮值
        /// </summary>
        /// <param name="nMin"></param>
        /// <param name="nMax"></param>
        /// <returns></returns>
        public bool GetPlayerRoomLegalMinMaxGunIndx(out uint nMin, out uint nMax)
        {
            // Both outputs start at 0, so a caller that ignores the return value sees 0 when the
            // room config is missing.
            nMin = nMax = 0;
            var nRoomData = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTRoomConfigTableReader>()
                                                                            .GetInfoN((uint)GameEntry.GameData.TollgateData.RoomID);
            if (nRoomData != null)
            {
                // The room's parameter list must hold exactly two values: index 0 is the minimum
                // gun index and index 1 the room maximum.
                Assert.AssertTrue(nRoomData.Value.GlobalConfigParamBLength == 2);
                // The usable maximum is the smaller of the player's highest gun index and the room
                // maximum; e.g. a player max of 7 and a room max of 5 give 5.
                uint nMaxIndex = (uint)UnityEngine.Mathf.Min((int)GameEntry.GameData.PlayerData.MaxGunIndex, (int)nRoomData.Value.GlobalConfigParamB(1));
                uint nMinIndex = nRoomData.Value.GlobalConfigParamB(0);
                nMax = nMaxIndex;
                nMin = nMinIndex;
                return true;
            }
            else
            {
                Log.Error("invalid room config!!!! room:{0}", GameEntry.GameData.TollgateData.RoomID);
                return false;
            }
        }

        /// <summary>
        /// 切换当前房间允许的最大炮台值
        /// </summary>
        public void ChangeRoomLegalMaxGunIndex()
        {
            uint nMaxIndex = 0;
            uint nMinIndex = 0;
            GetPlayerRoomLegalMinMaxGunIndx(out nMinIndex, out nMaxIndex);
            // Relies on the 0 written by GetPlayerRoomLegalMinMaxGunIndx when the room config is
            // missing, since the return value is not checked.
            if (nMaxIndex > 0)
            {
                SendChangeGunBetIndexReq(nMaxIndex);
                return;
            }
            Log.Error("ChangeRoomLegamMaxGunIndex Error! invalid GunIndex!");
        }

        /// <summary>
        /// 切换当前房间允许的最小投注
        /// </summary>
        public bool ChangeRoomLegalMinBetValue()
        {
            uint nMaxIndex = 0;
            uint nMinIndex = 0;
            if (GetPlayerRoomLegalMinMaxGunIndx(out nMinIndex, out nMaxIndex))
            {
                // Searches downward from the current gun index, so the result is never above it; a
                // result of 0 means the player's money covers no legal index, and no request is
                // sent.
                uint nCurIndex = GameEntry.GameData.PlayerData.GunIndex;
                uint nLegalMinIndex = GetLegalMinGunIndex(nCurIndex, nMinIndex);
                if(nLegalMinIndex <= 0)
                {
                    return false;
                }
                SendChangeGunBetIndexReq(nLegalMinIndex);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取满足当前带币量的炮台等级
        /// </summary>
        /// <param name="nMaxGunIndex"></param>
        /// <param name="nMinGunIndex"></param>
        /// <returns></returns>
        private uint GetLegalMinGunIndex(uint nMaxGunIndex, uint nMinGunIndex)
        {
            long nMoney = GameEntry.GameData.PlayerData.Money;
            // Returns the highest index from nMaxGunIndex down to nMinGunIndex whose bet value the
            // money covers; e.g. money 500 with bet values 1000, 600 and 400 at indices 5, 4 and 3
            // returns 3, and 0 comes back if none qualifies.
            for(uint nIndex = nMaxGunIndex; nIndex >= nMinGunIndex; nIndex--)
            {
                long nBetValue = GetRoomBetValue(nIndex);
                if(nMoney >= nBetValue)
                {
                    return nIndex;
                }
            }
            return 0;
        }

        /// <summary>
        ///  获取金币场对应炮台等级下的投注值
        /// </summary>
        /// <param name="nGunIndex"></param>
        /// <returns></returns>
        private long GetRoomBetValue(uint nGunIndex)
        {
            var aircraftPower = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTAircraftPowerDataTableReader>().GetInfo(nGunIndex);
            if(aircraftPower != null)
            {
                return aircraftPower.Value.BetValue;
            }
            // A gun index with no power config row has a bet value of 0, which any non-negative
            // balance covers.
            return 0;
        }

        /// <summary>
        /// 恢复炮台，如果当前有有炮台等级，发送当前炮台等级请求，否则发送当前房间最大炮台等级请求
        /// </summary>
        /// <param name="curGunIndex"></param>
        public void RecoverGunIndex(uint curGunIndex)
        {
            if(curGunIndex <= 0)
            {
                ChangeRoomLegalMaxGunIndex();
            }
            else
            {
                SendChangeGunBetIndexReq(curGunIndex);
            }
        }

        /// <summary>
        ///  发送切换投注值请求
        /// </summary>
        /// <param name="nGunIndex"></param>
        private void SendChangeGunBetIndexReq(uint nGunIndex)
        {
            // PlayerAircraft is used directly here, so it must be set before any gun change;
            // auto-shoot is turned off and pending player bullets are cleared before the request
            // is sent.
            PlayerAircraft.SetShotAutoShoot(false);
            PlayerAircraft.StopKickOutCount();
            GameEntry.GameLogic.BattleMoneyLogic.PlayerBulletMgr.ClearCreatingBullet();
            Net.NetSenderHelper.SendChangeGunBetValueReq(nGunIndex);
        }

        /// <summary>
        /// 显示战机表现
        /// </summary>
        public override int ShowPlayerAircraft()
        {
            //不需要从任何数据结构里面拿数值，因为战机可能随时更换
            var aircraftData = PlayerAircraftMoneyData.Create(GameEntry.Entity.GenerateSerialId(), GameEntry.GameData.PlayerData.AircraftID, 
                GameEntry.GameData.PlayerData.HP, GameEntry.GameData.PlayerData.MoneyFireSpeed,GameEntry.GameData.PlayerData.BulletSpeed,
                GameEntry.GameData.PlayerData.InvincibleTime, GameEntry.GameData.PlayerData.BetValue, GameEntry.GameData.PlayerData.AircraftAssetPath
                );
            // All values are read from the current player data at call time; the returned serial
            // id identifies the aircraft entity.
            GameEntry.Entity.ShowPlayerMoneyAircraft(aircraftData);
            return aircraftData.Id;
        }

        protected void OnPauseGame(object sender, GameFramework.Event.GameEventArgs e)
        {
            var pauseLogicEventArgs = e as PauseLogicEventArgs;
            if (pauseLogicEventArgs != null && PlayerAircraft != null)
            {
                // PauseType 0 sets the aircraft's Pause flag; any other type goes to
                // ShowSkillStopTime, and only when the aircraft is the coin-mode logic, while
                // Pause stays unchanged.
                if (pauseLogicEventArgs.PauseType == 0)
                {
                    PlayerAircraft.Pause = pauseLogicEventArgs.PauseGame;
                }
                else
                {
                    var aircraft = PlayerAircraft as PlayerAircraftMoneyLogic;
                    if (aircraft)
                    {
                        aircraft.ShowSkillStopTime(pauseLogicEventArgs.PauseType);
                    }
                }
            }
        }
    }
}
