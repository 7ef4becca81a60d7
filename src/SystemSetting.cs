/*
 * Manages the SystemSetting file in the settings config directory and mirrors ten keys of its
 * GameSettingData section as SettingValue objects in mGameSetting. InitSetting chooses the file,
 * loads it and builds the mirror. SetString and its wrappers push a change into the ini handler,
 * optionally save the file, and rebuild the mirror. WriteGameSetting copies in the opposite
 * direction, from the mirror into the handler, and RebuildFile does that before saving, so the
 * order of calls decides which values win.
 */
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class SystemSetting : SettingBase
    {
        /// <summary>
        /// Every ReadGameSetting replaces each field with a new SettingValue object.
        /// </summary>
        public GameSetting mGameSetting;

        public struct GameSetting
        {
            public SettingValue Language;
            public SettingValue QualityLevel;

            public SettingValue SoundGroupMuted;
            public SettingValue SoundGroupVolume;

            public SettingValue MusicMuted;
            public SettingValue MusicVolume;

            public SettingValue SoundMuted;
            public SettingValue SoundVolume;

            public SettingValue UISoundMuted;
            public SettingValue UISoundVolume;
        }

        public void InitSetting()
        {
            SetFilePath();
            // This only sets m_SettingType and does not change the file name or extension.
            SetFileType("SystemSettingFile");

            m_SettingName = "SystemSetting";

            // Loading is skipped only if the config directory lookup returned null.
            if (m_SettingPath != null)
            {
                LoadFile();
                ReadGameSetting();
            }
        }

        public void ReadGameSetting()
        {
            // Each GetString uses an empty default, so any missing key is also added to the
            // in-memory data with an empty value and the next rebuild writes it out. These objects
            // get no callback, so SetValue on them stays local until WriteGameSetting runs.
            mGameSetting.Language = new SettingValue("GameSettingData", "GameSetting.Language", m_SettingData.GetString("GameSettingData", "GameSetting.Language", string.Empty), null);
            mGameSetting.QualityLevel = new SettingValue("GameSettingData", "GameSetting.QualityLevel", m_SettingData.GetString("GameSettingData", "GameSetting.QualityLevel", string.Empty), null);

            mGameSetting.SoundGroupMuted = new SettingValue("GameSettingData", "GameSetting.SoundGroupMuted", m_SettingData.GetString("GameSettingData", "GameSetting.SoundGroupMuted", string.Empty), null);
            mGameSetting.SoundGroupVolume = new SettingValue("GameSettingData", "GameSetting.SoundGroupVolume", m_SettingData.GetString("GameSettingData", "GameSetting.SoundGroupVolume", string.Empty), null);

            mGameSetting.MusicMuted = new SettingValue("GameSettingData", "GameSetting.MusicMuted", m_SettingData.GetString("GameSettingData", "GameSetting.MusicMuted", string.Empty), null);
            mGameSetting.MusicVolume = new SettingValue("GameSettingData", "GameSetting.MusicVolume", m_SettingData.GetString("GameSettingData", "GameSetting.MusicVolume", string.Empty), null);

            mGameSetting.SoundMuted = new SettingValue("GameSettingData", "GameSetting.SoundMuted", m_SettingData.GetString("GameSettingData", "GameSetting.SoundMuted", string.Empty), null);
            mGameSetting.SoundVolume = new SettingValue("GameSettingData", "GameSetting.SoundVolume", m_SettingData.GetString("GameSettingData", "GameSetting.SoundVolume", string.Empty), null);

            mGameSetting.UISoundMuted = new SettingValue("GameSettingData", "GameSetting.UISoundMuted", m_SettingData.GetString("GameSettingData", "GameSetting.UISoundMuted", string.Empty), null);
            mGameSetting.UISoundVolume = new SettingValue("GameSettingData", "GameSetting.UISoundVolume", m_SettingData.GetString("GameSettingData", "GameSetting.UISoundVolume", string.Empty), null);
        }

        public string GetValue(string strSection, string strKey)
        {
            // A missing key comes back as an empty string and, as a side effect, is added to the
            // in-memory data.
            return m_SettingData.GetString(strSection, strKey, string.Empty);
        }

        public string GetGameSettingValue(string strKey)
        {
            return GetValue("GameSettingData", strKey);
        }

        public void SetString(string strSection, string strKey, string strValue, bool bRebuild = true)
        {
            // The wrapper only carries the section, key and value into ChangeValue; it has no
            // callback.
            SettingValue changedValue = new SettingValue(strSection, strKey, strValue, null);
            ChangeValue(changedValue, bRebuild);
        }

        public void SetGameSettingString(string strKey, int nValue, bool bRebuild = true)
        {
            SetString("GameSettingData", strKey, nValue.ToString(), bRebuild);
        }

        public void SetGameSettingString(string strKey, string strValue, bool bRebuild = true)
        {
            SetString("GameSettingData", strKey, strValue, bRebuild);
        }

        public void WriteGameSetting()
        {
            // ReadGameSetting must have run first; otherwise the fields are null and reading
            // .Value throws. Passing false stops each call from rewriting the file.
            m_SettingData.SetString("GameSettingData", "GameSetting.Language", mGameSetting.Language.Value, false);
            m_SettingData.SetString("GameSettingData", "GameSetting.QualityLevel", mGameSetting.QualityLevel.Value, false);

            m_SettingData.SetString("GameSettingData", "GameSetting.SoundGroupMuted", mGameSetting.SoundGroupMuted.Value, false);
            m_SettingData.SetString("GameSettingData", "GameSetting.SoundGroupVolume", mGameSetting.SoundGroupVolume.Value, false);

            m_SettingData.SetString("GameSettingData", "GameSetting.MusicMuted", mGameSetting.MusicMuted.Value, false);
            m_SettingData.SetString("GameSettingData", "GameSetting.MusicVolume", mGameSetting.MusicVolume.Value, false);

            m_SettingData.SetString("GameSettingData", "GameSetting.SoundMuted", mGameSetting.SoundMuted.Value, false);
            m_SettingData.SetString("GameSettingData", "GameSetting.SoundVolume", mGameSetting.SoundVolume.Value, false);

            m_SettingData.SetString("GameSettingData", "GameSetting.UISoundMuted", mGameSetting.UISoundMuted.Value, false);
            m_SettingData.SetString("GameSettingData", "GameSetting.UISoundVolume", mGameSetting.UISoundVolume.Value, false);
        }

        public void RebuildFile()
        {
            // The mirror is copied in first, so any value set on the handler directly without a
            // ReadGameSetting afterwards is overwritten before saving.
            WriteGameSetting();
            m_SettingData.RebuildIniFile();
        }
        public void ChangeValue(SettingValue changedValue, bool bRebuild)
        {
            // When bRebuild is true the whole file is rewritten here, before the mirror is
            // refreshed.
            m_SettingData.SetString(changedValue.Section, changedValue.Key, changedValue.Value, bRebuild);

            // Re-reading keeps mGameSetting in step with the handler, but SettingValue references
            // taken from it earlier keep their old values.
            ReadGameSetting();
        }
    }
}
