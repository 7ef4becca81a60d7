// Stand-in for the Game Framework's Unity layer: the base component, which drives the framework modules
// every frame and shuts them down when it is destroyed.
using GameFramework;
using GameFramework.Localization;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    public sealed class BaseComponent : GameFrameworkComponent
    {
        /// <summary>
        /// Editor resource mode skips the launch bundle; the host decides (false by default).
        /// </summary>
        public bool EditorResourceMode
        {
            get;
            set;
        }

        public Language EditorLanguage
        {
            get;
            set;
        }

        /// <summary>
        /// The stand-in never changes the game speed, so it is always normal.
        /// </summary>
        public void ResetNormalGameSpeed()
        {
        }

        private void Update()
        {
            GameFrameworkEntry.Update(Time.deltaTime, Time.unscaledDeltaTime);
        }

        private void OnDestroy()
        {
            GameFrameworkEntry.Shutdown();
        }
    }
}
