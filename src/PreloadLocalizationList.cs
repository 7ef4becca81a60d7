/*
 * Queues localization assets for preloading. Each entry is typed as localization and carries its
 * name paired with LoadType.Text as user data.
 */
using System;
using GameFramework;
using GameFramework.Resource;
using UnityEngine;

namespace Galvaro
{
    public class PreloadLocalizationList : PreloadAssetList
    {
        public void AddOneAssetInfo(string strName, string strAssetPath)
        {
            PreloadAssetInfo assetInfo = new PreloadAssetInfo(strAssetPath, 0,
                GameEnumType.GAMEASSET_TYPE.PAT_LOCALIZATION, null, 
                new Tuple<string, LoadType>(strName, LoadType.Text));
            mLisAssetInfo.Add(assetInfo);
        }
    }
}
