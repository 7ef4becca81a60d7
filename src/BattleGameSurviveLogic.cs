/*
 * Battle logic for the survive mode, built like the money mode: the constructor puts survive-mode
 * managers into the base slots, and the server handler is bound after base initialization.
 */
using UnityGameFramework.Runtime;

namespace Galvaro
{
	public class BattleGameSurviveLogic : BattleGameLogic
	{
		public BattleGameSurviveLogic() : base()
		{
			ScriptMgr = new GameScriptSurviveManager();
			PlayerAircraftMgr = new PlayerAircraftSurviveManager();
			EnemyAircraftMgr = new EnemyAircraftSurviveManager();
			PlayerBulletMgr = new PlayerBulletSurviveManager();
			EnemyBulletMgr = new EnemyBulletSurviveManager();
		}

		public override void InitLogic()
		{
			base.InitLogic();
			ServerBattleHandler.InitBattleServerHandler(this);
		}
		
		public override void StartLogic()
		{
			base.StartLogic();
		}

		public override void StopLogic()
		{
			base.StopLogic();
		}

		/// <summary>
		/// CalcSurviveModelRandswatchID runs on the shared GameEntry tollgate data before that data
		/// is handed to the script manager, so each call recomputes the route ID before the
		/// tollgate can start.
		/// </summary>
		public override void RunBattleGame(object sender = null, GameFramework.Event.GameEventArgs e = null)
		{
			TollgateDataModel tollgateModel = GameEntry.GameData.TollgateData;
			// 生存场计算路线ID
			tollgateModel.CalcSurviveModelRandswatchID();
			// 设置关卡数据
            ScriptMgr.SetTollgateInfo(tollgateModel);
            if (!ScriptMgr.IsTollgateRunning())
            {
                ScriptMgr.RunTollgate();
            }
            else
            {
                Log.Error("error! the tollgate is already started!");
            }
		}

		/// <summary>
		/// Clears enemies and both bullet pools first, then sets auto-shoot on the player aircraft
		/// and stops its kick-out count if the aircraft exists.
		/// </summary>
		public override void StopBattleGame()
		{
			EnemyAircraftMgr.ClearAllAircraft();
			EnemyBulletMgr.ClearAllBullet();
			PlayerBulletMgr.ClearAllBullet();
			if (PlayerAircraftMgr.PlayerAircraft)
			{
				PlayerAircraftMgr.PlayerAircraft.SetShotAutoShoot();
				PlayerAircraftMgr.PlayerAircraft.StopKickOutCount();
			}
		}
		
	}
}
