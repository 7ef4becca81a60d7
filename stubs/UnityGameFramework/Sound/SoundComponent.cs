// Stand-in for the Game Framework's Unity layer: the sound component. Nothing is played: PlaySound hands
// out serial ids and sound groups keep their mute and volume settings.
using System.Collections.Generic;
using GameFramework.Sound;

namespace UnityGameFramework.Runtime
{
    public sealed class SoundComponent : GameFrameworkComponent
    {
        private readonly Dictionary<string, ISoundGroup> m_SoundGroups = new Dictionary<string, ISoundGroup>();
        private readonly HashSet<int> m_PlayingSerialIds = new HashSet<int>();
        private int m_Serial;

        /// <summary>
        /// A group is made on first use.
        /// </summary>
        public ISoundGroup GetSoundGroup(string soundGroupName)
        {
            if (string.IsNullOrEmpty(soundGroupName))
            {
                return null;
            }

            ISoundGroup soundGroup;
            if (!m_SoundGroups.TryGetValue(soundGroupName, out soundGroup))
            {
                soundGroup = new SoundGroup();
                m_SoundGroups.Add(soundGroupName, soundGroup);
            }

            return soundGroup;
        }

        public int PlaySound(string soundAssetName, string soundGroupName, int priority, PlaySoundParams playSoundParams, Entity bindingEntity, object userData)
        {
            m_PlayingSerialIds.Add(++m_Serial);
            return m_Serial;
        }

        public bool StopSound(int serialId, float fadeOutSeconds)
        {
            return m_PlayingSerialIds.Remove(serialId);
        }

        public void StopAllLoadedSounds()
        {
            m_PlayingSerialIds.Clear();
        }

        public void StopAllLoadingSounds()
        {
        }

        private sealed class SoundGroup : ISoundGroup
        {
            public bool Mute { get; set; }

            public float Volume { get; set; } = 1f;
        }
    }
}
