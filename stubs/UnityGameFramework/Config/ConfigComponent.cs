// Stand-in for the Game Framework's Unity layer: the config component over the framework's config manager.
using GameFramework;
using GameFramework.Config;

namespace UnityGameFramework.Runtime
{
    public sealed class ConfigComponent : GameFrameworkComponent
    {
        private IConfigManager m_ConfigManager;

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
    }
}
