/*
 * Builds the three scriptable-asset entries that a track preload needs, one each for the
 * randswatch, script and track data, each tagged with its data type.
 */
using System;

namespace Galvaro
{
    public class PreloadTracksList : PreloadAssetList
    {

        public void SetTrackAssetPath(String strRandswatchAsset, String strScriptAsset, String strTrackAsset)
        {
            // The list is cleared first so that calling this again replaces the three entries
            // instead of adding three more.
            mLisAssetInfo.Clear();
            AddOneAssetInfo(strRandswatchAsset, typeof(TracksDataRandswatchAsset));
            AddOneAssetInfo(strScriptAsset, typeof(TracksDataScriptAsset));
            AddOneAssetInfo(strTrackAsset, typeof(TracksDataTrackAsset));
        }

        private void AddOneAssetInfo(String strAssetPath, Type type)
        {
            PreloadAssetInfo AssetInfo = new PreloadAssetInfo(strAssetPath, 0, GameEnumType.GAMEASSET_TYPE.PAT_SCRIPTABLE, type, new ParseConfigDataInfo(type.Name, type, null, GameEnumType.GAMEASSET_TYPE.PAT_SCRIPTABLE));
            mLisAssetInfo.Add(AssetInfo);
        }
    }
}
