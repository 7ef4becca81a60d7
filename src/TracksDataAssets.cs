/*
 * Stores the three track-related ScriptableObject assets handed over by GameDataComponent after a
 * PAT_SCRIPTABLE load, choosing the slot from the ParseConfigDataInfo's declared class.
 */
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class TracksDataAssets
    {
        public TracksDataRandswatchAsset RandswatchAsset { get; set; } = null;
        public TracksDataScriptAsset ScriptAsset { get; set; } = null;
        public TracksDataTrackAsset TrackAsset { get; set; } = null;

        public void ParseTracksData(object asset, ParseConfigDataInfo parseConfigDataInfo)
        {
            // Only the exact declared type matches. A type that no branch names is ignored without
            // a log, the cast throws if the asset is not that class, and a later load of the same
            // type replaces the earlier reference.
            if (parseConfigDataInfo.ConfigClassType == typeof(TracksDataRandswatchAsset))
            {
                RandswatchAsset = (TracksDataRandswatchAsset)asset;
                Log.Debug("TracksDataAssets::OnLoadAssetSuccess! TracksDataRandswatchAsset {0}", parseConfigDataInfo.ConfigName);
            }
            else if (parseConfigDataInfo.ConfigClassType == typeof(TracksDataScriptAsset))
            {
                ScriptAsset = (TracksDataScriptAsset)asset;
                Log.Debug("TracksDataAssets::OnLoadAssetSuccess! TracksDataScriptAsset {0}", parseConfigDataInfo.ConfigName);
            }
            else if (parseConfigDataInfo.ConfigClassType == typeof(TracksDataTrackAsset))
            {
                TrackAsset = (TracksDataTrackAsset)asset;
                Log.Debug("TracksDataAssets::OnLoadAssetSuccess! TracksDataScriptAsset {0}", parseConfigDataInfo.ConfigName);
            }
        }
    }
}
