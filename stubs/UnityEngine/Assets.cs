// Stand-in for the Unity engine: assets and their loading. An AssetBundle here is a file or folder on
// disk whose assets are the files next to it; async operations complete at the next frame.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>Raw text or bytes of a file.</summary>
    public class TextAsset : Object
    {
        private readonly byte[] m_Bytes;

        /// <summary>For the other stand-ins: an asset holding these bytes.</summary>
        public TextAsset(byte[] bytes)
        {
            m_Bytes = bytes ?? new byte[0];
        }

        public byte[] bytes
        {
            get { return (byte[])m_Bytes.Clone(); }
        }

        /// <summary>The bytes read as UTF-8 (a byte order mark is skipped).</summary>
        public string text
        {
            get
            {
                int start = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Bytes, start, m_Bytes.Length - start);
            }
        }
    }

    /// <summary>Completes at the first frame (EngineLoop.Tick) after it was started.</summary>
    public class AsyncOperation
    {
        private readonly int m_StartFrame = Time.frameCount;

        public bool isDone
        {
            get { return Time.frameCount > m_StartFrame; }
        }
    }

    public sealed class AssetBundleCreateRequest : AsyncOperation
    {
        private readonly string m_Path;
        private AssetBundle m_AssetBundle;
        private bool m_Loaded;

        internal AssetBundleCreateRequest(string path)
        {
            m_Path = path;
        }

        /// <summary>The bundle once the request is done (null if the file is missing).</summary>
        public AssetBundle assetBundle
        {
            get
            {
                if (!isDone)
                {
                    return null;
                }

                if (!m_Loaded)
                {
                    m_Loaded = true;
                    m_AssetBundle = AssetBundle.LoadFromFile(m_Path);
                }

                return m_AssetBundle;
            }
        }
    }

    /// <summary>A bundle read from disk: the path is a folder holding the assets, or a file whose folder
    /// holds them. LoadAsset&lt;TextAsset&gt;(name) reads the file "name" there.</summary>
    public sealed class AssetBundle : Object
    {
        private readonly string m_Folder;

        private AssetBundle(string path)
        {
            name = Path.GetFileName(path);
            m_Folder = Directory.Exists(path) ? path : Path.GetDirectoryName(Path.GetFullPath(path));
        }

        public static AssetBundle LoadFromFile(string path)
        {
            if (string.IsNullOrEmpty(path) || (!File.Exists(path) && !Directory.Exists(path)))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }

            return new AssetBundle(path);
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            return new AssetBundleCreateRequest(path);
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            if (m_Destroyed || !typeof(T).IsAssignableFrom(typeof(TextAsset)))
            {
                return null;
            }

            string file = Path.Combine(m_Folder, name);
            if (!File.Exists(file))
            {
                return null;
            }

            TextAsset asset = new TextAsset(File.ReadAllBytes(file));
            asset.name = Path.GetFileNameWithoutExtension(name);
            return asset as T;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            m_Destroyed = true;
        }
    }

    public sealed class Resources
    {
        /// <summary>Assets hold no native memory here, so there is nothing to free.</summary>
        public static void UnloadAsset(Object assetToUnload)
        {
        }
    }
}
