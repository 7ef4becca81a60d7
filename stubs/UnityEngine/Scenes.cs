// Stand-in for the Unity engine: scenes (UnityEngine.SceneManagement) and sprite atlases
// (UnityEngine.U2D). Scenes are not written, so a scene loads empty; an atlas answers blank sprites.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1,
    }

    public sealed class SceneManager
    {
        private static readonly List<string> s_LoadedScenes = new List<string>();

        /// <summary>Loads the scene (empty) by name or path; done at the next frame.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                s_LoadedScenes.Clear();
            }

            s_LoadedScenes.Add(sceneName);
            return new AsyncOperation();
        }

        /// <summary>Null when no loaded scene has that name or path, as in Unity.</summary>
        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            int index = s_LoadedScenes.FindIndex(loaded => loaded == sceneName || System.IO.Path.GetFileNameWithoutExtension(loaded) == sceneName);
            if (index < 0)
            {
                return null;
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
        /// <summary>A blank placeholder sprite with the asked name (the art is not in the project).</summary>
        public Sprite GetSprite(string name)
        {
            Sprite sprite = new Sprite();
            sprite.name = name;
            return sprite;
        }
    }
}
