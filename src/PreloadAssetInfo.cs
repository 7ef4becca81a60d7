using System;

namespace Galvaro
{
    /// <summary>
    /// One asset of a PreloadAssetList, as PreloadComponent loads it. What UserData carries depends
    /// on the asset type: the ParseConfigDataInfo of a scriptable asset or data table, the
    /// (name, LoadType) tuple of a config or dictionary, the Lua name of a Lua file.
    /// </summary>
    public class PreloadAssetInfo
    {
        public PreloadAssetInfo(string strAssetPath, int nPriority, GameEnumType.GAMEASSET_TYPE assetType, Type classType, object userData)
        {
            AssetPath = strAssetPath;
            Priority = nPriority;
            AssetType = assetType;
            ClassType = classType;
            UserData = userData;
            Status = GameEnumType.PRELOADASSET_STATUS.PS_UNSTART;
        }

        public string AssetPath { get; private set; }

        public int Priority { get; private set; }

        public GameEnumType.GAMEASSET_TYPE AssetType { get; private set; }

        public Type ClassType { get; private set; }

        public object UserData { get; private set; }

        /// <summary>
        /// Form id of a PAT_UIFORM entry; its asset is found through the DTUIFormData row.
        /// </summary>
        public int UIFormID { get; set; }

        public GameEnumType.PRELOADASSET_STATUS Status { get; set; }
    }
}
