using System.Collections.Generic;
using UnityGameFramework.Runtime;
using Xunit;
using static Galvaro.GameEnumType;

namespace Galvaro.Tests
{
    using Assert = Xunit.Assert;

    /// <summary>
    /// A new player's novice guide against the server stand-in, with the calls and events of the Lua guide and
    /// battle forms.
    /// </summary>
    public class NoviceGuideTests
    {
        [Fact]
        public void GuideBossHitThirtyTimesIsRewardedAndItsStepDone()
        {
            using (ServerGame game = new ServerGame())
            {
                game.Login("nova", "secret1");
                Assert.True(game.Reached("ProcedureLobbyMain"));
                NoviceGuideManager guide = Singleton<NoviceGuideManager>.Instance;
                Assert.False(guide.IsDoNoviceGuide(NOVICE_GUIDE_STEPS.NGS_NEW_PLAYER_GIFT));
                Assert.False(guide.IsDoNoviceGuide(NOVICE_GUIDE_STEPS.NGS_BOSS));
                Assert.True(game.Host.CallFromLua("NoviceGuideManager.SetDoNoviceGuide NGS_NEW_PLAYER_GIFT"));
                Assert.True(guide.IsDoNoviceGuide(NOVICE_GUIDE_STEPS.NGS_NEW_PLAYER_GIFT));

                bool gunSet = false;
                int killedBoss = 0;
                List<int> rewards = new List<int>();
                GameEntry.Event.Subscribe(ChangeBetSuccessEventArgs.EventId, (s, e) => gunSet = true);
                GameEntry.Event.Subscribe(NoviceGuideRewardEventArgs.EventId, (s, e) =>
                {
                    NoviceGuideRewardEventArgs reward = (NoviceGuideRewardEventArgs)e;
                    rewards.AddRange(new[] { reward.Index, reward.Result, reward.RewardCount[0] });
                });
                long money = 0;
                GameEntry.Event.Subscribe(LuaEventID.EVENT_LOGIC_KILL_GUIDE_BOSS, (s, e) =>
                {
                    killedBoss = ((LuaCSharpEventArgs)e).Param1;
                    money = GameEntry.GameData.PlayerData.Money;
                });
                Assert.True(game.Host.FireLuaEvent("EVENT_UI_LOBBYMONEYFORM_ENTERROOM 1"));
                Assert.True(game.RunUntil(() => gunSet));

                // The boss flies in for 200 logic frames, then each of the auto-fire's hits counts; the 30th asks
                // for the reward (40149), which the server answers with 40074.
                Assert.True(game.Host.CallFromLua("NoviceGuideManager.StartBossNoviceGuide"));
                Assert.True(game.Host.FireLuaEvent("EVENT_UI_MONEYBATTLE_AUTO_SHOOTING 1"));
                Assert.True(game.RunUntil(() => killedBoss != 0, 30));

                PlayerDataModel player = GameEntry.GameData.PlayerData;
                long gold = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTEnemyAircraftDataTableReader>().GetInfo(1016).Value.Gold;
                Assert.Equal(new[] { 5, 0, (int)(gold * player.BetValue) }, rewards);
                Assert.Equal(1016, killedBoss);
                Assert.True(guide.IsDoNoviceGuide(NOVICE_GUIDE_STEPS.NGS_BOSS));
                Assert.False(guide.IsDoNoviceGuide(NOVICE_GUIDE_STEPS.NGS_WARHEAD));
                // The guide stops the auto-fire for 5 s; the reward's coins reach the counter before.
                Assert.True(game.RunUntil(() => player.Money >= money + rewards[2], 4));
            }
        }
    }
}
