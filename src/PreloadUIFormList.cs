/*
 * Queues UI forms for preloading by form id. The asset name is "UIForm" followed by the id, so 5
 * gives UIForm5, and the id is also kept on the entry.
 */
using GameFramework.Resource;
using UnityEngine;

namespace Galvaro
{
    public class PreloadUIFormList : PreloadAssetList
    {
        public void AddOneAssetInfo(int nFormID, object userData = null)
        {
            PreloadAssetInfo assetInfo = new PreloadAssetInfo("UIForm" + nFormID, 0,
                GameEnumType.GAMEASSET_TYPE.PAT_UIFORM, null, userData);
            assetInfo.UIFormID = nFormID;
            mLisAssetInfo.Add(assetInfo);
        }
    }
}
