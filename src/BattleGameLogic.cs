/*
 * Drives one battle by owning the script, aircraft, bullet, drop and effect managers and calling
 * them in a fixed order through init, start, per-step update and stop. The base class creates only
 * the server handler and the drop and effect managers. The script, aircraft and bullet managers
 * stay null until a subclass constructor assigns them, so InitLogic only works after such
 * construction. StartLogic registers the instance as GameEntry.GameLogic.CurrentBattleLogic and
 * StopLogic clears it, while LogicUpdate turns frame time into fixed steps that MainLogicUpdate
 * passes to the managers.
 */
using GameFramework.Event;
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
	public class BattleGameLogic : ILogic
	{
		// 服务器通信消息处理
		public BattleServerHandler ServerBattleHandler { get; protected set; } = new BattleServerHandler();
		// 脚本控制器
		public GameScriptManager ScriptMgr { get; protected set; } = null;
		// 玩家飞机控制器
		public PlayerAircraftManager PlayerAircraftMgr { get; protected set; } = null;
		// 敌方飞机控制器
		public EnemyAircraftManager EnemyAircraftMgr { get; protected set; } = null;
		// 我方子弹控制器
		public PlayerBulletManager PlayerBulletMgr { get; protected set; } = null;
		// 敌方子弹控制器
		public EnemyBulletManager EnemyBulletMgr { get; protected set; } = null;
		// ！掉落控制器
		public DropItemsManager DropManager { get; protected set; } = new DropItemsManager();
		//Effect控制器
		public EffectManager EffectManager { get; protected set; }  = new EffectManager();
		// 战斗是否开始
		public bool BattleGameStart { get; set; } = false;
		public virtual void InitLogic()
		{
			Log.Info("BattleGameLogic.InitBattleLogic InitBattleServerHandler, InitBulletManager, InitPlayerAircraftManager, InitTollgateInfo");
			PlayerBulletMgr.InitBulletManager();
			EnemyBulletMgr.InitBulletManager();
			EnemyAircraftMgr.InitEnemyAircraftManager();
			PlayerAircraftMgr.InitPlayerAircraftManager();
			ScriptMgr.InitTollgateInfo();
            DropManager.InitDropItemsManager();
            EffectManager.InitEffectManager();
		}

		public virtual void StartLogic()
		{
			// Registered before any manager starts, so CurrentBattleLogic already points here
			// while the start calls below run.
			GameEntry.GameLogic.CurrentBattleLogic = this;

			PlayerBulletMgr.StartBulletManager();
			EnemyBulletMgr.StartBulletManager();
			EnemyAircraftMgr.StartEnemyAircraftManager();
			ScriptMgr.StartTollgateInfo();
			PlayerAircraftMgr.StartPlayerAircraftManager();
            DropManager.StartDropManager();
            EffectManager.Start();
		}

		public virtual void StopLogic()
		{
			Log.Debug("Stop BattleGameLogic");
            GameEntry.GameLogic.CurrentBattleLogic = null;

            PlayerBulletMgr.StopBulletManager();
			EnemyBulletMgr.StopBulletManager();
			EnemyAircraftMgr.StopEnemyAircraftManager();
			ScriptMgr.StopTollgateInfo();
			PlayerAircraftMgr.StopPlayerAircraftManager();
			DropManager.StopDropManger();
            EffectManager.Stop();
		}

		public void OnNetClose(GameEventArgs e)
		{
			// On a closed connection, player fire stops, the player's aircraft (if any) switches
			// to auto-shoot and becomes invincible, and then the tollgate script stops. OnNetError
			// below repeats the same steps.
			PlayerBulletMgr.StopBulletManager();
			if (PlayerAircraftMgr.PlayerAircraft != null)
			{
				PlayerAircraftMgr.PlayerAircraft.SetShotAutoShoot();
				PlayerAircraftMgr.PlayerAircraft.AircraftStatus = GameEnumType.MYAIRCRAFT_STATUS.MAS_INVINCIBLE;
			}
			
			ScriptMgr.StopTollgateInfo();
		}
		public void OnNetError(GameEventArgs e)
		{
			PlayerBulletMgr.StopBulletManager();
			if (PlayerAircraftMgr.PlayerAircraft != null)
			{
				PlayerAircraftMgr.PlayerAircraft.SetShotAutoShoot();
				PlayerAircraftMgr.PlayerAircraft.AircraftStatus = GameEnumType.MYAIRCRAFT_STATUS.MAS_INVINCIBLE;
			}
			ScriptMgr.StopTollgateInfo();
		}
	
	public void SetSyncFramesInfo(int nDelayFrames, float fDelayTime)
		{
			mDelayFrames = nDelayFrames;
			mDelayTime = fDelayTime;
		}
	  
		/// <summary>
		/// Runs at most one fixed step per call, with a step length of 0.025 plus mDelayTime; any
		/// surplus stays in mCurTime - mLastUpdateTime and is used up one step per later call.
		/// Example: with mDelayTime 0.005 and mDelayFrames 1 the gate is 0.03, but the countdown
		/// zeroes the delay first, so that step is ticked and booked as 0.025.
		/// </summary>
		public void LogicUpdate(float elapseSeconds, float realElapseSeconds)
		{
			mCurTime += elapseSeconds;
			if (mCurTime - mLastUpdateTime >= (0.025f + mDelayTime))
			{
				if (mDelayFrames > 0)
				{
					--mDelayFrames;

					if (mDelayFrames <= 0)
					{
						mDelayTime = 0;
					}
				}
			}
			else
			{
				return;
			}

			MainLogicUpdate(0.025f+mDelayTime);
			mLastUpdateTime += (0.025f+mDelayTime);

		}

		/// <summary>
		/// Advances only the script and enemy managers, nCounts times with a zero delta; bullets,
		/// player and drops are not touched, and an nCounts of zero or less does nothing.
		/// </summary>
		public void ScriptUpdateCounts(int nCounts)
		{
			for (var index = 0; index < nCounts; ++index)
			{
				ScriptMgr.MainLogicUpdate(0);
				EnemyAircraftMgr.MainLogicUpdate(0);
			}
		}

		/// <summary>
		/// EffectManager is not ticked here, although StartLogic starts it.
		/// </summary>
		private void MainLogicUpdate(float fDeltaTime)
		{
			ScriptMgr.MainLogicUpdate(fDeltaTime);
			EnemyAircraftMgr.MainLogicUpdate(fDeltaTime);
			PlayerBulletMgr.MainLogicUpdate(fDeltaTime);
			EnemyBulletMgr.MainLogicUpdate(fDeltaTime);
			PlayerAircraftMgr.MainLogicUpdate(fDeltaTime);
			DropManager.MainLogicUpdate(fDeltaTime);
		}
		
		/// <summary>
		/// Hands the current tollgate data from GameEntry.GameData to the script manager and starts
		/// it unless a tollgate is already running, which is only logged. The sender and e
		/// parameters are unused and match an event handler signature.
		/// </summary>
		public virtual void RunBattleGame(object sender = null, GameEventArgs e = null)
		{
			Log.Debug("StartBattleGame!!!!!!!!!");
			TollgateDataModel tollgateModel = GameEntry.GameData.TollgateData;
			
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

		public virtual void StopBattleGame()
		{
			
		}

		public void ReconnectCurrentRoomBegin()
		{
		}

		/// <summary>
		/// Drops all enemy aircraft and both bullet pools once a room reconnect completes.
		/// </summary>
		public void ReconnectCurrentRoomEnd()
		{
			EnemyAircraftMgr.ClearAllAircraft();
			EnemyBulletMgr.ClearAllBullet();
			PlayerBulletMgr.ClearAllBullet();
		}
		private float mCurRealTime;
		/// <summary>
		/// Scaled time accumulated by LogicUpdate; mLastUpdateTime trails it by whole steps.
		/// </summary>
		private float mCurTime;
		private float mLastUpdateTime;
		private float mDelayFrames;
		private float mDelayTime;
	}
	
}
