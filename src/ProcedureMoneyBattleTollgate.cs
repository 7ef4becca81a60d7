/*
 * Runs the money battle itself. On enter it initializes and runs the battle logic, recreates the
 * fish cached from the server, opens the battle form and shows the player's aircraft. Each frame
 * it drives the sequence logic and the battle logic until BattleStepStatus asks either for the
 * result procedure or for the leave procedure with the login scene. The event handlers carry the
 * reconnect cycle. A reconnect start records the auto-shoot state and stops the battle. A
 * successful login ends the room reconnect, and a match-over reconnect begins it. At reconnect end
 * it replays the fish, reruns the battle, restores the gun index and re-enables auto-shoot on the
 * next bet change.
 */
using System;
using static Galvaro.GameEnumType;
using Galvaro;
using GameFramework;
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Procedure;
using Galvaro.Net;
using UnityEngine;
using UnityGameFramework.Runtime;
using EventArgs = GameFramework.Event.GameEventArgs;

namespace Galvaro 
{
    /// <summary>
    /// 流程--转盘试玩战场界面
    /// </summary>
    public class ProcedureMoneyBattleTollgate : ProcedureBase
    {  
        private BattleGameMoneyLogic mBattleLogic;
        /// <summary>
        /// Taken from the battle logic with an as-cast, so it is null if the manager is of another
        /// type.
        /// </summary>
        private PlayerAircraftMoneyManager mPlayerAircraftMgr;
        /// <summary>
        /// Entity id of the player aircraft shown in OnEnter, which OnShowEntitySuccess compares
        /// against each shown entity.
        /// </summary>
        private int mMyAircraftID = 0;
        /// <summary>
        /// Serial id returned when the battle form is opened.
        /// </summary>
        private int nBattleFormSerializeID = 0; 
        /// <summary>
        /// Serial id of the kick-out message box, or null when none is open; OnMessageBoxClose
        /// compares it against the closed box.
        /// </summary>
        private int? mCommonBoxSerialID = null;
        
        // 进入转盘界面
        protected override void OnEnter(IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);
            AddEvent();
            // The reconnect state is reset on entry, so values from an earlier battle are not
            // carried over.
            mLastShootStatus = -1;
            mIsReconnectChangeBet = false;
            mBattleLogic = GameEntry.GameLogic.BattleMoneyLogic;
            mPlayerAircraftMgr = mBattleLogic.PlayerAircraftMgr as PlayerAircraftMoneyManager;

            // The battle type is set before InitLogic and RunBattleGame are called.
            GameEntry.GameData.TollgateData.BattleType = BATTLE_TYPE.BT_MONEY;
            BattleStepStatus = BATTLE_STEP_STATUS.BNS_NONE;
            mBattleLogic.InitLogic(); // 内部初始化关卡房间配置数据需要用到
            mBattleLogic.RunBattleGame();
            
            // 回放鱼
            RecoveryFish();
            
            mCommonBoxSerialID = null;
            
            // 打开转盘界面
            nBattleFormSerializeID = UIExtension.OpenUIForm(GameEntry.UI, (int)Constant.UIFormID.UIMoneyBattleForm).Value;
            // The id is stored before the entity appears, so OnShowEntitySuccess can recognise its
            // own aircraft.
            mMyAircraftID = mBattleLogic.PlayerAircraftMgr.ShowPlayerAircraft();
            SoundExtension.PlayMusic(GameEntry.Sound, 2, null);
        }
        
        // 注册事件
        void AddEvent()
        {
            GameEntry.Event.Subscribe(ShowEntitySuccessEventArgs.EventId, OnShowEntitySuccess);
            
            GameEntry.Event.Subscribe(ReconnectAndLoginEventArgs.EventId, OnReconnectAndLoginState);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_MONEYBATTLE_RETURNLOBBY, OnReturnLobby);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_KICKOUT_BYSERVER, OnKickoutByServer);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_RETURN_LOGIN, OnReturnLogin);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_COMMONBOX_CLOSE, OnMessageBoxClose);
            // Subscribed here but removed last in RemoveEvent; the other subscriptions are removed
            // in the same order they were added.
            GameEntry.Event.Subscribe(LuaEventID.EVENT_START_RECONNECTLOGIN, OnStartReconnectLogin);
            
            GameEntry.Event.Subscribe(ChangeBetSuccessEventArgs.EventId, OnChangeBetSuccess);
        }

        // 注销事件
        void RemoveEvent()
        {
            GameEntry.Event.Unsubscribe(ShowEntitySuccessEventArgs.EventId, OnShowEntitySuccess);
            
            GameEntry.Event.Unsubscribe(ReconnectAndLoginEventArgs.EventId, OnReconnectAndLoginState);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_MONEYBATTLE_RETURNLOBBY, OnReturnLobby);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_KICKOUT_BYSERVER, OnKickoutByServer);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_RETURN_LOGIN, OnReturnLogin);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_COMMONBOX_CLOSE, OnMessageBoxClose);
            
            GameEntry.Event.Unsubscribe(ChangeBetSuccessEventArgs.EventId, OnChangeBetSuccess);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_START_RECONNECTLOGIN, OnStartReconnectLogin);
        }

        private void OnKickoutByServer(object sender, EventArgs e)
        {
            // The box is opened only when the event carries CommonEventArgs.
            CommonEventArgs args = e as CommonEventArgs;
            if (args != null)
            {
                // The serial id returned here is what OnMessageBoxClose waits for before it closes
                // the network.
                mCommonBoxSerialID = UIExtension.OpenUIForm(GameEntry.UI, (int)Constant.UIFormID.UIMessageBoxForm, GameEntry.Localization.GetString("Common.KickByServer"), null, null, (int)CommonBoxTipType.CBBT_LEFT_RIGHT, (int)SOUND.COMMON_OPEN_POPUP_SOUND_ID);
            }
        }

        private void OnReturnLogin(object sender,EventArgs e)
        {
            // Sends the logout request and the disconnect, then sets the status that makes
            // OnUpdate leave with the login scene.
            NetSenderHelper.SendLoginOutFishReq();
            NetSenderHelper.SendAgentDisconnectServer();
            BattleStepStatus = BATTLE_STEP_STATUS.BNS_BACKTOLOGIN;
        }
        
        private void OnMessageBoxClose(object sender, EventArgs e)
        {
            LuaCSharpEventArgs args = e as LuaCSharpEventArgs;
            if (args != null)
            {
                // Only the close of the kick-out box opened above leads back to login; other
                // message boxes are ignored.
                if (args.Param1 == mCommonBoxSerialID)
                {
                    GameEntry.GameLogic.ReconnectLoginLogic.CloseNetwork();
                    BattleStepStatus = BATTLE_STEP_STATUS.BNS_BACKTOLOGIN;
                    mCommonBoxSerialID = null;
                }
            }
        }
        
        // 重连时恢复鱼
        private void RecoveryFish()
        {
            // Existing enemy aircraft are cleared first, so the replayed fish are not added on top
            // of them.
            mBattleLogic.EnemyAircraftMgr.ClearAllAircraft();
            
            int currentFrame = mBattleLogic.ScriptMgr.GetCurrentRunningFrames();  // 客户端存在延迟
            for (int i = 0; i < GameEntry.GameData.ServerCacheData.RecoveryFishInfo.Count; i++)
            {
                var fish = GameEntry.GameData.ServerCacheData.RecoveryFishInfo[i];
                int fishType = fish.Item1;
                int uid = fish.Item2;
                int trackID = fish.Item3;
                int scriptID = fish.Item4;
                int createFlame = fish.Item5;
                int sceneTime = fish.Item6;
                // Elapsed frames since creation, clamped at zero; for example, current 1200 and
                // created 1150 give 50, while created 1250 gives 0.
                int nTime = currentFrame-createFlame;
                nTime = nTime < 0 ? 0 : nTime;
                
                // fishType 0 则是流程鱼 否则就是单独鱼
                if (fishType == 0 || sceneTime > 0)
                {
                    // The group path is taken for fishType 0, and also for any fish with a
                    // positive sceneTime, whatever its type.
                    Log.Debug($"RecoveryFish FishGroup FishType:{fishType} MainID:{uid} TrackID:{trackID} ScriptID:{scriptID} CreateFrame:{createFlame}");
                    CreateFishGroupEventArgs e = CreateFishGroupEventArgs.Create(fishType, uid, trackID, scriptID, nTime, sceneTime);
                    GameEntry.Event.Fire(this, e);
                }
                else
                {
                    // Single fish are recreated on their track with no group, a zero offset and no
                    // guide type.
                    Log.Debug($"RecoveryFish TrackFish FishType:{fishType} MainID:{uid} TrackID:{trackID} ScriptID:{scriptID} CreateFrame:{createFlame}");
                    CreateTrackFishEventArgs e = CreateTrackFishEventArgs.Create(fishType, uid, (int)ENEMY_GROUP_TYPE.RT_NO_GROUP, trackID, nTime, new Vector2(0,0), TOLLGATE_NOVICE_GUIDE_TYPE.TNGT_NONE);
                    GameEntry.Event.Fire(this, e);
                }
            }
            
            // 清空缓存恢复鱼列表
            GameEntry.GameData.ServerCacheData.RecoveryFishInfo.Clear();
        }

        // 当点击退出游戏
        private void OnReturnLobby(object sender, EventArgs e)
        {
            // Auto-shoot is turned off and the kick-out countdown stopped before the leave request
            // is sent.
            mBattleLogic.PlayerAircraftMgr.PlayerAircraft.SetShotAutoShoot(false, true, -1000);
            mBattleLogic.PlayerAircraftMgr.PlayerAircraft.StopKickOutCount();
            NetSenderHelper.SendLeaveGameReq();
        }

        // 飞机创建成功切换炮弹所有炮弹
        private void OnShowEntitySuccess(object server, EventArgs e)
        {
            ShowEntitySuccessEventArgs args = e as ShowEntitySuccessEventArgs;
            // Only the player aircraft created in OnEnter triggers the gun range update.
            if (mMyAircraftID == args.Entity.Id)
            {
                mPlayerAircraftMgr.ChangeRoomLegalMaxGunIndex();
            }
        }

        /// <summary>
        /// The gun index is cached on the first reconnect event; 0 means nothing is cached, and it
        /// is reset to 0 after it is restored.
        /// </summary>
        private uint mCurGunIndex = 0;
        
        // 重连跳转
        private void OnReconnectAndLoginState(object sender, EventArgs e)
        {
            ReconnectAndLoginEventArgs args = e as ReconnectAndLoginEventArgs;

            if (mCurGunIndex == 0)
            {
                mCurGunIndex = GameEntry.GameData.PlayerData.GunIndex;
            }
            
            if (args != null)
            {
                // A successful login ends the room reconnect, while MatchOverReconnect begins it.
                if (args.CurrentState == (int)ReconnectAndLoginState.LoginSucess)
                {
                    mBattleLogic.ReconnectCurrentRoomEnd();
                }
                else if (args.CurrentState == (int)ReconnectAndLoginState.MatchOverReconnect)
                {
                    mBattleLogic.ReconnectCurrentRoomBegin();
                }
                else if (args.CurrentState == (int)ReconnectAndLoginState.MatchOverReconnectEnd)
                {
                    
                    // Order: the fish are replayed before the battle runs again, and the bet flag
                    // is set before the gun index is restored, so the bet change that follows can
                    // re-enable auto-shoot.
                    RecoveryFish();
                    mBattleLogic.RunBattleGame();
                    
                    // 设置押分之后
                    mIsReconnectChangeBet = true;
                    mPlayerAircraftMgr.RecoverGunIndex(mCurGunIndex);
                    mCurGunIndex = 0;
                }
            }
        }
        
        // 开始重连的时候
        private int mLastShootStatus = -1;
        private void OnStartReconnectLogin(object sender, EventArgs e)
        {
            // 0 if the aircraft was shooting when the reconnect began, otherwise -1; manual
            // shooting also stores -1.
            mLastShootStatus = mPlayerAircraftMgr.PlayerAircraft.GetCurrentShootStatus() ? 0 : -1;
            if (mPlayerAircraftMgr.PlayerAircraft.mIsManualShoot == true)
            {
                mLastShootStatus = -1;
            }
            // The battle is stopped for the duration of the reconnect and restarted in
            // OnReconnectAndLoginState.
            GameEntry.GameLogic.BattleMoneyLogic.StopBattleGame();
        }
        
        bool mIsReconnectChangeBet = false;
        private void OnChangeBetSuccess(object sender, EventArgs e)
        {
            // Acts only on the first bet change after a reconnect end, then clears the flag.
            if (mIsReconnectChangeBet == true)
            {
                mPlayerAircraftMgr.PlayerAircraft.SetShotAutoShoot(true, true, mLastShootStatus);
                mIsReconnectChangeBet = false;
            }
        }

        
        // 退出转盘界面
        protected override void OnLeave(IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            base.OnLeave(procedureOwner, isShutdown);
            RemoveEvent();
        }

        protected override void OnUpdate(IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);
            // Other code can request these exits through the public BattleStepStatus property.
            switch (BattleStepStatus)
            {
                case BATTLE_STEP_STATUS.BNS_FORCERETURNLOBBY:
                    ChangeState<ProcedureMoneyBattleResult>(procedureOwner);
                    break;
                case BATTLE_STEP_STATUS.BNS_BACKTOLOGIN:
                    // The login scene is stored for ProcedureChangeScene to load after the leave
                    // procedure.
                    procedureOwner.SetData<VarInt>("NextSceneId", (int)SCENE_TYPE.ST_LOGIN_SCENE);
                    ChangeState<ProcedureMoneyBattleLeave>(procedureOwner);
                    break;
                default:
                    // Every other status, including BNS_NONE set on entry, keeps the battle
                    // running.
                    GameEntry.GameLogic.SeqLogic.OnUpdate(elapseSeconds, realElapseSeconds);
                    mBattleLogic.LogicUpdate(elapseSeconds, realElapseSeconds);
                    break;
            }
        }

        public BATTLE_STEP_STATUS BattleStepStatus { get; set; }
    }
}
