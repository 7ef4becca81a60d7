/*
 * Queues prefab assets for preloading by path, passing any caller-supplied user data through
 * unchanged.
 */
using GameFramework.Resource;
using UnityEngine;

namespace Galvaro
{
    public class PreloadPrefabList : PreloadAssetList
    {
        public void AddOneAssetInfo(string assetPath, object userData = null)
        {
            PreloadAssetInfo assetInfo = new PreloadAssetInfo(assetPath, 0,
                GameEnumType.GAMEASSET_TYPE.PAT_PREFAB, null, userData);
            mLisAssetInfo.Add(assetInfo);
        }
    }
}
