/*
 * Drives whole login flows through a ServerGame, whose Server property lets each test set up
 * accounts, kick players or drop and stop connections. Each test logs in, steps the engine until a
 * named procedure is reached, and then checks player data, the current procedure or the server's
 * counters. UI input is sent as FireLuaEvent command strings, the events the Lua UI would fire.
 */
using Galvaro.Net;
using UnityGameFramework.Runtime;
using Xunit;

namespace Galvaro.Tests
{
    using Assert = Xunit.Assert;

    /// <summary>
    /// Login, lobby and reconnect against the server stand-in, with the events the Lua UI would fire.
    /// </summary>
    public class LoginTests
    {
        [Fact]
        public void LoginLoadsTheProfileAndOpensTheLobby()
        {
            using (ServerGame game = new ServerGame())
            {
                game.Login("alice", "secret1");
                Assert.True(game.Reached("ProcedureLobbyMain"));

                Assert.Equal("alice", GameEntry.GameData.PlayerData.NickName);
                Assert.NotEqual(0ul, GameEntry.GameData.PlayerData.UserID);
                // The client's money must equal the server's record for the account once login has
                // finished.
                Assert.Equal(game.Server.GetMoney("alice"), GameEntry.GameData.PlayerData.Money);
                Assert.Equal(1, GameEntry.GameData.TollgateData.SurviveTollgateIndex);
            }
        }

        [Fact]
        public void FailingLoginShowsItsTipAndStays()
        {
            using (ServerGame game = new ServerGame())
            {
                // Registers bob with right1 first, so the login that follows with wrong1 is
                // checked against that password and fails.
                game.Server.Register("bob", "right1");

                game.Login("bob", "wrong1");

                Assert.True(game.RunUntil(() => UIExtension.HasUIForm(GameEntry.UI, Constant.UIFormID.UIMessageBoxForm)));
                Assert.Equal("ProcedureLogin", game.Host.CurrentProcedure);
                // The cached result code and its tip text are asserted together; the tip must be
                // the localized LoginTip.WrongPW string.
                Assert.Equal(2, GameEntry.GameData.ServerCacheData.LoginResult);
                Assert.Equal(GameEntry.Localization.GetString("LoginTip.WrongPW"), GameEntry.GameData.ServerCacheData.LoginResultTips);
            }
        }

        /// <summary>
        /// Room 1 must lead to the money battle preload and room 1000 to the survive battle
        /// preload, and either way the room id is kept in TollgateData.
        /// </summary>
        [Theory]
        [InlineData(1, "ProcedureMoneyBattlePreload")]
        [InlineData(1000, "ProcedureSurviveBattlePreload")]
        public void EnteringARoomLeavesTheLobbyForItsBattle(int roomId, string preload)
        {
            using (ServerGame game = new ServerGame())
            {
                game.Login("carol", "secret1");
                Assert.True(game.Reached("ProcedureLobbyMain"));

                Assert.True(game.Host.FireLuaEvent("EVENT_UI_LOBBYMONEYFORM_ENTERROOM " + roomId));

                Assert.True(game.Reached(preload));
                Assert.Equal(roomId, GameEntry.GameData.TollgateData.RoomID);
            }
        }

        [Fact]
        public void KickOutReturnsToLogin()
        {
            using (ServerGame game = new ServerGame())
            {
                game.Login("dave", "secret1");
                Assert.True(game.Reached("ProcedureLobbyMain"));

                // After the kick a message box opens, and only closing it sends the client back to
                // the login procedure.
                game.Server.KickOut(1);
                Assert.True(game.RunUntil(() => UIExtension.HasUIForm(GameEntry.UI, Constant.UIFormID.UIMessageBoxForm)));
                Assert.True(game.Host.FireLuaEvent("EVENT_UI_COMMONBOX_CLOSE 0"));

                Assert.True(game.Reached("ProcedureLogin"));
            }
        }

        [Fact]
        public void FailedReconnectBoxAnswersOnlyItsOwnClose()
        {
            using (ServerGame game = new ServerGame())
            {
                game.Login("nina", "secret1");
                Assert.True(game.Reached("ProcedureLobbyMain"));
                // Keeps the serial id of the message box that opens once the server stops, so the
                // close events below can target that box or another one.
                int box = 0;
                GameEntry.Event.Subscribe(OpenUIFormSuccessEventArgs.EventId, (s, e) =>
                {
                    UIForm form = ((OpenUIFormSuccessEventArgs)e).UIForm;
                    if ((form.Logic as LuaForm)?.FormID == Constant.UIFormID.UIMessageBoxForm)
                    {
                        box = form.SerialId;
                    }
                });

                game.Server.Stop();
                Assert.True(game.RunUntil(() => box != 0, 60));

                // Another box's close, with its right button, leaves the failed reconnect's box waiting.
                Assert.True(game.Host.FireLuaEvent("EVENT_UI_COMMONBOX_CLOSE " + (box + 1) + " 1"));
                // The condition never holds, so this only lets time pass in which the client could
                // wrongly react to the unrelated close.
                game.RunUntil(() => false, 1);
                Assert.Equal("ProcedureLobbyMain", game.Host.CurrentProcedure);
                Assert.True(game.Host.FireLuaEvent("EVENT_UI_COMMONBOX_CLOSE " + box + " 1"));
                Assert.True(game.Reached("ProcedureLogin"));
            }
        }

        [Fact]
        public void ServerClosingTheSocketReconnectsAndLogsInAgain()
        {
            using (ServerGame game = new ServerGame())
            {
                game.Login("erin", "secret1");
                Assert.True(game.Reached("ProcedureLobbyMain"));

                game.Server.DropConnections();

                ReconnectNetAndLoginLogic reconnect = GameEntry.GameLogic.ReconnectLoginLogic;
                // Waiting first for the status to leave RS_LOGIN_SUCC keeps the next wait from
                // passing on the status left from the first login.
                Assert.True(game.RunUntil(() => reconnect.GetCurrentRecconectStatus() != (int)GameEnumType.RECONNECT_STATUS.RS_LOGIN_SUCC));
                Assert.True(game.RunUntil(() => reconnect.GetCurrentRecconectStatus() == (int)GameEnumType.RECONNECT_STATUS.RS_LOGIN_SUCC));
                Assert.Equal(2, game.Server.LoginCount);
                Assert.True(Singleton<NetworkChannelHelper>.Instance.NetworkChannel.Connected);
                Assert.Equal("ProcedureLobbyMain", game.Host.CurrentProcedure);
            }
        }
    }
}
