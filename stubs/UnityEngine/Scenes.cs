// Stand-in for the Unity engine: scenes (UnityEngine.SceneManagement) and sprite atlases
// (UnityEngine.U2D). Scenes are not written, so a scene loads empty, plus the views that ship for it: the
// view files (ViewFile) in the folder named after the scene under Assets/; an atlas answers blank sprites (for the
// names its shipped file lists, one a line, when one ships; else for any name).
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Additive = 1,
    }

    public sealed class SceneManager
    {
        private static readonly List<string> s_LoadedScenes = new List<string>();
        private static readonly Dictionary<string, List<GameObject>> s_SceneViews = new Dictionary<string, List<GameObject>>();

        /// <summary>Loads the scene (its shipped views only) by name or path, beside the loaded ones; done at the
        /// next frame.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            s_LoadedScenes.Add(sceneName);
            // A scene path from the project folder ("Assets/...unity") or from Assets/ without the extension.
            string relative = Path.ChangeExtension(sceneName, null);
            string folder = Path.Combine(Application.dataPath, relative.StartsWith("Assets/") ? relative.Substring(7) : relative);
            if (Directory.Exists(folder))
            {
                List<GameObject> views = new List<GameObject>();
                string[] files = Directory.GetFiles(folder);
                System.Array.Sort(files, System.StringComparer.Ordinal);
                foreach (string file in files)
                {
                    views.AddRange(ViewFile.Load(file));
                }

                s_SceneViews[sceneName] = views;
            }

            return new AsyncOperation();
        }

        /// <summary>Forgets every scene (EngineLoop.Reset has destroyed their objects).</summary>
        internal static void Clear()
        {
            s_LoadedScenes.Clear();
            s_SceneViews.Clear();
        }

        /// <summary>Null when no loaded scene has that name or path, as in Unity.</summary>
        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            int index = s_LoadedScenes.FindIndex(loaded => loaded == sceneName || System.IO.Path.GetFileNameWithoutExtension(loaded) == sceneName);
            if (index < 0)
            {
                return null;
            }

            List<GameObject> views;
            if (s_SceneViews.TryGetValue(s_LoadedScenes[index], out views))
            {
                s_SceneViews.Remove(s_LoadedScenes[index]);
                views.ForEach(Object.Destroy);
            }

            s_LoadedScenes.RemoveAt(index);
            return new AsyncOperation();
        }
    }
}

namespace UnityEngine.U2D
{
    public class SpriteAtlas : Object
    {
        private readonly HashSet<string> m_SpriteNames;

        public SpriteAtlas()
        {
        }

        /// <summary>The stand-in's atlas of the listed sprites (a shipped atlas file).</summary>
        public SpriteAtlas(IEnumerable<string> spriteNames)
        {
            m_SpriteNames = new HashSet<string>(spriteNames);
        }

        /// <summary>A blank placeholder sprite with the asked name (the art is not in the project); null for a
        /// name the atlas does not hold.</summary>
        public Sprite GetSprite(string name)
        {
            if (m_SpriteNames != null && !m_SpriteNames.Contains(name))
            {
                return null;
            }

            Sprite sprite = new Sprite();
            sprite.name = name;
            return sprite;
        }
    }
}
