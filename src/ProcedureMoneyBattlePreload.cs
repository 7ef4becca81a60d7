/*
 * Preloads the assets for a money battle room while a loading form is shown, and moves into the
 * battle only after three conditions are met. Those conditions are: the preload lists have
 * finished, the server has reported logic init over, and the minimum loading-form time has passed.
 * OnEnter resets the flags and fills four preload lists using the room id from the tollgate data.
 * It then shows a scrolling background, starts the preload and a one-second timer, and starts the
 * money battle logic. The event handlers flip the flags, and OnUpdate closes all UI forms on one
 * frame and changes to the tollgate procedure on a later frame. A network failure during reconnect
 * sends it to the leave procedure with the lobby as the next scene.
 */
using System.Collections.Generic;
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
    /// 流程--转盘试玩界面
    /// </summary>
    public class ProcedureMoneyBattlePreload : ProcedureBase
    {
        protected override void OnEnter(IFsm<IProcedureManager> procedureOwner)
        {
            // 进行资源预加载
            base.OnEnter(procedureOwner);

            // Subscriptions are made before the preload starts, so its completion event reaches
            // OnAssetListLoadComplete.
            AddEvents();

            // The list is a field and outlives each entry, so the reconnect-login event id is
            // added only on the first entry and is not duplicated later.
            if (mLisNeedHandleEventIDs.Count <= 0)
            {
                mLisNeedHandleEventIDs.Add(LuaEventID.EVENT_START_RECONNECTLOGIN);
                
            }

            // 启动一个加载框, 并注册预加载完成时间
            UIExtension.OpenUIForm(GameEntry.UI, (int)Constant.UIFormID.UICommonLoadingForm, 1, LoadoingFormMinShowTime);

            // These flags persist on the procedure instance between entries, so they are cleared
            // here before any event or timer can set them.
            IsServerInitOver = false;
            mLoadComplete = false;
            mLoadingFormShowOver = false;
            mCloseAllUIForms = false;
            mIsBackToLobby = false;

            // 开始加载资源列表
            AddPreloadScripts();
            AddPreloadDataTable();
            AddPreloadPrefabUIForm();
            AddPreloadPrefabAircraft();
            
            // 显示背景图
            ScrollBackgroundData bgData = ScrollBackgroundData.Create(GameEntry.GameData.TollgateData.RoomID, GameEntry.GameData.TollgateData.RoomID, GameEntry.GameData.TollgateData.RoomID, 100f, new Vector3(0f, 0f, 0f), new Vector2(1.2f, 1f), (int)EntityExtra.EEntityExtraId.RowGridBg, "ScrollBackground");
            // The room id is passed as the first three values of the background data, and the data
            // also carries the grid background extra id.
            EntityExtension.ShowScrollBackground(GameEntry.Entity, bgData);
            
            // 开始预加载任务
            GameEntry.AssetPreload.ResetAssetPreloadInfo();
            GameEntry.AssetPreload.AddAssetPreloadList(mAssetTrackInfo);
            GameEntry.AssetPreload.AddAssetPreloadList(mAssetDataTableInfo);
            GameEntry.AssetPreload.AddAssetPreloadList(mPreloadUIFormList);
            GameEntry.AssetPreload.AddAssetPreloadList(mPreloadPrefabList);
            GameEntry.AssetPreload.StartPreloadAsset();

            // 最小加载时间设置
            LoadoingFormTimer = new GameTimer();
            // Fires after LoadoingFormMinShowTime (1.0 s). The loading form therefore stays up for
            // at least one second, even when the preload and the server finish sooner.
            GameEntry.Timer.SpawnTimer(LoadoingFormMinShowTime, () =>
            {
                GameEntry.Timer.UnspawnTimer(LoadoingFormTimer.TimerID);
                LoadoingFormTimer = null;

                mLoadingFormShowOver = true;
            });
            
            // The battle logic is started while the assets are still loading, not after the
            // preload completes.
            GameEntry.GameLogic.BattleMoneyLogic.StartLogic();
        }

        protected override void OnLeave(IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            base.OnLeave(procedureOwner, isShutdown);
            RemoveEvents();
        }

        protected override void OnUpdate(IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {   
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);
            
            // 预加载资源更新
            if (mLoadComplete && !IsServerInitOver)
            {
                // Runs each frame between preload completion and the server's init response. It
                // asks the event sequence to handle pending events, passing the id list that holds
                // only the reconnect-login event.
                GameEntry.GameLogic.SeqLogic.EventSequence.TryDoEvents(mLisNeedHandleEventIDs);
            }
            
            
            // 预加载完成,进入总览界面
            if (mLoadComplete && IsServerInitOver && mLoadingFormShowOver)
            {   
                // This is a two-frame step: the first frame closes every UI form, including the
                // loading form, and a later frame changes to the tollgate procedure.
                if (mCloseAllUIForms == false)
                {
                    UIExtension.CloseAllUIForms(GameEntry.UI);
                    mCloseAllUIForms = true;
                }
                else
                {
                    // 进入另外一个转盘游戏界面
                    ChangeState<ProcedureMoneyBattleTollgate>(procedureOwner);
                }
            }

            // This check is independent of the loading flags, so a network failure leaves at any
            // point of the preload.
            if (mIsBackToLobby)
            {
                    // ProcedureChangeScene reads this key to choose the scene it loads.
                    procedureOwner.SetData<VarInt>("NextSceneId", (int)SCENE_TYPE.ST_LOBBY_MAIN);
                    ChangeState<ProcedureMoneyBattleLeave>(procedureOwner);
            }
        }

        // 注册事件
        private void AddEvents()
        {
            // Each handler sets one of the flags that OnUpdate checks.
            GameEntry.Event.Subscribe(PreloadProgressCompleteEventArgs.EventId, OnAssetListLoadComplete);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_LOGIC_INIT_OVER_RES, OnLogicServerInitOverRes);
            GameEntry.Event.Subscribe(ReconnectAndLoginEventArgs.EventId, OnReconnectAndLoginState);
        }

        // 注销事件
        private void RemoveEvents()
        {
            GameEntry.Event.Unsubscribe(PreloadProgressCompleteEventArgs.EventId, OnAssetListLoadComplete);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_LOGIC_INIT_OVER_RES, OnLogicServerInitOverRes);
            GameEntry.Event.Unsubscribe(ReconnectAndLoginEventArgs.EventId, OnReconnectAndLoginState);
        }
        
        // 检查所有游戏资源配置 (脚本/场景/实体/)
        private void AddPreloadScripts()
        {
            // The track asset path is chosen from the room id, together with the script and track
            // base paths.
            mAssetTrackInfo.SetTrackAssetPath(AssetUtility.GetMoneyRandswatchAsset(GameEntry.GameData.TollgateData.RoomID), Constant.AssetPath.ScriptAssetPath, Constant.AssetPath.TrackAssetPath);
        }

        // 预加载静态数据
        private void AddPreloadDataTable()
        {
            // A data table is queued only when it is not yet loaded, so when both tables are
            // already loaded this list adds nothing.
            if (!GameEntry.GameData.DataTableInfo.IsDataTableLoaded<DTMyAircraftDataTableReader>())
            {
                mAssetDataTableInfo.AddOneAssetInfo(typeof(DTMyAircraftDataTableReader));
            }

            if (!GameEntry.GameData.DataTableInfo.IsDataTableLoaded<DTEnemyAircraftDataTableReader>())
            {
                mAssetDataTableInfo.AddOneAssetInfo(typeof(DTEnemyAircraftDataTableReader));
            }
        }

        // 加载预制界面
        private void AddPreloadPrefabUIForm()
        {
            // Looks up the room config row by room id; when no row is found, no UI forms are
            // queued.
            var roomInfo = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTRoomConfigTableReader>().GetInfoN((uint)GameEntry.GameData.TollgateData.RoomID);
            if (roomInfo != null)
            {
                for (int i = 0; i < roomInfo.Value.GlobalConfigParamCLength; i++)
                {
                    // Each GlobalConfigParamC entry is cast to a UI form id and queued with the
                    // "Preload" tag.
                    mPreloadUIFormList.AddOneAssetInfo((int)roomInfo.Value.GlobalConfigParamC(i), "Preload");
                }
            }
        }

        // 加载飞机预设
        private void AddPreloadPrefabAircraft()
        {
            var roomInfo = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTRoomConfigTableReader>().GetInfoN((uint)GameEntry.GameData.TollgateData.RoomID);
            if (roomInfo != null)
            {
                for (int i = 0; i < roomInfo.Value.GlobalConfigParamDLength; i++)
                {
                    // Each GlobalConfigParamD value names one enemy aircraft; for example, a value
                    // of 7 gives "Enemy/aircraft_7".
                    string aircratPath = $"Enemy/aircraft_{roomInfo.Value.GlobalConfigParamD(i)}";
                    
                    mPreloadPrefabList.AddOneAssetInfo(AssetUtility.GetEnemyAircraftAsset(aircratPath));
                }
            }

            // The player plane is queued whether or not the room row was found.
            mPreloadPrefabList.AddOneAssetInfo(AssetUtility.GetPlayerAircraftAsset("Player/player_plane_1"));
        }
        
        // 加载完成事件通知
        private void OnAssetListLoadComplete(object sender, EventArgs e)
        {
            PreloadProgressCompleteEventArgs args = (PreloadProgressCompleteEventArgs)e;

            // Besides setting the flag, completion tells the server that the client is ready for
            // battle.
            mLoadComplete = true;
            NetSenderHelper.SendClientBattleReady();
        }
        
        private void OnLogicServerInitOverRes(object sender, EventArgs e)
        {
            IsServerInitOver = true;
        }
        
        
        /// <summary>
        /// A successful login and a network failure are handled here; any other reconnect state is
        /// ignored.
        /// </summary>
        private void OnReconnectAndLoginState(object sender, EventArgs e)
        {
            ReconnectAndLoginEventArgs args = e as ReconnectAndLoginEventArgs;
            if (args != null)
            {
                // 已经登录了
                if (args.CurrentState == (int)ReconnectAndLoginState.LoginSucess)
                {   
                    // 保证玩家进入战场的状态是正确的, 不然服务器不会发490 包过来进行游戏初始化
                    if (mLoadComplete && !IsServerInitOver)
                    {
                        NetSenderHelper.SendClientBattleReady();
                    }
                    return;
                }
                // 网络失败
                else if (args.CurrentState == (int)ReconnectAndLoginState.NetworkFail)
                {
                    // OnUpdate sees this flag and leaves to the lobby.
                    mIsBackToLobby = true;
                }
            }
        }

        #region Value

        private bool mLoadComplete;
        private bool mLoadingFormShowOver;
        private bool mCloseAllUIForms;

        /// <summary>
        /// Set by the logic-init-over event and required, together with the two flags above, before
        /// OnUpdate can leave the preload.
        /// </summary>
        private bool IsServerInitOver { get; set; }

        // 加载需要的资源定义,如音效,场景,预制体等.
        private readonly PreloadTracksList mAssetTrackInfo = new PreloadTracksList();
        private readonly PreloadDataTableList mAssetDataTableInfo = new PreloadDataTableList();
        private readonly PreloadUIFormList mPreloadUIFormList = new PreloadUIFormList();
        private readonly PreloadPrefabList mPreloadPrefabList = new PreloadPrefabList();

        /// <summary>
        /// The same value is passed to the loading form and used as the timer delay.
        /// </summary>
        private readonly float LoadoingFormMinShowTime = 1.0f;

        private bool mIsBackToLobby = false;
        
        private GameTimer LoadoingFormTimer = null;

        /// <summary>
        /// Holds the event ids passed to TryDoEvents; it is filled once in OnEnter.
        /// </summary>
        private List<int> mLisNeedHandleEventIDs = new List<int>();

        #endregion
    }
}
