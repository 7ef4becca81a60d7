// Stand-in for the Game Framework: the config manager, named values kept as bool, int, float and string at once.
using System.Collections.Generic;

namespace GameFramework.Config
{
    public interface IConfigManager
    {
        bool HasConfig(string configName);

        bool AddConfig(string configName, bool boolValue, int intValue, float floatValue, string stringValue);

        int GetInt(string configName);

        int GetInt(string configName, int defaultValue);

        string GetString(string configName);

        string GetString(string configName, string defaultValue);
    }

    internal sealed class ConfigManager : GameFrameworkModule, IConfigManager
    {
        private readonly Dictionary<string, KeyValuePair<int, string>> m_Configs = new Dictionary<string, KeyValuePair<int, string>>();

        public bool HasConfig(string configName)
        {
            return configName != null && m_Configs.ContainsKey(configName);
        }

        /// <summary>
        /// False when the name is empty or already added.
        /// </summary>
        public bool AddConfig(string configName, bool boolValue, int intValue, float floatValue, string stringValue)
        {
            if (string.IsNullOrEmpty(configName) || m_Configs.ContainsKey(configName))
            {
                return false;
            }

            // Only the int and string values are kept, and boolValue and floatValue are dropped,
            // so the interface has no GetBool or GetFloat. The framework's config manager keeps
            // and returns all four values.
            m_Configs.Add(configName, new KeyValuePair<int, string>(intValue, stringValue));
            return true;
        }

        public int GetInt(string configName)
        {
            return Get(configName).Key;
        }

        public int GetInt(string configName, int defaultValue)
        {
            return HasConfig(configName) ? m_Configs[configName].Key : defaultValue;
        }

        public string GetString(string configName)
        {
            return Get(configName).Value;
        }

        public string GetString(string configName, string defaultValue)
        {
            return HasConfig(configName) ? m_Configs[configName].Value : defaultValue;
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
        }

        internal override void Shutdown()
        {
            m_Configs.Clear();
        }

        private KeyValuePair<int, string> Get(string configName)
        {
            if (!HasConfig(configName))
            {
                throw new GameFrameworkException(string.Format("Config name '{0}' is not exist.", configName));
            }

            return m_Configs[configName];
        }
    }
}
