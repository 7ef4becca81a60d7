// Stand-in for the Game Framework: sound play parameters and a sound group (the stand-in plays nothing).

namespace GameFramework.Sound
{
    public sealed class PlaySoundParams
    {
        public int Priority
        {
            get;
            set;
        }

        public bool Loop
        {
            get;
            set;
        }

        public float VolumeInSoundGroup
        {
            get;
            set;
        }

        public float FadeInSeconds
        {
            get;
            set;
        }

        public float SpatialBlend
        {
            get;
            set;
        }

        /// <summary>
        /// Makes a new object on each call, where Game Framework takes it from its reference pool.
        /// </summary>
        public static PlaySoundParams Create()
        {
            return new PlaySoundParams { VolumeInSoundGroup = 1f };
        }
    }

    public interface ISoundGroup
    {
        bool Mute
        {
            get;
            set;
        }

        float Volume
        {
            get;
            set;
        }
    }
}
