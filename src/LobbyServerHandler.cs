/*
 * Applies lobby server responses to local player data. Item responses are written straight to
 * player data. The survive data response copies the whole server cache into the player model and
 * clears the cache's item and special collections. It also records the account and fires a login
 * success event when the login result is zero. The user info query overwrites local money and red
 * packets with the server's values.
 */
using static Galvaro.GameEnumType;
using System.Collections.Generic;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class LobbyServerHandler
    {
        private LobbyGameLogic mLobbyLogic;
        public void InitLobbyServerHandler(LobbyGameLogic lobbyLogic)
        {
            mLobbyLogic = lobbyLogic;
        }

        /// <summary>
        /// The dictionary is handed to player data as is.
        /// </summary>
        public void ProcessInitGameItemsResponse(Dictionary<int,long> dicItems)
        {
            GameEntry.GameData.PlayerData.SetPlayerServerItemInfo(dicItems);
        }

        public void ProcessInitAircraftSurviveDataResponse()
        {
            // Reads the server cache filled earlier; its fields are assumed to be set when this
            // response is handled.
            var serverData = GameEntry.GameData.ServerCacheData;
            GameEntry.GameData.PlayerData.SetPlayerServerBasicDataInfo(serverData.PlayerBaiscData);
            GameEntry.GameData.PlayerData.SetPlayerServerAircraftDataInfo(serverData.PlayerAircraftData);
            GameEntry.GameData.PlayerData.SetPlayerServerItemInfo(serverData.ItemsData);
            // Cleared only after player data has been given the items.
            serverData.ItemsData.Clear();
            GameEntry.GameData.PlayerData.ClearSpecialGameinfo();
            GameEntry.GameData.PlayerData.InitGameSpecialGameInfo(serverData.SpecialGameInfo);
            // As with items, the special data is cleared after being handed over.
            serverData.SpecialGameInfo.Clear();
            //update the current tollgateindex,may be the aircraft is limited
            GameEntry.GameData.TollgateData.SurviveTollgateIndex = serverData.SurviveTollgateIndex;

            //set the account info
            GameEntry.GameData.AccountSettingData.AddAccount(GameEntry.GameLogic.LoginLogic.StrAccount, GameEntry.GameLogic.LoginLogic.StrPassword, serverData.PlayerBaiscData.NicName);
 
            // The UI hears of a login success only when the cached result is 0; any other result
            // fires nothing here.
            if (GameEntry.GameData.ServerCacheData.LoginResult == 0)
            {
                GameEntry.Event.Fire(this, GameFramework.ReferencePool.Acquire<CommonEventArgs>().Fill(LuaEventID.EVENT_UI_LOGIN_LOGINSUCCESS, "LoginResponse", 0, 0, 0));
            }
        }

        /// <summary>
        /// The server values always replace the local ones; the log records both sides before they
        /// are overwritten.
        /// </summary>
        public void ProcessQueryBasicUserInfoInLobbyResponse(long nMoney,long nWechatMoney)
        {
            Log.Debug("ProcessQueryBasicUserInfoInLobbyResponse ServerMoney:{0} ServerWechatMoney:{1} LocalMoney:{2} LocalWechatMoney:{3}",
                nMoney,nWechatMoney, GameEntry.GameData.PlayerData.Money, GameEntry.GameData.PlayerData.Redpacket);
            // Money and red packets are set with no comparison, so local changes not yet known to
            // the server are lost.
            GameEntry.GameData.PlayerData.Money = nMoney;
            GameEntry.GameData.PlayerData.Redpacket = nWechatMoney;
        }
    }
}
