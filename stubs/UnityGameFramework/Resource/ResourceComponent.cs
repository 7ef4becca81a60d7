// Stand-in for the Game Framework's Unity layer: the resource component. An asset name such as
// "Assets/GameAssets/DataTables/bytes/DTTextDescription.bytes" is a path under the engine's project folder
// (EngineLoop.ProjectFolder). Loads answer
// through their callbacks at the component's next Update: a text-like file comes back as a TextAsset (a
// missing one fails with NotExist); every other kind is made in CreatePlaceholder: the shipped file where one
// is (a prefab's view file, a ScriptableObject's serialized fields as JSON naming its type in "m_Script", a
// sprite atlas's sprite names one a line), else a blank placeholder. A prefab is an asset, not a scene object:
// it is made once, kept inactive, and the entity and UI components instantiate it.
using System;
using System.Collections.Generic;
using System.IO;
using GameFramework;
using GameFramework.Resource;
using UnityEngine;
using UnityEngine.U2D;

namespace UnityGameFramework.Runtime
{
    public sealed class ResourceComponent : GameFrameworkComponent
    {
        private static readonly string[] TextExtensions = { ".bytes", ".txt", ".json", ".xml", ".lua", ".csv" };

        private readonly Queue<Action> m_Pending = new Queue<Action>();
        private readonly Dictionary<string, GameObject> m_Prefabs = new Dictionary<string, GameObject>();
        private DefaultResourceHelper m_ResourceHelper;

        /// <summary>
        /// The helper that releases unloaded assets, created in Start (full type name).
        /// </summary>
        public string ResourceHelperTypeName
        {
            get;
            set;
        } = typeof(DefaultResourceHelper).FullName;

        private void Start()
        {
            Type helperType = LoadedTypes.Find(ResourceHelperTypeName);
            if (helperType == null || !typeof(DefaultResourceHelper).IsAssignableFrom(helperType))
            {
                Log.Error("Can not create resource helper '{0}'.", ResourceHelperTypeName);
                return;
            }

            GameObject helperObject = new GameObject("Resource Helper");
            helperObject.transform.SetParent(transform, false);
            m_ResourceHelper = (DefaultResourceHelper)helperObject.AddComponent(helperType);
        }

        private void Update()
        {
            // Loads asked for meanwhile wait for the next update.
            for (int count = m_Pending.Count; count > 0; count--)
            {
                m_Pending.Dequeue()();
            }
        }

        public void InitResources(InitResourcesCompleteCallback initResourcesCompleteCallback)
        {
            if (initResourcesCompleteCallback == null)
            {
                throw new GameFrameworkException("Init resources complete callback is invalid.");
            }

            m_Pending.Enqueue(() => initResourcesCompleteCallback());
        }

        /// <summary>
        /// The stand-in's assets have no variants, so the choice changes nothing.
        /// </summary>
        public void SetCurrentVariant(string currentVariant)
        {
        }

        public void LoadAsset(string assetName, LoadAssetCallbacks loadAssetCallbacks)
        {
            LoadAsset(assetName, null, 0, loadAssetCallbacks, null);
        }

        public void LoadAsset(string assetName, LoadAssetCallbacks loadAssetCallbacks, object userData)
        {
            LoadAsset(assetName, null, 0, loadAssetCallbacks, userData);
        }

        /// <summary>
        /// The asset type, when given, is the kind of placeholder made for a non-text asset.
        /// </summary>
        public void LoadAsset(string assetName, Type assetType, int priority, LoadAssetCallbacks loadAssetCallbacks, object userData)
        {
            if (string.IsNullOrEmpty(assetName))
            {
                throw new GameFrameworkException("Asset name is invalid.");
            }

            if (loadAssetCallbacks == null)
            {
                throw new GameFrameworkException("Load asset callbacks is invalid.");
            }

            float startTime = Time.time;
            m_Pending.Enqueue(() => AnswerLoad(assetName, assetType, loadAssetCallbacks, userData, startTime));
        }

        /// <summary>
        /// Hands the asset to the resource helper's Release.
        /// </summary>
        public void UnloadAsset(object asset)
        {
            if (asset == null)
            {
                throw new GameFrameworkException("Asset is invalid.");
            }

            if (m_ResourceHelper != null)
            {
                m_ResourceHelper.Release(asset);
            }
        }

        private void AnswerLoad(string assetName, Type assetType, LoadAssetCallbacks callbacks, object userData, float startTime)
        {
            string extension = Path.GetExtension(assetName).ToLowerInvariant();
            object asset;
            if (Array.IndexOf(TextExtensions, extension) >= 0)
            {
                string path = Path.Combine(EngineLoop.ProjectFolder, assetName);
                if (!File.Exists(path))
                {
                    callbacks.LoadAssetFailureCallback?.Invoke(assetName, LoadResourceStatus.NotExist, string.Format("Can not load asset '{0}' from '{1}'.", assetName, path), userData);
                    return;
                }

                TextAsset textAsset = new TextAsset(File.ReadAllBytes(path));
                textAsset.name = Path.GetFileNameWithoutExtension(assetName);
                asset = textAsset;
            }
            else
            {
                asset = CreatePlaceholder(assetName, extension, assetType);
            }

            callbacks.LoadAssetSuccessCallback(assetName, asset, Time.time - startTime, userData);
        }

        /// <summary>
        /// The one place where non-text assets are made. The art and most prefabs are not in the project, so
        /// each is a blank object of its kind unless a file ships for it.
        /// </summary>
        private object CreatePlaceholder(string assetName, string extension, Type assetType)
        {
            string name = Path.GetFileNameWithoutExtension(assetName);
            string path = Path.Combine(EngineLoop.ProjectFolder, assetName);
            UnityEngine.Object placeholder;
            GameObject prefab;
            if (extension == ".prefab")
            {
                // A prefab whose logic needs parts ships as a view file (UnityEngine.ViewFile).
                if (!m_Prefabs.TryGetValue(assetName, out prefab) || prefab == null)
                {
                    prefab = File.Exists(path) ? ViewFile.Load(path, true)[0] : new GameObject(name);
                    prefab.SetActive(false);
                    m_Prefabs[assetName] = prefab;
                }

                placeholder = prefab;
            }
            else if (extension == ".spriteatlas")
            {
                placeholder = File.Exists(path) ? new SpriteAtlas(File.ReadAllLines(path)) : new SpriteAtlas();
            }
            else if (extension == ".asset" && File.Exists(path))
            {
                string json = File.ReadAllText(path);
                string typeName;
                using (System.Text.Json.JsonDocument document = System.Text.Json.JsonDocument.Parse(json))
                {
                    typeName = document.RootElement.GetProperty("m_Script").GetString();
                }

                placeholder = ScriptableObject.CreateInstance(LoadedTypes.Find(typeName));
                JsonUtility.FromJsonOverwrite(json, placeholder);
            }
            else if (assetType != null && typeof(ScriptableObject).IsAssignableFrom(assetType))
            {
                placeholder = ScriptableObject.CreateInstance(assetType);
            }
            else if (extension == ".png" || extension == ".jpg")
            {
                placeholder = new Sprite();
            }
            else
            {
                placeholder = new GameObject(name);
            }

            placeholder.name = name;
            return placeholder;
        }
    }

    /// <summary>
    /// Releases the assets given back through ResourceComponent.UnloadAsset; the stand-in's assets hold nothing to free.
    /// </summary>
    public class DefaultResourceHelper : MonoBehaviour
    {
        public virtual void Release(object objectToRelease)
        {
        }
    }
}
