// Stand-in for the Game Framework's Unity layer: the localization component. A dictionary is a text file in
// the layout of DataTextRows (key in the second column, text in the fourth); LoadDictionary reads it through
// the resource component and answers with LoadDictionarySuccessEventArgs or LoadDictionaryFailureEventArgs.
using System.Collections.Generic;
using GameFramework;
using GameFramework.Event;
using GameFramework.Localization;
using GameFramework.Resource;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    public sealed class LocalizationComponent : GameFrameworkComponent
    {
        private readonly Dictionary<string, string> m_Dictionary = new Dictionary<string, string>();
        private LoadAssetCallbacks m_LoadAssetCallbacks;

        public Language Language { get; set; }

        /// <summary>
        /// "&lt;NoKey&gt;key" when no dictionary holds the key.
        /// </summary>
        public string GetString(string key)
        {
            string value;
            return key != null && m_Dictionary.TryGetValue(key, out value) ? value : string.Format("<NoKey>{0}", key);
        }

        /// <summary>
        /// Reads and parses the dictionary asset through the resource component; userData comes back in the event.
        /// </summary>
        public void LoadDictionary(string dictionaryName, string dictionaryAssetName, LoadType loadType, object userData)
        {
            if (m_LoadAssetCallbacks == null)
            {
                m_LoadAssetCallbacks = new LoadAssetCallbacks(OnLoadDictionarySuccess, OnLoadDictionaryFailure);
            }

            // This stub ignores dictionaryName and loadType and always loads with priority 0; the
            // asset is always parsed as text rows, while the framework also reads dictionaries by
            // the given load type.
            GameEntry.GetComponent<ResourceComponent>().LoadAsset(dictionaryAssetName, typeof(TextAsset), 0, m_LoadAssetCallbacks, userData);
        }

        private bool AddRawString(string key, string value)
        {
            if (key.Length == 0 || m_Dictionary.ContainsKey(key))
            {
                return false;
            }

            m_Dictionary.Add(key, value);
            return true;
        }

        private void OnLoadDictionarySuccess(string assetName, object asset, float duration, object userData)
        {
            TextAsset textAsset = asset as TextAsset;
            string errorMessage = textAsset == null ? "Dictionary asset is not a text." : DataTextRows.Parse(textAsset.text, AddRawString);
            GameEventArgs e = errorMessage == null
                ? (GameEventArgs)LoadDictionarySuccessEventArgs.Create(userData)
                : LoadDictionaryFailureEventArgs.Create(errorMessage, userData);
            GameEntry.GetComponent<EventComponent>().Fire(this, e);
        }

        private void OnLoadDictionaryFailure(string assetName, LoadResourceStatus status, string errorMessage, object userData)
        {
            GameEntry.GetComponent<EventComponent>().Fire(this, LoadDictionaryFailureEventArgs.Create(errorMessage, userData));
        }
    }

    /// <summary>
    /// Unlike the framework's event, this one carries only the user data, not the dictionary asset
    /// name or the load duration.
    /// </summary>
    public sealed class LoadDictionarySuccessEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(LoadDictionarySuccessEventArgs).GetHashCode();

        public override int Id => EventId;

        public object UserData { get; private set; }

        internal static LoadDictionarySuccessEventArgs Create(object userData)
        {
            LoadDictionarySuccessEventArgs e = ReferencePool.Acquire<LoadDictionarySuccessEventArgs>();
            e.UserData = userData;
            return e;
        }

        public override void Clear()
        {
            UserData = null;
        }
    }

    public sealed class LoadDictionaryFailureEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(LoadDictionaryFailureEventArgs).GetHashCode();

        public override int Id => EventId;

        public string ErrorMessage { get; private set; }

        public object UserData { get; private set; }

        internal static LoadDictionaryFailureEventArgs Create(string errorMessage, object userData)
        {
            LoadDictionaryFailureEventArgs e = ReferencePool.Acquire<LoadDictionaryFailureEventArgs>();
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
