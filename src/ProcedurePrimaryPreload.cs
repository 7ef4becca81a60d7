/*
 * Performs the first asset load after the version-check scene and shows its progress on the
 * UICheckVersion view. Loading runs in two preload batches tracked by mLoadAssetsStep. Once the
 * Lua file config has loaded, batch 1 queues localization, config files, Lua files and data
 * tables; when it completes, the Lua environment is initialized and started, and batch 2 preloads
 * the UI form prefabs. When the second batch completes, the mask form is preloaded and
 * mAllAssetsLoadedComplete is set. OnUpdate waits for that flag and for the mask controller to
 * report loaded, then unloads the version-check scene and moves through ProcedureChangeScene to
 * GS_GAMELOGIN.
 */
using Galvaro.Net;
using GameFramework;
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Procedure;
using UnityGameFramework.Runtime;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Galvaro {
    public class ProcedurePrimaryPreload : ProcedureBase {
        /// <summary>
        /// Set only after the last batch finishes; OnUpdate also waits for the mask form before
        /// leaving.
        /// </summary>
        private bool mAllAssetsLoadedComplete = false;
        private UICheckVersion mCheckVersionView;

        /// <summary>
        /// 0 before loading starts, 1 during the data batch, 2 during the UI form batch; both the
        /// completion and progress handlers branch on it.
        /// </summary>
        private int mLoadAssetsStep = 0;
        /// <summary>
        /// Asset count of batch 1, used as the offset for batch 2 progress.
        /// </summary>
        private int mLoadAssetsCount;
        /// <summary>
        /// Batch 1 count plus the number of queued UI forms, so the progress bar spans both
        /// batches.
        /// </summary>
        private int mTotalAssetsCount;
        private PreloadUIFormList mPreloadUIFormList = new PreloadUIFormList();

        protected override void OnEnter(IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);

            // Events are subscribed before the view lookup, so even if the method returns early
            // they stay subscribed until OnLeave.
            AddEvent();
            mAllAssetsLoadedComplete = false;

            GameObject checkVersionView = GameObject.Find("CanvasCheckVersion/UICheckVersion");
            // Without the view, StartLoadAssets is never called, so no loading starts and OnUpdate
            // never leaves this procedure.
            if (checkVersionView == null)
            {
                Log.Error("Can't find the obj:UICheckVersion");
                return;
            }

            mCheckVersionView = checkVersionView.GetComponent<UICheckVersion>();
            if (mCheckVersionView == null)
            {
                Log.Error("Can't find the Component:UICheckVersion");
                return;
            }

            StartLoadAssets();
            Log.Debug("ProcedureLaunchPreload OnEnter");
            GameEntry.GameData.ContextData.IsCheckVersion = true;
            // Mute settings are stored as strings; only the value "1" mutes the group.
            GameEntry.Sound.Mute("Music", (GameEntry.GameData.SystemSettingData.GetGameSettingValue(Constant.GameSettingData.MusicMuted) == "1"));
            GameEntry.Sound.Mute("Sound", (GameEntry.GameData.SystemSettingData.GetGameSettingValue(Constant.GameSettingData.SoundMuted) == "1"));
        }

        protected override void OnLeave(IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            base.OnLeave(procedureOwner, isShutdown);
            RemoveEvent();
        }

        protected override void OnUpdate(IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);

            // Both conditions are needed: the flag marks the asset batches done, while the mask
            // form preload finishes separately.
            if (mAllAssetsLoadedComplete && Singleton<UIMaskController>.Instance.IsLoaded)
            {
                SceneManager.UnloadSceneAsync(Constant.AssetPath.CheckVersionScene);
                procedureOwner.SetData<VarInt>(Constant.ProcedureData.NextSceneId, (int)GameEnumType.GameScene.GS_GAMELOGIN);
                ChangeState<ProcedureChangeScene>(procedureOwner);
                GameEntry.UI.CloseAllUIForms();
            }
        }

        private void StartLoadAssets()
        {
            if (UnityGameFramework.Runtime.GameEntry.GetComponent<BaseComponent>() == null)
            {
                Log.Fatal("Base component is invalid.");
                return;
            }

            // Loading continues asynchronously, and the success event of this call drives
            // OnLoadLuaFilesConfgSuccess.
            GameEntry.Lua.LoadLuaFilesConfig();
        }

        private void AddEvent()
        {
            GameEntry.Event.Subscribe(LoadLuaFilesConfigSuccessEventArgs.EventId, OnLoadLuaFilesConfgSuccess);
            GameEntry.Event.Subscribe(PreloadProgressCompleteEventArgs.EventId, OnAllAssetsLoadedComplete);
            GameEntry.Event.Subscribe(PreloadProgressLoadingEventArgs.EventId, OnAssetsLoadingProgress);
        }

        private void RemoveEvent()
        {
            GameEntry.Event.Unsubscribe(LoadLuaFilesConfigSuccessEventArgs.EventId, OnLoadLuaFilesConfgSuccess);
            GameEntry.Event.Unsubscribe(PreloadProgressCompleteEventArgs.EventId, OnAllAssetsLoadedComplete);
            GameEntry.Event.Unsubscribe(PreloadProgressLoadingEventArgs.EventId, OnAssetsLoadingProgress);
        }

        private void OnLoadLuaFilesConfgSuccess(object sender, GameEventArgs e)
        {
            Log.Debug("OnLoadLuaFilesConfigSuccess! Start assetlist loading!");
            GameEntry.AssetPreload.ResetAssetPreloadInfo();

            PreloadLocalizationList preloadLocalizationList = new PreloadLocalizationList();
            preloadLocalizationList.AddOneAssetInfo(Constant.AssetPath.DefaultLocalizationFile, AssetUtility.GetDictionaryAsset(Constant.AssetPath.DefaultLocalizationFile));
            GameEntry.AssetPreload.AddAssetPreloadList(preloadLocalizationList);

            //加载配置文件
            PreloadConfigList preloadConfigList = new PreloadConfigList();
            preloadConfigList.AddOneAssetInfo("GameConfig", AssetUtility.GetConfigAsset(Constant.AssetPath.GameConfigFile));
            preloadConfigList.AddOneAssetInfo("PlatformConfig", AssetUtility.GetConfigAsset(Constant.AssetPath.PlatformConfigFile));
            GameEntry.AssetPreload.AddAssetPreloadList(preloadConfigList);

            //加载Lua预加载资源
            PreloadLuaFileList preloadLuaFileList = new PreloadLuaFileList();
            preloadLuaFileList.SetLuaFileInfo(GameEntry.Lua.LuaFileInfos);
            GameEntry.AssetPreload.AddAssetPreloadList(preloadLuaFileList);

            //游戏表格优先加载
            PreloadDataTableList preloadDataTableList = new PreloadDataTableList();
            preloadDataTableList.AddOneAssetInfo(typeof(DTGameConfigTableReader));
            preloadDataTableList.AddOneAssetInfo(typeof(DTUIFormDataTableReader));
            preloadDataTableList.AddOneAssetInfo(typeof(DTMyAircraftDataTableReader));
            preloadDataTableList.AddOneAssetInfo(typeof(DTAircraftPowerDataTableReader));
            preloadDataTableList.AddOneAssetInfo(typeof(DTSurviveTollgateDataTableReader));
            preloadDataTableList.AddOneAssetInfo(typeof(DTRoomConfigTableReader));
            preloadDataTableList.AddOneAssetInfo(typeof(DTSoundDataTableReader));
            preloadDataTableList.AddOneAssetInfo(typeof(DTAPKConfigTableReader));
            preloadDataTableList.AddOneAssetInfo(typeof(DTPropItemDataTableReader));
            GameEntry.AssetPreload.AddAssetPreloadList(preloadDataTableList);

            //启动预加载
            GameEntry.AssetPreload.StartPreloadAsset();

            // The step is set after starting the preload; the completion handler reads 1 to know
            // that the data batch ended.
            mLoadAssetsStep = 1;

            // The UI forms are only registered here, not loaded; their count is taken now so
            // progress can show both batches from the start.
            LoadAssetPrefabUIFormInit();
        }

        private void LoadAssetPrefabUIFormInit()
        {
            mPreloadUIFormList.AddOneAssetInfo(Constant.UIFormID.UIBattleForm, "Preload");
            mPreloadUIFormList.AddOneAssetInfo(Constant.UIFormID.UILobbyMainForm, "Preload");
            mPreloadUIFormList.AddOneAssetInfo(Constant.UIFormID.UIRoomSelectForm, "Preload");
            mPreloadUIFormList.AddOneAssetInfo(Constant.UIFormID.UINetDelayForm, "Preload");
            mPreloadUIFormList.AddOneAssetInfo(Constant.UIFormID.UINetWaitForm, "Preload");
            mPreloadUIFormList.AddOneAssetInfo(Constant.UIFormID.UINoticeForm, "Preload");
            mPreloadUIFormList.AddOneAssetInfo(Constant.UIFormID.UIFestivalNoticeForm, "Preload");
            mPreloadUIFormList.AddOneAssetInfo(Constant.UIFormID.UICommonBackgroundForm, "Preload");
            mPreloadUIFormList.AddOneAssetInfo(Constant.UIFormID.UINoviceGuideForm, "Preload");

            mLoadAssetsCount = GameEntry.AssetPreload.GetTotalPreloadAssetCount();
            // For example, 40 assets in batch 1 and the 9 forms queued above give mLoadAssetsCount
            // 40 and mTotalAssetsCount 49.
            mTotalAssetsCount = mLoadAssetsCount + mPreloadUIFormList.GetAssetInfoList().Count;
        }

        private void StartloadPrefabUIForm()
        {
            // With no forms queued, the second batch is skipped and the same finishing steps as
            // the step-2 completion run at once.
            if(mPreloadUIFormList.GetAssetInfoList().Count > 0)
            {
                //开始预加载UIForm，用于加载进度条
                GameEntry.AssetPreload.ResetAssetPreloadInfo();
                GameEntry.AssetPreload.AddAssetPreloadList(mPreloadUIFormList);
                GameEntry.AssetPreload.StartPreloadAsset();

                mLoadAssetsStep = 2;
            }
            else
            {
                Singleton<UIMaskController>.Instance.PreLoadMaskForm();
                mAllAssetsLoadedComplete = true;
            }
        }

        private void OnAllAssetsLoadedComplete(object sender, GameEventArgs e)
        {
            Log.Debug(string.Format("OnAllAssetsLoadedComplete!{0}", mLoadAssetsStep));
            if (1 == mLoadAssetsStep)
            {
                // Lua's external interface and common scripts are set up only after batch 1 has
                // loaded the Lua files and config tables.
                GameEntry.Lua.InitLuaEnvExternalInterface();
                GameEntry.Lua.InitLuaCommonScript();
                GameEntry.Lua.StartRunLuaLogic();
                StartloadPrefabUIForm();
            }
            else
            {
                // Any completion outside step 1 is treated as the end of the UI form batch.
                Singleton<UIMaskController>.Instance.PreLoadMaskForm();
                mAllAssetsLoadedComplete = true;
            }
        }

        private void OnAssetsLoadingProgress(object sender, GameEventArgs e)
        {
            PreloadProgressLoadingEventArgs ne = e as PreloadProgressLoadingEventArgs;
            // Unity's object bool check is false when the view was never found or has been
            // destroyed, and progress is then dropped.
            if (mCheckVersionView)
            {
                if(ne.TotalAssetsCount > 0)
                {
                    if(1 == mLoadAssetsStep)
                    {
                        // In step 1 the loaded count is shown against the two-batch total, for
                        // example 10 of 49.
                        mCheckVersionView.UpdateLoadingInfo(ne.LoadedAssetsCount, mTotalAssetsCount, GameEnumType.LOAD_TIP_TYPE.LTT_LOADFILE);
                    }
                    else
                    {
                        // In step 2 the batch 1 count is added, so 3 loaded forms show as 43 of 49
                        // in the example above.
                        mCheckVersionView.UpdateLoadingInfo(mLoadAssetsCount + ne.LoadedAssetsCount, mTotalAssetsCount, GameEnumType.LOAD_TIP_TYPE.LTT_LOADFILE);
                    }
                }
                else
                {
                    // An empty batch reports 0 of 0.
                    mCheckVersionView.UpdateLoadingInfo(0, 0, GameEnumType.LOAD_TIP_TYPE.LTT_LOADFILE);
                }
            }
        }
    }
}
