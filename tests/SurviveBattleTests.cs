using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Galvaro.Tests
{
    using Assert = Xunit.Assert;

    /// <summary>
    /// The survive battle of room 1000 (tollgate 1, SurviveTrackAssets) against the server stand-in, with the events the
    /// Lua battle forms would fire. The combat is the client's own.
    /// </summary>
    public class SurviveBattleTests
    {
        [Fact]
        public void PlayerBulletsDamageAndKillAnEnemy()
        {
            using (ServerGame game = new ServerGame())
            {
                BattleGameLogic battle = EnterBattle(game, "hana");
                int killed = 0;
                GameEntry.Event.Subscribe(FishDeadEventArgs.EventId, (s, e) => killed = ((FishDeadEventArgs)e).FishMainID);
                Assert.True(game.Host.FireLuaEvent("EVENT_UI_MONEYBATTLE_AUTO_SHOOTING 1"));

                // The first wave: enemy type 1 (main 1) straight down over the aircraft.
                EnemyAircraftSurviveLogic enemy = null;
                Assert.True(Step(game, () => (enemy = battle.EnemyAircraftMgr.GetEnemyAircraft(1, 0) as EnemyAircraftSurviveLogic) != null));
                int maxHp = enemy.AircraftSurviveData.MaxHP;
                Assert.Equal(GameEntry.GameData.DataTableInfo.GetDataTableReader<DTEnemyAircraftDataTableReader>().GetInfo(1).Value.BaseHP, maxHp);
                Transform hpBar = enemy.transform.Find("HPBar/FullSlider");
                Assert.True(Step(game, () => hpBar.localScale.x < 157.5f));

                Assert.Equal(157.5f * (maxHp - GameEntry.GameData.PlayerData.Attack) / maxHp, hpBar.localScale.x, 3);
                Assert.True(Step(game, () => killed == 1));
                Assert.Equal("ProcedureSurviveBattleTollgate", game.Host.CurrentProcedure);
            }
        }

        [Fact]
        public void KillingTheEndBossWins()
        {
            using (ServerGame game = new ServerGame())
            {
                EnterBattle(game, "ivan");
                int killed = 0;
                GameEntry.Event.Subscribe(FishDeadEventArgs.EventId, (s, e) => killed = ((FishDeadEventArgs)e).FishMainID);
                Assert.True(game.Host.FireLuaEvent("EVENT_UI_MONEYBATTLE_AUTO_SHOOTING 1"));

                Assert.True(Step(game, () => game.Host.CurrentProcedure == "ProcedureSurviveBattleResult"));

                Assert.True(killed >= GameEntry.GameData.TollgateData.SurviveEndMainID);
                Assert.Equal(GameEnumType.BATTLE_STEP_STATUS.BNS_SURVIVE_SUCCESS, Result().BattleStepStatus);
                Assert.True(Step(game, () => UIExtension.HasUIForm(GameEntry.UI, Constant.UIFormID.UISurviveWinMessageForm)));
            }
        }

        [Fact]
        public void PlayerKilledByTheEnemiesLoses()
        {
            using (ServerGame game = new ServerGame())
            {
                BattleGameLogic battle = EnterBattle(game, "judy");
                bool dead = false;
                GameEntry.Event.Subscribe(PlayerDeadEventArgs.EventId, (s, e) => dead = true);
                List<int> hitFrames = new List<int>();
                PlayerAircraftLogic player = battle.PlayerAircraftMgr.PlayerAircraft;
                int hp = player.HP;
                GameEntry.Event.Subscribe(GameDataChangeEventArgs.EventId, (s, e) =>
                {
                    GameDataChangeEventArgs change = (GameDataChangeEventArgs)e;
                    if (change.DataType == GameDataType.DATA_TYPE.DT_HP && change.IntValue > 0)
                    {
                        hitFrames.Add(battle.ScriptMgr.GetCurrentRunningFrames());
                    }
                });

                // No fire: the enemies' bullets and bodies hit the aircraft until its HP is gone.
                Assert.True(Step(game, () => game.Host.CurrentProcedure == "ProcedureSurviveBattleResult"));

                Assert.True(dead);
                Assert.Equal(0, player.HP);
                Assert.True(battle.ScriptMgr.GetCurrentRunningFrames() < 2 * GameEntry.GameData.TollgateData.SurviveEndFrame);
                Assert.Equal(GameEnumType.BATTLE_STEP_STATUS.BNS_SURVIVE_FAILED, Result().BattleStepStatus);
                Assert.True(Step(game, () => UIExtension.HasUIForm(GameEntry.UI, Constant.UIFormID.UISurviveFinishForm)));
                // After each hit the aircraft is invincible for its InvincibleTime (logic frames of 25 ms).
                Assert.True(hitFrames.Count >= 2);
                for (int i = 1; i < hitFrames.Count; i++)
                {
                    Assert.True(hitFrames[i] - hitFrames[i - 1] >= GameEntry.GameData.PlayerData.InvincibleTime / 0.025f);
                }
            }
        }

        [Fact]
        public void ReachingTheEndFrameLoses()
        {
            using (ServerGame game = new ServerGame())
            {
                BattleGameLogic battle = EnterBattle(game, "karl");
                List<int> endFrames = new List<int>();
                GameEntry.Event.Subscribe(SurviveTypeEndFrameEventArgs.EventId, (s, e) => endFrames.Add(((SurviveTypeEndFrameEventArgs)e).RunningFrame));
                // The client runs two frames per server frame (SurviveEndFrame).
                int endFrame = 2 * GameEntry.GameData.TollgateData.SurviveEndFrame;

                // The stage catches up to the end frame, as the battle logic catches up missed frames.
                battle.ScriptUpdateCounts(endFrame - battle.ScriptMgr.GetCurrentRunningFrames());
                Assert.True(Step(game, () => game.Host.CurrentProcedure == "ProcedureSurviveBattleResult"));

                Assert.Equal(endFrame, endFrames[0]);
                Assert.Equal(GameEnumType.BATTLE_STEP_STATUS.BNS_SURVIVE_FAILED, Result().BattleStepStatus);
                Assert.True(Step(game, () => UIExtension.HasUIForm(GameEntry.UI, Constant.UIFormID.UISurviveFinishForm)));
            }
        }

        [Fact]
        public void GivingUpReturnsToTheLobby()
        {
            using (ServerGame game = new ServerGame())
            {
                EnterBattle(game, "lena");

                Assert.True(game.Host.FireLuaEvent("EVENT_UI_SURVIVEBATTLE_FORCEOVER"));
                Assert.True(game.Reached("ProcedureSurviveBattleResult"));
                Assert.Equal(GameEnumType.BATTLE_STEP_STATUS.BNS_SURVIVE_GIVEUP, Result().BattleStepStatus);
                Assert.True(game.Host.FireLuaEvent("EVENT_UI_SURVIVEBATTLE_RETURNLOBBY"));

                Assert.True(game.Reached("ProcedureLobbyMain"));
                Assert.Null(GameEntry.GameLogic.CurrentBattleLogic);

                // The next battle waits for its own server init: the server goes away before it answers the ready
                // request.
                Assert.True(game.Host.FireLuaEvent("EVENT_UI_LOBBYMONEYFORM_ENTERROOM 1000"));
                Assert.True(game.Reached("ProcedureSurviveBattlePreload"));
                game.Server.Stop();
                Assert.False(game.Reached("ProcedureSurviveBattleTollgate", 3));
            }
        }

        [Fact]
        public void EnemyShotPatternOpensAgainAfterItsCycle()
        {
            using (ServerGame game = new ServerGame())
            {
                BattleGameLogic battle = EnterBattle(game, "mona");
                EnemyAircraftLogic enemy = null;
                Assert.True(Step(game, () => (enemy = battle.EnemyAircraftMgr.GetEnemyAircraft(1, 0)) != null));
                BaseShot shot = enemy.GetComponentInChildren<BaseShot>();

                // The prefab's pattern opens at 0 s and closes at 3 s, the end of its cycle, which then starts again.
                Assert.True(Step(game, () => shot.AutoShooting));
                Assert.True(Step(game, () => !shot.AutoShooting));
                Assert.True(Step(game, () => shot.AutoShooting));
            }
        }

        /// <summary>
        /// Logs in, enters room 1000 and runs until the tollgate has shown the player's aircraft.
        /// </summary>
        private static BattleGameLogic EnterBattle(ServerGame game, string account)
        {
            game.Login(account, "secret1");
            Assert.True(game.Reached("ProcedureLobbyMain"));
            Assert.True(game.Host.FireLuaEvent("EVENT_UI_LOBBYMONEYFORM_ENTERROOM 1000"));
            Assert.True(game.Reached("ProcedureSurviveBattleTollgate"));
            BattleGameLogic battle = GameEntry.GameLogic.BattleSurviveLogic;
            Assert.True(game.RunUntil(() => battle.PlayerAircraftMgr.PlayerAircraft != null));
            return battle;
        }

        /// <summary>
        /// Runs frames of one battle logic step (25 ms) each, as fast as they go, until done holds (at most the
        /// stage's length).
        /// </summary>
        private static bool Step(ServerGame game, Func<bool> done)
        {
            for (int frame = 0; frame < 1500; frame++)
            {
                game.Host.Tick(0.025f);
                if (done())
                {
                    return true;
                }
            }

            return false;
        }

        private static ProcedureSurviveBattleResult Result()
        {
            return (ProcedureSurviveBattleResult)GameEntry.Procedure.CurrentProcedure;
        }
    }
}
