/*
 * Survive-mode player aircraft manager: it adds a pause subscription to the base events and shows
 * the aircraft entity from the player's stats, using FireSpeed and Attack where the coin mode uses
 * MoneyFireSpeed and BetValue.
 */
using GameEntityType = GameFramework.Event.GameEventArgs;
using GameDataTable = GameConfig;

namespace Galvaro
{
    /// <summary>
    /// 主角战机管理器
    /// </summary>
    public class PlayerAircraftSurviveManager : PlayerAircraftManager
    {
        protected override void AddEvents()
        {
            base.AddEvents();
            GameEntry.Event.Subscribe(PauseLogicEventArgs.EventId, OnPauseGame);
        }

        protected override void RemoveEvents()
        {
            base.RemoveEvents();
            GameEntry.Event.Unsubscribe(PauseLogicEventArgs.EventId, OnPauseGame);
        }

        /// <summary>
        /// 显示战机表现
        /// </summary>
        public override int ShowPlayerAircraft()
        {
            // Stats are read when the aircraft is shown; the returned serial id identifies the new
            // entity.
            var aircraftData = PlayerAircraftSurviveData.Create(GameEntry.Entity.GenerateSerialId(), 
                GameEntry.GameData.PlayerData.AircraftID, GameEntry.GameData.PlayerData.HP, 
                GameEntry.GameData.PlayerData.FireSpeed, GameEntry.GameData.PlayerData.BulletSpeed, 
                GameEntry.GameData.PlayerData.InvincibleTime,
                GameEntry.GameData.PlayerData.Attack,
                GameEntry.GameData.PlayerData.AircraftAssetPath);

            GameEntry.Entity.ShowPlayerSurviveAircraft(aircraftData);
            return aircraftData.Id;
        }

        protected void OnPauseGame(object sender, GameFramework.Event.GameEventArgs e)
        {
            var pauseLogicEventArgs = e as PauseLogicEventArgs;
            if (pauseLogicEventArgs != null && PlayerAircraft != null)
            {
                // Unlike the coin mode, every pause type sets the Pause flag directly.
                PlayerAircraft.Pause = pauseLogicEventArgs.PauseGame;
            }
        }
    }
}
