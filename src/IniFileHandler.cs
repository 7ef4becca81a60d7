/*
 * Keeps an ini-style file in memory as a case-insensitive map of sections, each a case-insensitive
 * map of keys to text values. LoadConfigFile records the path and fills the map through LoadIni,
 * which reads each line as a section header or a key=value pair. Reads and writes after that touch
 * only memory until RebuildIniFile rewrites the whole file from the map. GetString both reads and
 * seeds, because a missing section or key is created holding the default. Lines before the first
 * header, and lines that are neither a header nor contain '=', are not kept, so the next rebuild
 * drops them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class IniFileHandler
    {
        //带Section的Dictionary
        private Dictionary<string, IniSection> m_AllSetting = new Dictionary<string, IniSection>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Set by LoadConfigFile; RebuildIniFile and ClearIniFile do nothing while it is empty.
        /// </summary>
        private string m_strIniPath = string.Empty;
        private bool m_bEcbDecrypt = false;


        public bool LoadConfigFile(string strIniPath, bool bEcbDecrypt)
        {
            m_strIniPath = strIniPath;
            m_bEcbDecrypt = bEcbDecrypt;

            // A missing file is created empty and counts as success; that branch does not clear
            // the map, so sections from an earlier load stay.
            if (System.IO.File.Exists(strIniPath))
            {
                //读取路径信息
                byte[] decryData = System.IO.File.ReadAllBytes(strIniPath);
                return LoadIni(decryData, bEcbDecrypt);
            }
            else
            {
                System.IO.File.CreateText(strIniPath).Dispose();
            }
            return true;
        }

        //替代File.ReadAllLines
        public bool LoadIni(byte[] data, bool bEcbDecrypt)
        {
            m_bEcbDecrypt = bEcbDecrypt;
            // Clearing first means each load replaces what was held before instead of merging with
            // it.
            m_AllSetting.Clear();

            try
            {
                using (StreamReader reader = new StreamReader(new MemoryStream(data), Constant.App.DefaultEncoding))
                {
                    char[] trimChars = { ' ', '\t' };
                    char[] trimEndChars = { ' ', '\r', '\n', '\t' };
                    string section = "";
                    IniSection currentSection = null;
                    string strline;

                    while ((strline = reader.ReadLine()) != null)
                    {
                        string parseString = strline;
                        // Leading spaces and tabs and trailing whitespace are stripped before
                        // matching, so "  [Audio]  " still counts as a header.
                        parseString = parseString.TrimStart(trimChars);
                        parseString = parseString.TrimEnd(trimEndChars);

                        if (ParseSection(parseString, out section))
                        {
                            currentSection = GetSection(section);
                            // A header that appears twice, even with different letter case, reuses
                            // the first section, so the keys under both headers merge.
                            if (currentSection == null)
                            {
                                currentSection = AddSection(section);
                            }
                        }
                        else
                        {
                            // Lines before the first header have no section and are dropped.
                            if (currentSection != null)
                            {
                                currentSection.ParseSetting(parseString);
                            }
                        }

                    }
                    reader.Close();
                    return true;
                }
            }
            catch (FileNotFoundException f)
            {
                Log.Error(f);
            }
            catch (DirectoryNotFoundException e)
            {
                Log.Error(e);
            }
            return false;
        }

        private IniSection AddSection(string strSection)
        {
            IniSection section = new IniSection(strSection);

            string key = strSection;
            UnityExtention.TryAddValue(m_AllSetting, key, section);

            return section;
        }

        private IniSection GetSection(string strSection)
        {
            IniSection section = null;
            m_AllSetting.TryGetValue(strSection, out section);

            return section;
        }

        public string GetString(string strSection, string strKey, string strDefault)
        {
            // Reading has a side effect. A missing section is created with the key set to
            // strDefault, and IniSection.GetString adds a missing key to an existing section.
            // Example: GetString("Audio", "Volume", "5") on an empty map returns "5" and leaves
            // Audio with Volume=5 for the next rebuild to write.
            IniSection section = GetSection(strSection);
            if (section == null)
            {
                section = AddSection(strSection);
                section.SetKey(strKey, strDefault);
            }

            return section.GetString(strKey, strDefault);
        }

        /// <summary>
        /// Creates the section if needed, then adds or overwrites the key; the file is written only
        /// when bRebuild is true. The result is false on every path.
        /// </summary>
        public bool SetString(string strSection, string strKey, string strNewValue, bool bRebuild)
        {
            IniSection section = GetSection(strSection);
            if (section == null)
            {
                section = AddSection(strSection);
            }
            section.SetKey(strKey, strNewValue);

            if (bRebuild)
            {
                RebuildIniFile();
            }

            return false;
        }

        /// <summary>
        /// Unlike SetString, this does nothing when the section is missing, and despite the
        /// parameter name it overwrites an existing value.
        /// </summary>
        public void AddKey(string strSection, string strKey, string strDefaultValue)
        {
            IniSection section = GetSection(strSection);
            if (section != null)
            {
                section.SetKey(strKey, strDefaultValue);
            }
        }

        //解析出【Section】
        private bool ParseSection(string parseContent, out string sectionTitle)
        {
            // Only a line that starts with '[' and ends with ']' counts, and the text between the
            // brackets is the name: "[Audio]" gives Audio and "[]" gives an empty name. The length
            // test comes first, so an empty line never indexes position -1.
            int len = parseContent.Length - 1;
            if (parseContent.Length > 0 && parseContent[0] == '[' && parseContent[len] == ']')
            {
                sectionTitle = parseContent.Substring(1, parseContent.Length - 2);
                return true;
            }
            sectionTitle = null;
            return false;
        }

        /// <summary>
        /// 将改变过的设置写入到文件
        /// </summary>
        public void RebuildIniFile()
        {
            if (string.IsNullOrEmpty(m_strIniPath))
            {
                return;
            }

            // Overwrites the file completely in the same encoding used for reading, one section
            // after another in the map's enumeration order. Each section is followed by a blank
            // line, because Text already ends in a line break.
            using (StreamWriter sw = new StreamWriter(m_strIniPath, false, Constant.App.DefaultEncoding))
            {
                foreach (KeyValuePair<string, IniSection> kvp in m_AllSetting)
                {
                    sw.Write(kvp.Value.Text(m_bEcbDecrypt));
                    sw.Write(sw.NewLine);
                }

                sw.Close();
            }
        }

        //清空ini 文件
        public void ClearIniFile()
        {
            if (string.IsNullOrEmpty(m_strIniPath))
            {
                return;
            }

            using (StreamWriter sw = new StreamWriter(m_strIniPath, false, Constant.App.DefaultEncoding))
            {
                sw.Close();
            }
        }

        //删除ini 文件
        public void DeleteIniFile(string strIniPath, string strIniName)
        {
            // Builds its own path from the arguments with a fixed .ini extension, regardless of
            // the path that LoadConfigFile stored.
            File.Delete(Path.Combine(strIniPath, strIniName + ".ini"));
        }

        //解析出一个section
        private class IniSection
        {
            //解析出一个=
            private class IniValue
            {
                public IniValue()
                {
                }

                public string Key { get; set; }
                public string Value { get; set; }
            };

            private Dictionary<string, IniValue> m_AllSetting = new Dictionary<string, IniValue>(StringComparer.OrdinalIgnoreCase);
            /// <summary>
            /// Used only as the separator when writing; parsing always splits on '=' whatever this
            /// holds.
            /// </summary>
            private string mFlag = string.Empty;
            private string mSectionName = string.Empty;

            public IniSection(string sectionName, string flag = "=")
            {
                mSectionName = sectionName;
                mFlag = flag;
            }

            public void SetKey(string strKey, string strNewValue)
            {
                // A new entry is added here and its Value is assigned again below. For an existing
                // key only Value changes, so the written key keeps the spelling it was first
                // stored with.
                IniValue value = GetValue(strKey);
                if (value == null)
                {
                    value = new IniValue();
                    value.Key = strKey;
                    value.Value = strNewValue;
                    AddValue(strKey, value);
                }
                value.Value = strNewValue;
            }

            public string GetString(string strKey, string strDefault)
            {
                // Adds the default when the key is missing, so the second lookup below cannot
                // return null.
                if (GetValue(strKey) == null)
                {
                    SetKey(strKey, strDefault);
                }

                return GetValue(strKey).Value;
            }

            private void AddValue(string strKey, IniValue value)
            {
                string key = strKey;
                // An existing entry is never replaced here; SetKey updates its Value instead.
                if (!m_AllSetting.ContainsKey(key))
                    m_AllSetting.Add(key, value);
            }

            private IniValue GetValue(string strKey)
            {
                IniValue value = null;
                m_AllSetting.TryGetValue(strKey, out value);
                return value;
            }

            public void ParseSetting(string parseContent)
            {
                string settingKey = null;
                string settingValue = null;

                if (parseContent.Length > 0)
                {
                    // Splits at the first '=', so a value may itself contain '='. Example: "Name =
                    // a=b" gives key Name and value a=b. A line with no '=' is ignored, and a
                    // repeated key keeps the later value.
                    int idx = parseContent.IndexOf('=');
                    if (idx >= 0)
                    {
                        settingKey = parseContent.Substring(0, idx);
                        settingValue = parseContent.Substring(idx + 1);
                        char[] trimChars = { ' ', '\t' };
                        char[] trimEndChars = { ' ', '\r', '\n', '\t' };
                        settingKey = settingKey.TrimStart(trimChars);
                        settingKey = settingKey.TrimEnd(trimEndChars);
                        settingValue = settingValue.TrimStart(trimChars);
                        settingValue = settingValue.TrimEnd(trimEndChars);
                        SetKey(settingKey, settingValue);
                    }
                }
            }

            private string BuildAssistSetting(string settingKey, string settingValue, bool ecbDecrypt)
            {
                return settingKey + mFlag + settingValue;
            }

            private string BuildAssistSection(string sectionTitle, bool ecbDecrypt)
            {
                return "[" + sectionTitle + "]";
            }

            /// <summary>
            /// Produces "[name]" followed by one key, separator and value line per entry, each
            /// ending in a line break.
            /// </summary>
            public string Text(bool ecbDecrypt)
            {
                StringBuilder builder = new StringBuilder();

                builder.AppendLine(BuildAssistSection(mSectionName, ecbDecrypt));
                foreach (var kvp in m_AllSetting)
                {
                    builder.AppendLine(BuildAssistSetting(kvp.Value.Key, kvp.Value.Value, ecbDecrypt));
                }
                return builder.ToString();
            }
        };
    }
}
