// Stand-in for the Game Framework's Unity layer: the scene load events src subscribes to.
using GameFramework;
using GameFramework.Event;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// Unlike the framework's event, this one carries no load duration.
    /// </summary>
    public sealed class LoadSceneSuccessEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(LoadSceneSuccessEventArgs).GetHashCode();

        public override int Id => EventId;

        public string SceneAssetName { get; private set; }

        public object UserData { get; private set; }

        internal static LoadSceneSuccessEventArgs Create(string sceneAssetName, object userData)
        {
            LoadSceneSuccessEventArgs e = ReferencePool.Acquire<LoadSceneSuccessEventArgs>();
            e.SceneAssetName = sceneAssetName;
            e.UserData = userData;
            return e;
        }

        public override void Clear()
        {
            SceneAssetName = null;
            UserData = null;
        }
    }

    /// <summary>
    /// Not fired by the stand-in: an empty scene cannot fail.
    /// </summary>
    public sealed class LoadSceneFailureEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(LoadSceneFailureEventArgs).GetHashCode();

        public override int Id => EventId;

        public string SceneAssetName { get; private set; }

        public string ErrorMessage { get; private set; }

        public object UserData { get; private set; }

        public override void Clear()
        {
            SceneAssetName = null;
            ErrorMessage = null;
            UserData = null;
        }
    }

    /// <summary>
    /// Not fired by the stand-in: an empty scene loads in one step.
    /// </summary>
    public sealed class LoadSceneUpdateEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(LoadSceneUpdateEventArgs).GetHashCode();

        public override int Id => EventId;

        public string SceneAssetName { get; private set; }

        public float Progress { get; private set; }

        public object UserData { get; private set; }

        public override void Clear()
        {
            SceneAssetName = null;
            Progress = 0f;
            UserData = null;
        }
    }

    /// <summary>
    /// Not fired by the stand-in: an empty scene has no dependency assets.
    /// </summary>
    public sealed class LoadSceneDependencyAssetEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(LoadSceneDependencyAssetEventArgs).GetHashCode();

        public override int Id => EventId;

        public string SceneAssetName { get; private set; }

        public string DependencyAssetName { get; private set; }

        public int LoadedCount { get; private set; }

        public int TotalCount { get; private set; }

        public object UserData { get; private set; }

        public override void Clear()
        {
            SceneAssetName = null;
            DependencyAssetName = null;
            LoadedCount = 0;
            TotalCount = 0;
            UserData = null;
        }
    }
}
