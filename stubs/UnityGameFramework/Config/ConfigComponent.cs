// Stand-in for the Game Framework's Unity layer: the config component over the framework's config manager.
// LoadConfig reads a config text (the layout of DataTextRows: name in the second column, value in the fourth)
// through the resource component and answers with LoadConfigSuccessEventArgs or LoadConfigFailureEventArgs.
using GameFramework;
using GameFramework.Config;
using GameFramework.Event;
using GameFramework.Resource;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    public sealed class ConfigComponent : GameFrameworkComponent
    {
        private IConfigManager m_ConfigManager;
        private LoadAssetCallbacks m_LoadAssetCallbacks;

        protected override void Awake()
        {
            base.Awake();
            m_ConfigManager = GameFrameworkEntry.GetModule<IConfigManager>();
        }

        public bool HasConfig(string configName)
        {
            return m_ConfigManager.HasConfig(configName);
        }

        /// <summary>
        /// Throws when the config does not exist.
        /// </summary>
        public int GetInt(string configName)
        {
            return m_ConfigManager.GetInt(configName);
        }

        public int GetInt(string configName, int defaultValue)
        {
            return m_ConfigManager.GetInt(configName, defaultValue);
        }

        /// <summary>
        /// Throws when the config does not exist.
        /// </summary>
        public string GetString(string configName)
        {
            return m_ConfigManager.GetString(configName);
        }

        public string GetString(string configName, string defaultValue)
        {
            return m_ConfigManager.GetString(configName, defaultValue);
        }

        /// <summary>
        /// Reads the config asset and adds its entries; a name already present stops the parse.
        /// </summary>
        public void LoadConfig(string configName, string configAssetName, LoadType loadType, object userData)
        {
            if (m_LoadAssetCallbacks == null)
            {
                m_LoadAssetCallbacks = new LoadAssetCallbacks(OnLoadConfigSuccess, OnLoadConfigFailure);
            }

            // Here configName and loadType go unused and the asset is always requested as a
            // TextAsset at priority 0, while the real component reads the asset in the way that
            // loadType names.
            GameEntry.GetComponent<ResourceComponent>().LoadAsset(configAssetName, typeof(TextAsset), 0, m_LoadAssetCallbacks, userData);
        }

        private bool AddConfig(string configName, string configValue)
        {
            bool boolValue;
            bool.TryParse(configValue, out boolValue);
            int intValue;
            int.TryParse(configValue, out intValue);
            float floatValue;
            float.TryParse(configValue, out floatValue);
            return m_ConfigManager.AddConfig(configName, boolValue, intValue, floatValue, configValue);
        }

        private void OnLoadConfigSuccess(string assetName, object asset, float duration, object userData)
        {
            TextAsset textAsset = asset as TextAsset;
            string errorMessage = textAsset == null ? "Config asset is not a text." : DataTextRows.Parse(textAsset.text, AddConfig);
            GameEventArgs e = errorMessage == null
                ? (GameEventArgs)LoadConfigSuccessEventArgs.Create(userData)
                : LoadConfigFailureEventArgs.Create(errorMessage, userData);
            GameEntry.GetComponent<EventComponent>().Fire(this, e);
        }

        private void OnLoadConfigFailure(string assetName, LoadResourceStatus status, string errorMessage, object userData)
        {
            GameEntry.GetComponent<EventComponent>().Fire(this, LoadConfigFailureEventArgs.Create(errorMessage, userData));
        }
    }

    public sealed class LoadConfigSuccessEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(LoadConfigSuccessEventArgs).GetHashCode();

        public override int Id => EventId;

        public object UserData { get; private set; }

        internal static LoadConfigSuccessEventArgs Create(object userData)
        {
            LoadConfigSuccessEventArgs e = ReferencePool.Acquire<LoadConfigSuccessEventArgs>();
            e.UserData = userData;
            return e;
        }

        public override void Clear()
        {
            UserData = null;
        }
    }

    public sealed class LoadConfigFailureEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(LoadConfigFailureEventArgs).GetHashCode();

        public override int Id => EventId;

        public string ErrorMessage { get; private set; }

        public object UserData { get; private set; }

        internal static LoadConfigFailureEventArgs Create(string errorMessage, object userData)
        {
            LoadConfigFailureEventArgs e = ReferencePool.Acquire<LoadConfigFailureEventArgs>();
            e.ErrorMessage = errorMessage;
            e.UserData = userData;
            return e;
        }

        public override void Clear()
        {
            ErrorMessage = null;
            UserData = null;
        }
    }
}
