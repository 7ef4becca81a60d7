// Stand-in for the Game Framework's Unity layer: the setting component. Settings persist in a plain text
// file under Application.persistentDataPath, one "name<TAB>value" line each (backslash, tab and newline
// escaped), written on every change.
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    public sealed class SettingComponent : GameFrameworkComponent
    {
        private const string FileName = "GameFrameworkSetting.txt";

        private readonly SortedDictionary<string, string> m_Settings = new SortedDictionary<string, string>();

        private static string FilePath
        {
            get
            {
                return Path.Combine(Application.persistentDataPath, FileName);
            }
        }

        protected override void Awake()
        {
            base.Awake();
            if (!File.Exists(FilePath))
            {
                return;
            }

            foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
            {
                int separator = line.IndexOf('\t');
                if (separator > 0)
                {
                    m_Settings[Unescape(line.Substring(0, separator))] = Unescape(line.Substring(separator + 1));
                }
            }
        }

        public bool HasSetting(string settingName)
        {
            return m_Settings.ContainsKey(settingName);
        }

        /// <summary>
        /// An empty string when the setting does not exist.
        /// </summary>
        public string GetString(string settingName)
        {
            string value;
            return m_Settings.TryGetValue(settingName, out value) ? value : string.Empty;
        }

        public void SetString(string settingName, string value)
        {
            m_Settings[settingName] = value ?? string.Empty;
            Save();
        }

        public void SetInt(string settingName, int value)
        {
            SetString(settingName, value.ToString());
        }

        /// <summary>
        /// Private in this stub and called by every SetString, whereas the framework exposes Save
        /// and writes changes only when it is called.
        /// </summary>
        private void Save()
        {
            StringBuilder builder = new StringBuilder();
            foreach (KeyValuePair<string, string> setting in m_Settings)
            {
                builder.Append(Escape(setting.Key)).Append('\t').Append(Escape(setting.Value)).Append('\n');
            }

            File.WriteAllText(FilePath, builder.ToString(), new UTF8Encoding(false));
        }

        private static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        private static string Unescape(string text)
        {
            StringBuilder builder = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length)
                {
                    c = text[++i];
                    c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c;
                }

                builder.Append(c);
            }

            return builder.ToString();
        }
    }
}
