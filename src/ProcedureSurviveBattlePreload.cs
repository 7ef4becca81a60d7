/*
 * Runs the loading phase before a survive battle. OnEnter sets the battle type, opens the loading
 * form, picks the tollgate's track assets, queues data tables not yet loaded, shows the scrolling
 * background, starts the preload and a minimum-display timer, and starts the battle logic. Three
 * flags are set by the preload-complete event, the server's init reply and the timer. All three
 * must be true before OnUpdate closes the form and moves to the tollgate procedure. The
 * subscriptions made on entry are removed on leave.
 */
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Procedure;
using System.Collections.Generic;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class ProcedureSurviveBattlePreload : ProcedureBase
    {
        private PreloadTracksList mAssetTrackInfo = new PreloadTracksList(); //鱼群的资源
        private PreloadDataTableList mAssetDataTableInfo = new PreloadDataTableList();//数据表

        private bool mLoadComplete;//是否加载完成
        private bool mLoadingFormShowOver;//加载结束表现是否完成
        private readonly float LoadoingFormMinShowTime = 1f;//最短显示时间，用于动画表现

        private bool IsServerInitOver { get; set; }
        private GameTimer LoadoingFormTimer;
        private int LoadingFormId;
        /// <summary>
        /// Event ids that are handed to the event sequence while waiting for the server after the
        /// preload finishes.
        /// </summary>
        private List<int> mLisNeedHandleEventIDs = new List<int>();

        protected override void OnEnter(IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);
         
            AddEvent();

            // The count check keeps a re-entry into this procedure from adding the reconnect-login
            // id a second time.
            if(mLisNeedHandleEventIDs.Count <= 0)
            {
                mLisNeedHandleEventIDs.Add(LuaEventID.EVENT_START_RECONNECTLOGIN);
            }

            GameEntry.GameData.TollgateData.BattleType = GameEnumType.BATTLE_TYPE.BT_SURVIVE;

            mLoadComplete = false;
            // Reset on every entry, or a second battle would start before the server's init reply.
            IsServerInitOver = false;
            LoadingFormId = GameEntry.UI.OpenUIForm(Constant.UIFormID.UICommonLoadingForm, new object[] { 0, LoadoingFormMinShowTime }).Value;
            mLoadingFormShowOver = false;

            SetTollgate();

            //数据表
            if (!GameEntry.GameData.DataTableInfo.IsDataTableLoaded<DTMyAircraftDataTableReader>())
            {
                // Only tables that are not already loaded are queued for preload.
                mAssetDataTableInfo.AddOneAssetInfo(typeof(DTMyAircraftDataTableReader));
            }

            if (!GameEntry.GameData.DataTableInfo.IsDataTableLoaded<DTEnemyAircraftDataTableReader>())
            {
                mAssetDataTableInfo.AddOneAssetInfo(typeof(DTEnemyAircraftDataTableReader));
            }

            ScrollBackgroundData ScrollData = ScrollBackgroundData.Create(GameEntry.GameData.TollgateData.RoomID, GameEntry.GameData.TollgateData.RoomID, GameEntry.GameData.TollgateData.RoomID,
                100f, new UnityEngine.Vector3(0f, 0f, 0f), new UnityEngine.Vector2(1.2f, 1f), (int)GameEnumType.EntityExtType.Dynasty, "ScrollBackground");
            GameEntry.Entity.ShowScrollBackground(ScrollData);

            // Both lists must be added before StartPreloadAsset; completion arrives later through
            // the preload-complete event handled in OnAssetListLoadComplete.
            GameEntry.AssetPreload.ResetAssetPreloadInfo();
            GameEntry.AssetPreload.AddAssetPreloadList(mAssetTrackInfo);
            GameEntry.AssetPreload.AddAssetPreloadList(mAssetDataTableInfo);
            GameEntry.AssetPreload.StartPreloadAsset();

            //加载进度到100%和最短时间都达到要求，表示轨迹预加载结束
            LoadoingFormTimer = new GameTimer();
            // After the minimum show time of 1 second, the callback sets the display-over flag, so
            // even a preload that finishes at once keeps the form up for at least that long.
            GameEntry.Timer.SpawnTimer(LoadoingFormMinShowTime, () =>
            {
                GameEntry.Timer.UnspawnTimer(LoadoingFormTimer.TimerID);
                LoadoingFormTimer = null;

                mLoadingFormShowOver = true;
            });

            GameEntry.GameLogic.BattleSurviveLogic.StartLogic();
        }

        private void SetTollgate()
        {
            //正常进入该流程
            GameEntry.GameData.TollgateData.SetTollgateID();

            //从配置表中取所有对应的asset和dll，用Preload组建加载，并等待加载结束
            DTSurviveTollgateDataTableReader r = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTSurviveTollgateDataTableReader>();
            // The survive tollgate index selects the table row whose randswatch file id picks the
            // randswatch asset path; the script and track paths are fixed constants.
            int nSurviveRandSwatchId = r.GetInfoN((uint)GameEntry.GameData.TollgateData.SurviveTollgateIndex).Value.RandSwatchFilesID;
            mAssetTrackInfo.SetTrackAssetPath(AssetUtility.GetSurviveRandswatchAsset(nSurviveRandSwatchId), Constant.AssetPath.SurviveScriptAssetPath, Constant.AssetPath.SurviveTrackAssetPath);
        }

        protected override void OnLeave(IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            base.OnLeave(procedureOwner, isShutdown);

            RemoveEvent();
        }

        private void AddEvent()
        {
            GameEntry.Event.Subscribe(PreloadProgressCompleteEventArgs.EventId, OnAssetListLoadComplete);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_LOGIC_INIT_OVER_RES, OnLogicServerInitOverRes);
        }

        private void RemoveEvent()
        {
            GameEntry.Event.Unsubscribe(PreloadProgressCompleteEventArgs.EventId, OnAssetListLoadComplete);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_LOGIC_INIT_OVER_RES, OnLogicServerInitOverRes);
        }

        protected override void OnUpdate(IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);

            // All three conditions are needed: a preload done at 0.4 s and a server reply at 0.6 s
            // still wait until the timer fires at 1 s.
            if (mLoadComplete && IsServerInitOver && mLoadingFormShowOver)
            {
                GameEntry.UI.CloseUIForm(LoadingFormId);

                ChangeState<ProcedureSurviveBattleTollgate>(procedureOwner);
            }

            // Until the server confirms init, the pending event ids are passed to the event
            // sequence on every frame.
            if (mLoadComplete && !IsServerInitOver)
            {
                GameEntry.GameLogic.SeqLogic.EventSequence.TryDoEvents(mLisNeedHandleEventIDs);
            }
        }

        private void OnAssetListLoadComplete(object sender, GameEventArgs e)
        {
            PreloadProgressCompleteEventArgs ne = (PreloadProgressCompleteEventArgs)e;

            mLoadComplete = true;
            // The server is told the client is ready only once every queued preload asset has
            // loaded.
            Net.NetSenderHelper.SendClientBattleReady();
        }

        private void OnLogicServerInitOverRes(object sender, GameEventArgs e)
        {
            IsServerInitOver = true;
        }
    }
}
