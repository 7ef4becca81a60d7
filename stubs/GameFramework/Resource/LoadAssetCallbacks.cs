// Stand-in for the Game Framework: the callbacks of an asynchronous asset load and of resource initialisation.

namespace GameFramework.Resource
{
    public delegate void LoadAssetSuccessCallback(string assetName, object asset, float duration, object userData);

    public delegate void LoadAssetFailureCallback(string assetName, LoadResourceStatus status, string errorMessage, object userData);

    public delegate void InitResourcesCompleteCallback();

    /// <summary>
    /// Game Framework's LoadResourceStatus also has NotReady, DependencyError and TypeError, and
    /// its LoadAssetCallbacks can also take update and dependency-asset callbacks.
    /// </summary>
    public enum LoadResourceStatus
    {
        Success = 0,
        NotExist,
        AssetError,
    }

    public sealed class LoadAssetCallbacks
    {
        public LoadAssetCallbacks(LoadAssetSuccessCallback loadAssetSuccessCallback, LoadAssetFailureCallback loadAssetFailureCallback)
        {
            if (loadAssetSuccessCallback == null)
            {
                throw new GameFrameworkException("Load asset success callback is invalid.");
            }

            LoadAssetSuccessCallback = loadAssetSuccessCallback;
            LoadAssetFailureCallback = loadAssetFailureCallback;
        }

        public LoadAssetSuccessCallback LoadAssetSuccessCallback
        {
            get;
            private set;
        }

        public LoadAssetFailureCallback LoadAssetFailureCallback
        {
            get;
            private set;
        }
    }
}
