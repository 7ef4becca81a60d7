// The host's log of the battle, in place of what the Lua battle form (not in the project) would show: each enemy
// shown, each kill (EVENT_LOGIC_KILL_ENEMY and _GUIDE_BOSS, which the game sends to Lua; FishDeadEventArgs in the survive battle),
// the gold number dropped where the enemy died, the player's money whenever it changes (GameDataChangeEventArgs
// DT_MONEY) and the player's death (PlayerDeadEventArgs).
using System;
using GameFramework.Event;
using UnityGameFramework.Runtime;

namespace Galvaro.Run
{
    internal sealed class BattleLog
    {
        private long m_Money;

        public BattleLog(EventComponent events)
        {
            events.Subscribe(ShowEntitySuccessEventArgs.EventId, OnShowEntitySuccess);
            events.Subscribe(LuaEventID.EVENT_LOGIC_KILL_ENEMY, OnKillEnemy);
            events.Subscribe(LuaEventID.EVENT_LOGIC_KILL_GUIDE_BOSS, (s, e) => Console.WriteLine("Guide boss killed: type {0}", ((LuaCSharpEventArgs)e).Param1));
            events.Subscribe(GameDataChangeEventArgs.EventId, OnGameDataChange);
            events.Subscribe(FishDeadEventArgs.EventId, OnFishDead);
            events.Subscribe(PlayerDeadEventArgs.EventId, OnPlayerDead);
        }

        private void OnShowEntitySuccess(object sender, GameEventArgs e)
        {
            EntityLogic logic = ((ShowEntitySuccessEventArgs)e).Entity.Logic;
            EnemyAircraftLogic enemy = logic as EnemyAircraftLogic;
            if (enemy != null && enemy.AircraftData != null)
            {
                Console.WriteLine("Enemy shown: type {0} (main {1}, sub {2})", enemy.AircraftData.TypeId, enemy.AircraftData.MainID, enemy.AircraftData.SubID);
            }

            DropGoldNumLogic number = logic as DropGoldNumLogic;
            if (number != null && number.DropNumData != null && number.DropNumData.GoldNumJumpType == GameEnumType.GOLD_NUM_JUMP_TYPE.GNJT_JUMP_PLAYERGROUND)
            {
                Console.WriteLine("Gold drop: {0}", number.DropNumData.ShowText);
            }
        }

        private void OnKillEnemy(object sender, GameEventArgs e)
        {
            Console.WriteLine("Enemy killed: type {0}", ((LuaCSharpEventArgs)e).Param1);
        }

        private void OnFishDead(object sender, GameEventArgs e)
        {
            FishDeadEventArgs dead = (FishDeadEventArgs)e;
            Console.WriteLine("Enemy killed: type {0} (main {1}, sub {2})", dead.FishType, dead.FishMainID, dead.FishSubID);
        }

        private void OnPlayerDead(object sender, GameEventArgs e)
        {
            Console.WriteLine("Player dead");
        }

        private void OnGameDataChange(object sender, GameEventArgs e)
        {
            GameDataChangeEventArgs change = (GameDataChangeEventArgs)e;
            if (change.DataType == GameDataType.DATA_TYPE.DT_MONEY)
            {
                Console.WriteLine("Money: {0} ({1:+0;-0})", change.IntValue, change.IntValue - m_Money);
                m_Money = change.IntValue;
            }
        }
    }
}
