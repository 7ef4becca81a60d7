/*
 * Runs a preload round over PreloadAssetInfo entries and counts how each asset answers.
 * StartPreloadAsset flattens the added lists into the round, marks each entry loading and hands it
 * to the loader for its asset type. Prefabs, Lua files and UI forms go to the resource component.
 * The game data, config and localization components handle the rest, and their success and failure
 * events come back here. Every answer funnels into OnAssetAnswered, which counts it once, and
 * Update raises completion when the counts cover the round.
 */
using System;
using System.Collections.Generic;
using GameFramework;
using GameFramework.Event;
using GameFramework.Resource;
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    /// <summary>
    /// Loads the assets of the preload lists a procedure adds, one round at a time: Reset, Add the
    /// lists, Start. Each loaded asset raises PreloadProgressLoadingEventArgs, each failed one
    /// PreloadProgressErrorEventArgs, and once every asset of the round has answered the round ends
    /// with one PreloadProgressCompleteEventArgs, raised from Update.
    /// </summary>
    [DisallowMultipleComponent]
    public class PreloadComponent : GameFrameworkComponent
    {
        /// <summary>
        /// Lists added since the last reset; the round is copied from them when it starts.
        /// </summary>
        private readonly List<PreloadAssetList> mLisPreloadAssetLists = new List<PreloadAssetList>();
        /// <summary>
        /// The assets of the running round, taken from the lists when the round starts.
        /// </summary>
        private readonly List<PreloadAssetInfo> mLisRoundAssetInfos = new List<PreloadAssetInfo>();
        /// <summary>
        /// Successes and failures of the running round; their sum, set against the round size,
        /// decides completion.
        /// </summary>
        private int mLoadedAssetsCount = 0;
        private int mFailedAssetsCount = 0;
        /// <summary>
        /// True from the start until completion is raised or the round is reset, which keeps Update
        /// from raising completion twice.
        /// </summary>
        private bool mIsPreloading = false;

        private EventComponent m_EventComponent = null;
        private ResourceComponent m_ResourceComponent = null;
        private LoadAssetCallbacks mLoadAssetCallbacks = null;

        private void Start()
        {
            m_EventComponent = UnityGameFramework.Runtime.GameEntry.GetComponent<EventComponent>();
            m_ResourceComponent = UnityGameFramework.Runtime.GameEntry.GetComponent<ResourceComponent>();
            // One callback pair serves every resource load; the PreloadAssetInfo travels as user
            // data to tell the loads apart.
            mLoadAssetCallbacks = new LoadAssetCallbacks(OnLoadAssetSuccess, OnLoadAssetFailure);

            // Scriptable, config and dictionary loads answer through events rather than callbacks.
            m_EventComponent.Subscribe(LoadCustomDataSuccessEventArgs.EventId, OnLoadCustomDataSuccess);
            m_EventComponent.Subscribe(LoadCustomDataFailureEventArgs.EventId, OnLoadCustomDataFailure);
            m_EventComponent.Subscribe(LoadConfigSuccessEventArgs.EventId, OnLoadConfigSuccess);
            m_EventComponent.Subscribe(LoadConfigFailureEventArgs.EventId, OnLoadConfigFailure);
            m_EventComponent.Subscribe(LoadDictionarySuccessEventArgs.EventId, OnLoadDictionarySuccess);
            m_EventComponent.Subscribe(LoadDictionaryFailureEventArgs.EventId, OnLoadDictionaryFailure);
        }

        /// <summary>
        /// Drops the lists and any round still running; answers for its assets are ignored. The
        /// lists themselves are not cleared.
        /// </summary>
        public void ResetAssetPreloadInfo()
        {
            // Clearing the round makes OnAssetAnswered drop late answers for its assets, and
            // clearing the flag stops Update from raising completion for it.
            mLisPreloadAssetLists.Clear();
            mLisRoundAssetInfos.Clear();
            mLoadedAssetsCount = 0;
            mFailedAssetsCount = 0;
            mIsPreloading = false;
        }

        public void AddAssetPreloadList(PreloadAssetList preloadAssetList)
        {
            mLisPreloadAssetLists.Add(preloadAssetList);
        }

        /// <summary>
        /// Number of assets in the added lists, i.e. of the current round.
        /// </summary>
        public int GetTotalPreloadAssetCount()
        {
            // Recounted from the lists on each call, so it matches the round only while the lists
            // are unchanged since the start.
            int nCount = 0;
            foreach (PreloadAssetList preloadAssetList in mLisPreloadAssetLists)
            {
                nCount += preloadAssetList.GetAssetInfoList().Count;
            }

            return nCount;
        }

        public void StartPreloadAsset()
        {
            // A second start without a reset rebuilds the round from the same lists and loads
            // every asset again.
            mLisRoundAssetInfos.Clear();
            foreach (PreloadAssetList preloadAssetList in mLisPreloadAssetLists)
            {
                mLisRoundAssetInfos.AddRange(preloadAssetList.GetAssetInfoList());
            }

            mLoadedAssetsCount = 0;
            mFailedAssetsCount = 0;
            // With an empty round, the next Update sees 0 >= 0 and raises completion at once.
            mIsPreloading = true;

            // Loads may answer at once, so the loop runs over a copy.
            foreach (PreloadAssetInfo assetInfo in mLisRoundAssetInfos.ToArray())
            {
                // The status is set before the load so that an answer given during LoadAsset
                // already passes the loading check.
                assetInfo.Status = GameEnumType.PRELOADASSET_STATUS.PS_LOADING;
                LoadAsset(assetInfo);
            }
        }

        private void Update()
        {
            // Completion comes from here, a frame after the last answer at the earliest; e.g. 7
            // loaded and 3 failed of 10 gives 10 >= 10, and the flag turns off so it fires once.
            if (mIsPreloading && mLoadedAssetsCount + mFailedAssetsCount >= mLisRoundAssetInfos.Count)
            {
                mIsPreloading = false;
                m_EventComponent.Fire(this, PreloadProgressCompleteEventArgs.Create());
            }
        }

        private void LoadAsset(PreloadAssetInfo assetInfo)
        {
            switch (assetInfo.AssetType)
            {
                case GameEnumType.GAMEASSET_TYPE.PAT_SCRIPTABLE:
                    // Parsed by GameDataComponent, which answers with LoadCustomData* events.
                    GameEntry.GameData.LoadCustomData(assetInfo.AssetPath, assetInfo.UserData);
                    break;

                case GameEnumType.GAMEASSET_TYPE.PAT_CONFIGTXT:
                    // A config entry's UserData must be a (name, LoadType) tuple or the cast
                    // throws; the entry itself is passed on so the config events can return it.
                    Tuple<string, LoadType> config = (Tuple<string, LoadType>)assetInfo.UserData;
                    GameEntry.Config.LoadConfig(config.Item1, assetInfo.AssetPath, config.Item2, assetInfo);
                    break;

                case GameEnumType.GAMEASSET_TYPE.PAT_LOCALIZATION:
                    Tuple<string, LoadType> dictionary = (Tuple<string, LoadType>)assetInfo.UserData;
                    GameEntry.Localization.LoadDictionary(dictionary.Item1, dictionary.Item2, assetInfo);
                    break;

                case GameEnumType.GAMEASSET_TYPE.PAT_UIFORM:
                    // The form's prefab is known only through its DTUIFormData row.
                    DTUIFormDataTableReader uiFormReader = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTUIFormDataTableReader>();
                    // A missing reader or row fails the asset right away, counted like any other
                    // failure.
                    GameConfig.DTUIFormData? dtUIForm = uiFormReader != null ? uiFormReader.GetInfoN((uint)assetInfo.UIFormID) : null;
                    if (dtUIForm == null)
                    {
                        OnAssetAnswered(assetInfo, false, Utility.Text.Format("No DTUIFormData row for form {0}.", assetInfo.UIFormID));
                        break;
                    }

                    m_ResourceComponent.LoadAsset(AssetUtility.GetUIFormAsset(dtUIForm.Value.AssetPath), mLoadAssetCallbacks, assetInfo);
                    break;

                case GameEnumType.GAMEASSET_TYPE.PAT_LUAFILE:
                case GameEnumType.GAMEASSET_TYPE.PAT_PREFAB:
                    // These load straight from their asset path through the shared callbacks.
                    m_ResourceComponent.LoadAsset(assetInfo.AssetPath, mLoadAssetCallbacks, assetInfo);
                    break;

                default:
                    // Unknown types fail at once so the round can still complete.
                    OnAssetAnswered(assetInfo, false, Utility.Text.Format("Unknown asset type {0}.", assetInfo.AssetType));
                    break;
            }
        }

        /// <summary>
        /// Counts the answer of an asset of the running round; other answers are ignored.
        /// </summary>
        private void OnAssetAnswered(PreloadAssetInfo assetInfo, bool bSuccess, string strError)
        {
            // The loading check counts a repeated answer only once, and the Contains check drops
            // answers for entries outside this round, such as those of a reset round.
            if (assetInfo == null || assetInfo.Status != GameEnumType.PRELOADASSET_STATUS.PS_LOADING || !mLisRoundAssetInfos.Contains(assetInfo))
            {
                return;
            }

            // Failures are marked loaded too, so the entry is settled either way.
            assetInfo.Status = GameEnumType.PRELOADASSET_STATUS.PS_LOADED;
            if (bSuccess)
            {
                mLoadedAssetsCount++;
                // The progress pair counts successes only; e.g. three loads of 10 give 3 of 10
                // even if two other assets failed.
                m_EventComponent.Fire(this, PreloadProgressLoadingEventArgs.Create(mLoadedAssetsCount, mLisRoundAssetInfos.Count));
            }
            else
            {
                mFailedAssetsCount++;
                Log.Error("Preload asset '{0}' failed: {1}", assetInfo.AssetPath, strError);
                m_EventComponent.Fire(this, PreloadProgressErrorEventArgs.Create());
            }
        }

        private void OnLoadAssetSuccess(string assetName, object asset, float duration, object userData)
        {
            PreloadAssetInfo assetInfo = userData as PreloadAssetInfo;
            // For a Lua file, the UserData is its Lua name and the asset must be a TextAsset; the
            // script is passed on before the answer is counted.
            if (assetInfo != null && assetInfo.AssetType == GameEnumType.GAMEASSET_TYPE.PAT_LUAFILE)
            {
                // The script text goes to the Lua component.
                m_EventComponent.Fire(this, ReferencePool.Acquire<LoadLuaSuccessEventArgs>().Fill(assetName, (string)assetInfo.UserData, ((TextAsset)asset).text, duration));
            }

            // User data that is null or not a PreloadAssetInfo gives null here, which
            // OnAssetAnswered ignores.
            OnAssetAnswered(assetInfo, true, null);
        }

        private void OnLoadAssetFailure(string assetName, LoadResourceStatus status, string errorMessage, object userData)
        {
            OnAssetAnswered(userData as PreloadAssetInfo, false, Utility.Text.Format("{0} {1}", status, errorMessage));
        }

        private void OnLoadCustomDataSuccess(object sender, GameEventArgs e)
        {
            // Custom data events carry the ParseConfigDataInfo rather than the entry, so the entry
            // is looked up by it.
            OnAssetAnswered(FindRoundAsset(((LoadCustomDataSuccessEventArgs)e).UserData), true, null);
        }

        private void OnLoadCustomDataFailure(object sender, GameEventArgs e)
        {
            LoadCustomDataFailureEventArgs ne = (LoadCustomDataFailureEventArgs)e;
            OnAssetAnswered(FindRoundAsset(ne.UserData), false, ne.ErrorMessage);
        }

        private void OnLoadConfigSuccess(object sender, GameEventArgs e)
        {
            OnAssetAnswered(((LoadConfigSuccessEventArgs)e).UserData as PreloadAssetInfo, true, null);
        }

        private void OnLoadConfigFailure(object sender, GameEventArgs e)
        {
            LoadConfigFailureEventArgs ne = (LoadConfigFailureEventArgs)e;
            OnAssetAnswered(ne.UserData as PreloadAssetInfo, false, ne.ErrorMessage);
        }

        private void OnLoadDictionarySuccess(object sender, GameEventArgs e)
        {
            OnAssetAnswered(((LoadDictionarySuccessEventArgs)e).UserData as PreloadAssetInfo, true, null);
        }

        private void OnLoadDictionaryFailure(object sender, GameEventArgs e)
        {
            LoadDictionaryFailureEventArgs ne = (LoadDictionaryFailureEventArgs)e;
            OnAssetAnswered(ne.UserData as PreloadAssetInfo, false, ne.ErrorMessage);
        }

        /// <summary>
        /// The asset of the running round that was loaded with this user data (its
        /// ParseConfigDataInfo).
        /// </summary>
        private PreloadAssetInfo FindRoundAsset(object userData)
        {
            // UserData is compared by reference and only scriptable entries are searched; the
            // first match is returned, or null if there is none.
            return mLisRoundAssetInfos.Find(assetInfo => assetInfo.AssetType == GameEnumType.GAMEASSET_TYPE.PAT_SCRIPTABLE && assetInfo.UserData == userData);
        }
    }
}
