/*
 * Binds one settings file on disk to an IniFileHandler. The path and name properties choose the
 * file, LoadFile creates the folder if needed and loads the file, and ClearFile and DeleteFile
 * forward to the handler. Subclasses set the folder and name before calling LoadFile.
 */
using UnityEngine;
using System.IO;
using Galvaro;

namespace Galvaro
{
    public class SettingBase
    {
        public string m_SettingName { get; set; } = "DefaultSetting";
        public string m_SettingPath { get; set; } = "";
        public string m_SettingType { get; set; }
        public bool bEcbDecrypt { get; set; } = false;
        public IniFileHandler m_SettingData = new IniFileHandler();
        public string m_FileType { get; set; } = ".ini";

        /// <summary>
        /// 读取本地的配置文件
        /// </summary>
        /// <returns></returns>
        public bool LoadFile()
        {
            // An empty path falls back to the settings config directory.
            if (m_SettingPath == "")
            {
                m_SettingPath = AssetUtility.GetSettingConfigDir();
            }

            if (!Directory.Exists(m_SettingPath))
            {
                Directory.CreateDirectory(m_SettingPath);
            }

            // The full path is folder, then name, then extension, for example
            // folder/DefaultSetting.ini with the defaults; m_SettingType plays no part in it.
            return m_SettingData.LoadConfigFile(Path.Combine(m_SettingPath, m_SettingName + m_FileType), bEcbDecrypt);
        }

        public void SetFileType(string filetype)
        {
            m_SettingType = filetype;
        }

        public void SetFilePath()
        {
            m_SettingPath = AssetUtility.GetSettingConfigDir();
        }

        /// <summary>
        /// The given folder is joined under the config directory instead of being used on its own.
        /// </summary>
        public void SetFilePath(string folderpath)
        {
            m_SettingPath = Path.Combine(AssetUtility.GetSettingConfigDir(), folderpath);
        }
        public void ClearFile()
        {
            m_SettingData.ClearIniFile();
        }

        /// <summary>
        /// Deletes the file with the name plus a fixed .ini in m_SettingPath, whatever m_FileType
        /// holds.
        /// </summary>
        public void DeleteFile()
        {
            m_SettingData.DeleteIniFile(m_SettingPath, m_SettingName);
        }
    }
}
