using UnityGameFramework.Runtime;
using Xunit;

namespace Galvaro.Tests
{
    using Assert = Xunit.Assert;

    /// <summary>
    /// The money battle of room 1 against the server stand-in, with the events the Lua battle form would fire.
    /// </summary>
    public class MoneyBattleTests
    {
        private int m_KilledType;
        private bool m_Exploded;

        [Fact]
        public void KilledEnemyExplodesAndDropsItsGoldTimesTheBet()
        {
            using (ServerGame game = new ServerGame())
            {
                EnterRoomAndKill(game, "erin", out long money);

                PlayerDataModel player = GameEntry.GameData.PlayerData;
                long gold = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTEnemyAircraftDataTableReader>().GetInfo((uint)m_KilledType).Value.Gold * player.BetValue;
                Assert.True(game.RunUntil(() => m_Exploded));
                Assert.Equal(money - player.BetValue, player.Money);
                Assert.True(game.RunUntil(() => player.Money == money - player.BetValue + gold));
                Assert.Equal(game.Server.GetMoney("erin"), player.Money);
            }
        }

        [Fact]
        public void ShotTheServerRefusesGivesTheBetBack()
        {
            using (ServerGame game = new ServerGame())
            {
                EnterRoom(game, "fay");
                game.Server.SetMoney("fay", 0);
                PlayerDataModel player = GameEntry.GameData.PlayerData;
                long money = player.Money;

                FireOneShot(game);

                Assert.Equal(money - player.BetValue, player.Money);
                Assert.True(game.RunUntil(() => player.Money == money));
                Assert.Equal(0, game.Server.GetMoney("fay"));
            }
        }

        [Fact]
        public void ReturnToTheLobbyEndsWithTheServersMoney()
        {
            using (ServerGame game = new ServerGame())
            {
                // The kill's gold is still flying to the counter when the player leaves.
                EnterRoomAndKill(game, "gus", out long money);

                Assert.True(game.Host.FireLuaEvent("EVENT_UI_MONEYBATTLE_RETURNLOBBY"));

                Assert.True(game.Reached("ProcedureLobbyMain"));
                Assert.Contains("ProcedureMoneyBattleResult", game.Host.Procedures);
                Assert.Null(GameEntry.GameLogic.CurrentBattleLogic);
                game.RunUntil(() => false, 1);
                Assert.NotEqual(money, game.Server.GetMoney("gus"));
                Assert.Equal(game.Server.GetMoney("gus"), GameEntry.GameData.PlayerData.Money);
            }
        }

        [Fact]
        public void RedPacketDropIsAddedOnce()
        {
            using (ServerGame game = new ServerGame())
            {
                EnterRoom(game, "ida");
                PlayerDataModel player = GameEntry.GameData.PlayerData;
                long count = player.Redpacket;

                // As BattleServerHandler hands on a kill's reward item; the red packet is added at once, with its form.
                GameEntry.GameLogic.BattleMoneyLogic.DropManager.DropTargetItem(Constant.Item.RedPacket, 3, UnityEngine.Vector2.zero);
                game.RunUntil(() => false, 1);
                Assert.Equal(count + 3, player.Redpacket);

                // Leaving completes the drop tasks still open.
                Assert.True(game.Host.FireLuaEvent("EVENT_UI_MONEYBATTLE_RETURNLOBBY"));
                Assert.True(game.RunUntil(() => GameEntry.GameLogic.CurrentBattleLogic == null));
                Assert.Equal(count + 3, player.Redpacket);
            }
        }

        /// <summary>
        /// Logs in, enters room 1 and runs until the server's 40012 answer has set the gun.
        /// </summary>
        private static void EnterRoom(ServerGame game, string account)
        {
            game.Login(account, "secret1");
            Assert.True(game.Reached("ProcedureLobbyMain"));
            bool gunSet = false;
            GameEntry.Event.Subscribe(ChangeBetSuccessEventArgs.EventId, (s, e) => gunSet = true);
            Assert.True(game.Host.FireLuaEvent("EVENT_UI_LOBBYMONEYFORM_ENTERROOM 1"));
            Assert.True(game.RunUntil(() => gunSet));
        }

        /// <summary>
        /// Fires one bullet straight up from the aircraft (x 360) when the stage's first group (randswatch_1,
        /// main 3) comes down over it, and runs until the server's answer kills an enemy.
        /// </summary>
        private void EnterRoomAndKill(ServerGame game, string account, out long money)
        {
            EnterRoom(game, account);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_LOGIC_KILL_ENEMY, (s, e) => m_KilledType = ((LuaCSharpEventArgs)e).Param1);
            GameEntry.Event.Subscribe(ShowEntitySuccessEventArgs.EventId, (s, e) =>
                m_Exploded |= ((ShowEntitySuccessEventArgs)e).Entity.EntityAssetName == Constant.AssetPath.EnemyAircraftExplosion);
            Assert.True(game.RunUntil(() => GameEntry.GameLogic.BattleMoneyLogic.EnemyAircraftMgr.GetEnemyAircraft(3, 2) != null));
            money = GameEntry.GameData.PlayerData.Money;
            FireOneShot(game);
            Assert.True(game.RunUntil(() => m_KilledType != 0));
        }

        /// <summary>
        /// Turns the battle form's auto-fire on until a bullet has taken its bet, then off.
        /// </summary>
        private static void FireOneShot(ServerGame game)
        {
            long money = GameEntry.GameData.PlayerData.Money;
            Assert.True(game.Host.FireLuaEvent("EVENT_UI_MONEYBATTLE_AUTO_SHOOTING 1"));
            Assert.True(game.RunUntil(() => GameEntry.GameData.PlayerData.Money != money));
            Assert.True(game.Host.FireLuaEvent("EVENT_UI_MONEYBATTLE_AUTO_SHOOTING 0"));
        }
    }
}
