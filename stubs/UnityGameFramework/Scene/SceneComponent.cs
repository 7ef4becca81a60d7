// Stand-in for the Game Framework's Unity layer: the scene component. The engine scenes are not in the
// project, so a scene loads as empty plus its shipped views (the engine's SceneManager, additively):
// LoadSceneSuccessEventArgs is fired at the component's next Update. Unloading destroys those views.
using System.Collections.Generic;
using GameFramework;

namespace UnityGameFramework.Runtime
{
    public sealed class SceneComponent : GameFrameworkComponent
    {
        private readonly List<string> m_LoadedSceneAssetNames = new List<string>();
        private readonly Dictionary<string, object> m_LoadingScenes = new Dictionary<string, object>();

        public string[] GetLoadedSceneAssetNames()
        {
            return m_LoadedSceneAssetNames.ToArray();
        }

        /// <summary>
        /// The priority is ignored in this stub, unlike the framework, which passes it on to the
        /// resource loader.
        /// </summary>
        public void LoadScene(string sceneAssetName, int priority, object userData)
        {
            if (string.IsNullOrEmpty(sceneAssetName))
            {
                throw new GameFrameworkException("Scene asset name is invalid.");
            }

            if (m_LoadedSceneAssetNames.Contains(sceneAssetName) || m_LoadingScenes.ContainsKey(sceneAssetName))
            {
                throw new GameFrameworkException(string.Format("Scene asset '{0}' is already loaded or being loaded.", sceneAssetName));
            }

            m_LoadingScenes.Add(sceneAssetName, userData);
        }

        public void UnloadScene(string sceneAssetName)
        {
            if (!m_LoadedSceneAssetNames.Remove(sceneAssetName))
            {
                throw new GameFrameworkException(string.Format("Scene asset '{0}' is not loaded yet.", sceneAssetName));
            }

            // Unlike the framework, this stub fires no unload success or failure event.
            UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync(sceneAssetName);
        }

        private void Update()
        {
            if (m_LoadingScenes.Count == 0)
            {
                return;
            }

            EventComponent eventComponent = GameEntry.GetComponent<EventComponent>();
            foreach (KeyValuePair<string, object> scene in new List<KeyValuePair<string, object>>(m_LoadingScenes))
            {
                m_LoadingScenes.Remove(scene.Key);
                m_LoadedSceneAssetNames.Add(scene.Key);
                // The framework fires success only once the load has finished, after progress and
                // dependency events; this stub marks the scene loaded and fires success in the
                // same step that starts the load.
                UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(scene.Key, UnityEngine.SceneManagement.LoadSceneMode.Additive);
                eventComponent.Fire(this, LoadSceneSuccessEventArgs.Create(scene.Key, scene.Value));
            }
        }
    }
}
