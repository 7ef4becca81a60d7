/*
 * Stands in for a game server when playing offline by answering requests after a delay. Most
 * handlers spawn a game timer whose length comes from GetRandFrames, so each reply arrives after a
 * varying number of ticks. Some timer callbacks only unspawn their own timer and others are empty.
 * The shot-net handler rolls a catch chance for each target, and the search-friend handler shows a
 * tip after the delay. GetBattleLogic picks which battle logic applies from the current tollgate's
 * battle type.
 */
using GameConfig;
using GameFramework;
using System.Collections.Generic;
using UnityEngine;
using UnityGameFramework.Runtime;


namespace Galvaro
{
    /// <summary>
    /// 本地离线游戏服务器模拟器
    /// </summary>
    public class LocalServerCompoent : GameFrameworkComponent
    {
        /// <summary>
        /// Battle type 0 selects the survive logic; any other value selects the money logic.
        /// </summary>
        private BattleGameLogic GetBattleLogic()
        {
            if (GameEntry.GameData.TollgateData.BattleType == 0)
            {
                return GameEntry.GameLogic.BattleSurviveLogic;
            }
            else
            {
                return GameEntry.GameLogic.BattleMoneyLogic;
            }
        }

        /// <summary>
        /// Draws the delay count with a lower bound of 2 and an upper bound of nMax, which is 10 by
        /// default.
        /// </summary>
        private int GetRandFrames(int nMax = 10)
        {
            int nRand = Utility.Random.GetRandom(2, nMax);
            return nRand;
        }

        #region Request
        public void HandleEnterGameReq(int nRoomID)
        {
            int nRand = GetRandFrames();
            // Declared before assignment so the lambda can capture the variable; the callback
            // reads TimerID only when it fires, and by then SpawnTimer has returned and stored the
            // timer.
            GameTimer gameTimer = null;
            gameTimer = GameEntry.Timer.SpawnTimer(nRand, () => {
                // The timer releases itself by its own id once it has fired.
                GameEntry.Timer.UnspawnTimer(gameTimer.TimerID);
            });
        }

        public void HandleClientBattleReady()
        {
        }

        public void HandleChangeGunBetValueReq(uint nGunIndex)
        {
            int nRand = GetRandFrames();
            GameTimer gameTimer = null;
            gameTimer = GameEntry.Timer.SpawnTimer(nRand, () => {
                GameEntry.Timer.UnspawnTimer(gameTimer.TimerID);
            });
        }  

        public void HandleRoleNodeShotReq(int nShotID,int nShotBet)
        {
            int nRand = GetRandFrames();
            GameTimer gameTimer = null;
            gameTimer = GameEntry.Timer.SpawnTimer(nRand, () => {
                GameEntry.Timer.UnspawnTimer(gameTimer.TimerID);
            });
        }

        public void HandleRoleNodeShotNetReq(int nShotID, List<EnemyAircraftLogic> lisShotFishInfo)
        {
            // 渔网返回的 鱼随机生成，有30%的概率捉到鱼
            var lisFish = new List<System.Tuple<int, int, int>>();
            for (int i = 0; i < lisShotFishInfo.Count; i++)
            {
                // Each target is rolled on its own. A draw below 30 out of 100 adds the target's
                // aircraft type, main id and sub id to lisFish, so about 3 of 10 targets are
                // caught.
                if (GameFramework.Utility.Random.GetRandom(100) < 30)
                {
                    lisFish.Add(new System.Tuple<int, int, int>(lisShotFishInfo[i].AircraftData.AircraftType, lisShotFishInfo[i].AircraftData.MainID, lisShotFishInfo[i].AircraftData.SubID));

                }
            }

            int nRand = GetRandFrames();

            GameTimer gameTimer = null;
            gameTimer = GameEntry.Timer.SpawnTimer(nRand, () =>
            {
            });
        }

        public void HandleRoleNodeLeaveGameReq()
        {
            // 主角退出游戏
            int nRand = GetRandFrames();
            GameTimer gameTimer = GameEntry.Timer.SpawnTimer(nRand, () => {

            });
        }

        public void HandleLoginReq()
        {
        }

        public void HandleUpgradeAircraftAttribute(int aircraftID, int attributeID, int levelIndex)
        {
            int nRand = GetRandFrames();

            GameTimer gameTimer = null;
            gameTimer = GameEntry.Timer.SpawnTimer(nRand, () => {
            });
        }
        #endregion

        #region Response
        public void HandleSearchFriendResponse(int userID)
        {
            int nRand = GetRandFrames();

            GameTimer gameTimer = null;
            gameTimer = GameEntry.Timer.SpawnTimer(nRand, () =>
            {
                // Only userID 112233 passes quietly. Any other id shows the localized
                // Common.InputRightUserID tip once the delay ends.
                if (userID != 112233)
                {
                    UIExtension.ShowUITips(GameEntry.UI, GameEntry.Localization.GetString("Common.InputRightUserID"));
                }
            });
        }

        public void HandleGivePresentItem(int toUserID, int itemID, int itemCount)
        {
            int nRand = GetRandFrames();

            GameTimer gameTimer = null;
            gameTimer = GameEntry.Timer.SpawnTimer(nRand, () => {
            });
        }

        public void HandleSellItemCount(int itemID, int sellItemCount)
        {
            int nRand = GetRandFrames();

            GameTimer gameTimer = null;
            gameTimer = GameEntry.Timer.SpawnTimer(nRand, () => {
            });
        }
        #endregion
    }
}
