/*
 * Adds table-driven playback and sound group settings to SoundComponent. PlayMusic and PlaySound
 * look up a row in the sound data table by id, build play parameters from that row and play the
 * resolved asset. Music keeps a single serial id in a static field, so starting a track first
 * fades out the one before it. The group helpers find a group by name and log a warning when the
 * name is empty or no such group exists. Mute also saves the new state to the game settings.
 */
using UnityEngine;
using UnityGameFramework.Runtime;
using GameFramework.Sound;
using GameConfig;

namespace Galvaro
{
    public static class SoundExtension
    {
        /// <summary>
        /// Used in seconds both as the music fade-in and as the fade-out when music stops.
        /// </summary>
        private const float FadeVolumeDuration = 1f;
        /// <summary>
        /// Serial id of the last music started. It is static, so it is shared by every
        /// SoundComponent and is null until PlayMusic first runs.
        /// </summary>
        private static int? s_MusicSerialId = null;

        /// <summary>
        /// 播放音乐。
        /// </summary>
        /// <param name="soundComponent">声音组件。</param>
        /// <param name="musicId">音乐编号。</param>
        /// <param name="userData">用户自定义数据。</param>
        /// <returns>音乐的序列编号。</returns>
        public static int? PlayMusic(this SoundComponent soundComponent, int musicId, object userData = null)
        {
            // The current track is stopped before the lookup, so even an unknown musicId stops the
            // music that is playing.
            StopMusic(soundComponent);

            DTSoundData? soundData = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTSoundDataTableReader>().GetInfo((uint)musicId);
            // A null row means the id is not in the sound table; this is logged as an error and
            // null is returned.
            if (soundData == null)
            {
                Log.Error("Music Play Error! invalid SoundDataTable!!! MusicID : {0}", musicId);
                return null;
            }

            string strMusicAssetPath = AssetUtility.GetSoundAsset(soundData.Value.AssetPath);

            PlaySoundParams playSoundParams = PlaySoundParams.Create();
            playSoundParams.Priority = (int)soundData.Value.SoundPriority;
            // Any nonzero Loop value in the table makes the sound loop.
            playSoundParams.Loop = soundData.Value.Loop == 0 ? false : true;
            playSoundParams.VolumeInSoundGroup = soundData.Value.SoundVolume;
            playSoundParams.FadeInSeconds = FadeVolumeDuration;
            // A spatial blend of 0 plays the sound as fully 2D, whatever the listener's position.
            playSoundParams.SpatialBlend = 0f;
            // The returned serial id becomes the current music, which the next StopMusic or
            // PlayMusic will stop.
            s_MusicSerialId = soundComponent.PlaySound(strMusicAssetPath, soundData.Value.SoundGroupName, 20, playSoundParams, null, userData);

            return s_MusicSerialId;
        }

        /// <summary>
        /// 停止播放背景音乐
        /// </summary>
        /// <param name="soundComponent">声音组件</param>
        public static void StopMusic(this SoundComponent soundComponent)
        {
            // Before any music has played there is nothing to stop.
            if (!s_MusicSerialId.HasValue)
            {
                return;
            }

            soundComponent.StopSound(s_MusicSerialId.Value, FadeVolumeDuration);
        }

        /// <summary>
        /// 播放声音
        /// </summary>
        /// <param name="soundComponent">声音组件</param>
        /// <param name="soundId">声音配置表ID</param>
        /// <param name="userData">用户自定义数据</param>
        /// <param name="bindingEntity">跟随的实体【实体销毁声音会停止播放】</param>
        /// <returns></returns>
        public static int? PlaySound(this SoundComponent soundComponent, int soundId, object userData = null, Entity bindingEntity = null)
        {
            DTSoundData? soundData = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTSoundDataTableReader>().GetInfo((uint)soundId);
            // A missing sound only logs a warning. Unlike music, nothing already playing is
            // stopped and no serial id is kept.
            if (soundData == null)
            {
                Log.Warning("Can not load sound '{0}' from data table.", soundId.ToString());
                return null;
            }

            string strSoundAssetPath = AssetUtility.GetSoundAsset(soundData.Value.AssetPath);

            PlaySoundParams playSoundParams = PlaySoundParams.Create();
            playSoundParams.Priority = (int)soundData.Value.SoundPriority;
            playSoundParams.Loop = soundData.Value.Loop == 0 ? false : true;
            playSoundParams.VolumeInSoundGroup = soundData.Value.SoundVolume;
            playSoundParams.SpatialBlend = 0f;

            return soundComponent.PlaySound(strSoundAssetPath, soundData.Value.SoundGroupName, 30, playSoundParams, bindingEntity != null ? bindingEntity : null, userData);
        }

        public static bool IsMuted(this SoundComponent soundComponent, string soundGroupName)
        {
            // An empty name or an unknown group counts as muted, so callers get true.
            if (string.IsNullOrEmpty(soundGroupName))
            {
                Log.Warning("Sound group is invalid.");
                return true;
            }

            ISoundGroup soundGroup = soundComponent.GetSoundGroup(soundGroupName);
            if (soundGroup == null)
            {
                Log.Warning("Sound group '{0}' is invalid.", soundGroupName);
                return true;
            }

            return soundGroup.Mute;
        }

        public static void Mute(this SoundComponent soundComponent, string soundGroupName, bool mute)
        {
            if (string.IsNullOrEmpty(soundGroupName))
            {
                Log.Warning("Sound group is invalid.");
                return;
            }

            ISoundGroup soundGroup = soundComponent.GetSoundGroup(soundGroupName);
            if (soundGroup == null)
            {
                Log.Warning("Sound group '{0}' is invalid.", soundGroupName);
                return;
            }
            soundGroup.Mute = mute;

            // Only a group named exactly "Music" writes the music setting; any other group writes
            // the sound setting, stored as 1 when muted and 0 otherwise.
            string strMute = soundGroupName == "Music" ? "GameSetting.MusicMuted" : "GameSetting.SoundMuted";
            GameEntry.GameData.SystemSettingData.SetGameSettingString(strMute, mute ? 1 : 0, true);
        }

        public static float GetVolume(this SoundComponent soundComponent, string soundGroupName)
        {
            if (string.IsNullOrEmpty(soundGroupName))
            {
                Log.Warning("Sound group is invalid.");
                return 0f;
            }

            ISoundGroup soundGroup = soundComponent.GetSoundGroup(soundGroupName);
            if (soundGroup == null)
            {
                Log.Warning("Sound group '{0}' is invalid.", soundGroupName);
                // An empty name or an unknown group gives a volume of 0.
                return 0f;
            }

            return soundGroup.Volume;
        }

        public static void SetVolume(this SoundComponent soundComponent, string soundGroupName, float volume)
        {
            if (string.IsNullOrEmpty(soundGroupName))
            {
                Log.Warning("Sound group is invalid.");
                return;
            }

            ISoundGroup soundGroup = soundComponent.GetSoundGroup(soundGroupName);
            if (soundGroup == null)
            {
                Log.Warning("Sound group '{0}' is invalid.", soundGroupName);
                return;
            }

            // The value is stored as given, and unlike Mute no setting is written.
            soundGroup.Volume = volume;
        }
    }
}
