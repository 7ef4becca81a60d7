/*
 * Loads config assets and batches game-data change notifications for the rest of the game.
 * LoadCustomData asks the resource component for an asset and passes a ParseConfigDataInfo as user
 * data. On success the asset is routed by its kind to the track or data-table holders, a success
 * event fires and the asset is unloaded; on failure a failure event fires. AddDataChangeEvent
 * merges changes per data kind into a dictionary that LateUpdate fires and empties once per frame.
 * Start must have run with all three framework components present before loading works.
 */
using System.Collections.Generic;
using UnityEngine;
using GameFramework;
using GameFramework.Event;
using GameFramework.Resource;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    [DisallowMultipleComponent]
    public class GameDataComponent : GameFrameworkComponent
    {
        public TracksDataAssets TracksInfo { get; private set; } = new TracksDataAssets();
        public DataTableAssets DataTableInfo { get; private set; } = new DataTableAssets();

        public PlayerDataModel PlayerData { get; private set; } = new PlayerDataModel();
        public TollgateDataModel TollgateData { get; private set; } = new TollgateDataModel();
        public GameServerDataCache ServerCacheData { get; private set; } = new GameServerDataCache();
        public ServerDataModel ServerData { get; private set; } = new ServerDataModel();
        public DeviceDataModel DeviceData { get; private set; } = new DeviceDataModel();
        public ContextDataModel ContextData { get; private set; } = new ContextDataModel();
        public AccountSetting AccountSettingData { get; private set; } = new AccountSetting();
        public SystemSetting SystemSettingData { get; private set; } = new SystemSetting();

        private EventComponent m_EventComponent = null;
        private ResourceComponent m_ResourceComponent = null;
        private LoadAssetCallbacks mLoadDataFileCallBack = null;
        /// <summary>
        /// Pending change events keyed by data kind; it holds at most one args object per kind
        /// between two LateUpdate calls.
        /// </summary>
        private Dictionary<GameDataType.DATA_TYPE, GameDataChangeEventArgs> mDicDataChangeEvents = new Dictionary<GameDataType.DATA_TYPE, GameDataChangeEventArgs>();

        /// <summary>
        /// Each failed lookup returns before later fields are set, so a missing event component
        /// also leaves m_ResourceComponent null and makes LoadCustomData throw.
        /// </summary>
        private void Start()
        {
            if (UnityGameFramework.Runtime.GameEntry.GetComponent<BaseComponent>() == null)
            {
                Log.Fatal("Base component is invalid.");
                return;
            }

            m_EventComponent = UnityGameFramework.Runtime.GameEntry.GetComponent<EventComponent>();
            if (m_EventComponent == null)
            {
                Log.Fatal("Event component is invalid.");
                return;
            }

            m_ResourceComponent = UnityGameFramework.Runtime.GameEntry.GetComponent<ResourceComponent>();
            if (m_ResourceComponent == null)
            {
                Log.Fatal("Resource component is invalid.");
                return;
            }

            // One callback pair serves every load; the user data passed to LoadAsset comes back to
            // the handlers and tells the loads apart.
            mLoadDataFileCallBack = new LoadAssetCallbacks(OnLoadDataFileSuccess, OnLoadDataFileFailure);

            TollgateData.InitTollgateDataModel();
        }

        public void InitLocalSettingInfo()
        {
            AccountSettingData.InitSetting();
            SystemSettingData.InitSetting();
        }

        public void LoadCustomData(string strAssetPath, object userData)
        {
            if (m_ResourceComponent == null)
            {
                throw new GameFrameworkException("You must set resource manager first.");
            }
            m_ResourceComponent.LoadAsset(strAssetPath, mLoadDataFileCallBack, userData);
        }

        private void OnLoadDataFileFailure(string assetName, LoadResourceStatus status, string errorMessage, object userData)
        {
            Log.Error("GameDataComponent Load data file failed! name:{0} status:{1}", assetName, status);
            m_EventComponent.Fire(this, LoadCustomDataFailureEventArgs.Create(assetName, errorMessage, userData));
        }

        private void OnLoadDataFileSuccess(string assetName, object asset,
            float duration, object userData)
        {
            // The user data must be a ParseConfigDataInfo; anything else is logged and dropped,
            // with no success event and without unloading the asset.
            ParseConfigDataInfo parseConfigDataInfo = userData as ParseConfigDataInfo;
            if (parseConfigDataInfo == null)
            {
                Log.Error("GameDataComponent Load data file failed! name:{0} userData is invalid", assetName);
                return;
            }

            switch (parseConfigDataInfo.DataType)
            {
                case GameEnumType.GAMEASSET_TYPE.PAT_SCRIPTABLE:
                    TracksInfo.ParseTracksData(asset, parseConfigDataInfo);
                    break;

                case GameEnumType.GAMEASSET_TYPE.PAT_DATATABLE:
                    DataTableInfo.ParseDataTable(asset, parseConfigDataInfo);
                    break;


                // An unknown kind is only logged; the success event still fires and the asset is
                // still unloaded below.
                default:
                    Log.Error("GameData unknow datatype!");
                    break;
            }

            // 添加回调列表
            m_EventComponent.Fire(this, LoadCustomDataSuccessEventArgs.Create(assetName, duration, userData));
            // 调用卸载函数 卸载文件
            m_ResourceComponent.UnloadAsset(asset);
        }


        //会在内部监听引擎中的各类参数变化，通过EventComponent触发
        //业务层监听事件 从而驱动业务逻辑层代码 进行界面数据刷新
        public void AddDataChangeEvent(GameDataType.DATA_TYPE dataType,
            GameDataType.VALUE_TYPE valueType = GameDataType.VALUE_TYPE.VT_INT, long subDataType = 0L,
            long longValue = 0, float fValue = 0.0f, string strValue = null)
        {
            // A second call for a kind already pending this frame updates only the value field
            // that matches the stored ValueType, taking it from the new arguments, and ignores the
            // new valueType and subDataType. Example: a VT_INT call with 5 and then one with 8
            // fire a single event with IntValue 8.
            GameDataChangeEventArgs args = null;
            if (mDicDataChangeEvents.TryGetValue(dataType, out args))
            {
                switch (args.ValueType)
                {
                    case GameDataType.VALUE_TYPE.VT_INT:
                        args.IntValue = longValue;
                        break;

                    case GameDataType.VALUE_TYPE.VT_DOUBLE:
                        args.FloatValue = fValue;
                        break;

                    case GameDataType.VALUE_TYPE.VT_STRING:
                        args.StringValue = strValue;
                        break;

                }
            }
            else
            {
                args = GameDataChangeEventArgs.Create(dataType, valueType, subDataType, longValue, fValue, strValue);
                mDicDataChangeEvents.Add(dataType, args);
            }
        }

        /// <summary>
        /// Runs after the frame's Update calls, so changes recorded during the frame reach
        /// listeners once, in no guaranteed order across kinds.
        /// </summary>
        private void LateUpdate()
        {
            if (mDicDataChangeEvents.Count > 0)
            {
                foreach (var item in mDicDataChangeEvents)
                {
                    m_EventComponent.Fire(this, item.Value);
                }

                // Clearing drops this component's references to the fired args, so the next
                // frame's first call for each kind acquires a new one from the pool.
                mDicDataChangeEvents.Clear();
            }
        }
    }
}
