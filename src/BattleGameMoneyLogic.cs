/*
 * Battle logic for the money mode. The constructor fills the base class's null manager slots with
 * money-mode managers, and InitLogic runs the base initialization before binding the server
 * handler to this instance.
 */
using Galvaro.Net.PB;

namespace Galvaro
{
    public class BattleGameMoneyLogic : BattleGameLogic
    {
        public BattleGameMoneyLogic() : base()
        {
            ScriptMgr = new GameScriptMoneyManager();
            PlayerAircraftMgr = new PlayerAircraftMoneyManager();
            EnemyAircraftMgr = new EnemyAircraftMoneyManager();
            PlayerBulletMgr = new PlayerBulletMoneyManager();
            EnemyBulletMgr = new EnemyBulletMoneyManager();
        }

        public override void InitLogic()
        {
            base.InitLogic();
            ServerBattleHandler.InitBattleServerHandler(this);
        }
        
        /// <summary>
        /// Matches the base version, except that an already-running tollgate is logged at debug
        /// level rather than as an error.
        /// </summary>
        public override void RunBattleGame(object sender = null, GameFramework.Event.GameEventArgs e = null)
        {
            TollgateDataModel tollgateModel = GameEntry.GameData.TollgateData;
            ScriptMgr.SetTollgateInfo(tollgateModel);
            if (!ScriptMgr.IsTollgateRunning())
            {
                ScriptMgr.RunTollgate();
            }
            else
            {
                UnityGameFramework.Runtime.Log.Debug("error! the tollgate is already started!");
            }
        }

        /// <summary>
        /// Ends a battle by switching the player aircraft, if present, to auto-shoot and clearing
        /// every enemy aircraft and both bullet pools. The tollgate and managers are not stopped
        /// here; that happens in StopLogic.
        /// </summary>
        public override void StopBattleGame()
        {
            if (PlayerAircraftMgr.PlayerAircraft != null)
            {
                PlayerAircraftMgr.PlayerAircraft.SetShotAutoShoot();
            }
            EnemyAircraftMgr.ClearAllAircraft();
            EnemyBulletMgr.ClearAllBullet();
            PlayerBulletMgr.ClearAllBullet();
        }
    }
}
