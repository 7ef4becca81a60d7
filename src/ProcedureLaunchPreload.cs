/*
 * Procedure that prepares the resource system, starts the asset preload and loads the launch
 * config. It moves to ProcedureCheckVersion once the config has been handled (mChangeToNextScene)
 * and the preload has reported completion (mAllAssetsLoadedComplete). In editor resource mode the
 * preload starts at once and no config file is read. Otherwise the preload starts from the
 * InitResources callback, and the config comes from an asset bundle loaded asynchronously. A
 * ConditionalTask polls that request and, once it is done, reads LaunchConfig.txt, parses its
 * tab-separated rows into the config manager and unloads the bundle.
 */
using UnityEngine;
using GameFramework;
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Procedure;
using UnityGameFramework.Runtime;
using GameFramework.Config;
using GameFramework.Task;

namespace Galvaro
{
    /// <summary>
    /// 资源预加载流程。
    /// </summary>
    public class ProcedureLaunchPreload : ProcedureBase
    {
        /// <summary>
        /// CRLF is listed before CR so that a Windows line break splits once instead of leaving
        /// empty rows, which would be skipped anyway.
        /// </summary>
        private static readonly string[] RowSplitSeparator = new string[] { "\r\n", "\r", "\n" };
        private static readonly string[] ColumnSplitSeparator = new string[] { "\t" };
        private const int ColumnCount = 4;

        private bool mAllAssetsLoadedComplete;

        AssetBundleCreateRequest mAssetBundleRequest;
        AssetBundle mLaunchAsset;
        private ConditionalTask mLoadAssetBundleTask = null;

        private IConfigManager m_ConfigManager;
        protected override void OnEnter(IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);
            AddEvent();
            
            mAssetBundleRequest = null;
            mAllAssetsLoadedComplete = false;

            m_ConfigManager = GameFrameworkEntry.GetModule<IConfigManager>();
            // Without a config manager the method returns before any loading starts, so neither
            // completion flag is set.
            if (m_ConfigManager == null)
            {
                Log.Fatal("Config manager is invalid.");
                return;
            }

            if (GameEntry.Base.EditorResourceMode)
            {
                StartLoadAssets();
            }
            else
            {
                GameEntry.Resource.InitResources(InitResourceListCallBack);
            }

            LoadConfig();
        }


        protected override void OnUpdate(IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);

            if (mChangeToNextScene && mAllAssetsLoadedComplete)
            {
                ChangeState<ProcedureCheckVersion>(procedureOwner);
            }

        }

        public bool ParseConfig(string text)
        {
            try
            {
                string[] rows = text.Split(RowSplitSeparator, System.StringSplitOptions.None);
                for (int i = 0; i < rows.Length; i++)
                {
                    // Empty rows and rows starting with '#' are skipped.
                    if (rows[i].Length > 0 && rows[i][0] != '#')
                    {
                        string[] columns = rows[i].Split(ColumnSplitSeparator, System.StringSplitOptions.None);
                        // Each row needs exactly four tab-separated columns, and only the second
                        // (name) and fourth (value) are used. The first bad row stops parsing, but
                        // rows added before it stay in the config manager.
                        if (columns.Length != ColumnCount)
                        {
                            Log.Warning("Can not parse config '{0}'.", text);
                            return false;
                        }

                        string configName = columns[1];
                        string configValue = columns[3];

                        if (!AddConfig(configName, configValue))
                        {
                            Log.Warning("Can not add raw string with config name '{0}' which may be invalid or duplicate.", configName);
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (System.Exception exception)
            {
                Log.Warning("Can not parse config '{0}' with exception '{1}'.", text, exception.ToString());
                return false;
            }
        }

        void AddEvent()
        {
            GameEntry.Event.Subscribe(PreloadProgressCompleteEventArgs.EventId, OnAllAssetsLoadedComplete);
        }

        void RemoveEvent()
        {
            GameEntry.Event.Unsubscribe(PreloadProgressCompleteEventArgs.EventId, OnAllAssetsLoadedComplete);
        }

        protected bool AddConfig(string configName, string configValue)
        {
            bool boolValue;
            // Each TryParse leaves its default on failure. So the value "3" is stored as false, 3,
            // 3.0 and "3", and "true" is stored as true, 0, 0.0 and "true".
            bool.TryParse(configValue, out boolValue);

            int intValue;
            int.TryParse(configValue, out intValue);

            float floatValue;
            float.TryParse(configValue, out floatValue);

            return AddConfig(configName, boolValue, intValue, floatValue, configValue);
        }

        protected bool AddConfig(string configName, bool boolValue, int intValue, float floatValue, string stringValue)
        {
            return m_ConfigManager.AddConfig(configName, boolValue, intValue, floatValue, stringValue);
        }

        protected override void OnLeave(IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            base.OnLeave(procedureOwner, isShutdown);
            RemoveEvent();
        }

        /// <summary>
        /// Set once the launch config has been handled; together with mAllAssetsLoadedComplete it
        /// gates the switch in OnUpdate.
        /// </summary>
        bool mChangeToNextScene = false;

        void LoadConfig()
        {
            if (GameEntry.Base.EditorResourceMode)
            {
               
                mChangeToNextScene = true;
            }
            else
            {
                // The launch bundle is read straight from its file path with Unity's AssetBundle
                // API.
                mAssetBundleRequest = AssetBundle.LoadFromFileAsync(AssetUtility.GetLaunchAssetABPath());

                mLoadAssetBundleTask = GameEntry.Task.GenerateTask<ConditionalTask>();
                mLoadAssetBundleTask.SetCondition(CheckLoadAssetBundleOver);
                mLoadAssetBundleTask.SetCompleteAction(LoadAssetBundleTaskComplete);
            }
        }

        bool CheckLoadAssetBundleOver(ConditionalTask task)
        {
            // The identity check makes the condition true only for the task created in LoadConfig,
            // and only once the bundle request is done.
            return task == mLoadAssetBundleTask && mAssetBundleRequest.isDone;
        }

        void LoadAssetBundleTaskComplete(ConditionalTask task, string strReason)
        {
            if (task == mLoadAssetBundleTask)
            {
                if (mLaunchAsset == null)
                {
                    mLaunchAsset = mAssetBundleRequest.assetBundle;
                }

                // The text is parsed before Unload(true), because unloading with true also
                // destroys assets loaded from the bundle, including this TextAsset.
                TextAsset launchTextAsset = mLaunchAsset.LoadAsset<TextAsset>("LaunchConfig.txt");

                ParseConfig(launchTextAsset.text);
                //卸载ab包
                mLaunchAsset.Unload(true);
                mLaunchAsset = null;

                // This flag is set whether or not ParseConfig returned true.
                mChangeToNextScene = true;
            }
        }

        void OnAllAssetsLoadedComplete(object sender, GameEventArgs e)
        {
            Log.Debug("OnAllAssetsLoadedComplete!");
            mAllAssetsLoadedComplete = true;
        }

        void StartLoadAssets()
        {
            GameEntry.AssetPreload.ResetAssetPreloadInfo();
            PreloadLocalizationList assetLocalizeList = new PreloadLocalizationList();
            assetLocalizeList.AddOneAssetInfo("PreDefault", AssetUtility.GetDictionaryAsset("PreDefault", LoadType.Text));
            GameEntry.AssetPreload.AddAssetPreloadList(assetLocalizeList);

            GameEntry.AssetPreload.StartPreloadAsset();
        }

        void InitResourceListCallBack()
        {
            // Outside editor mode, the preload starts only after resource initialisation calls
            // back.
            StartLoadAssets();
        }
    }
}
