/*
 * Serializable record of a Lua name and its asset path. The path is derived from the name once, in
 * the constructor, through AssetUtility.GetLuaAsset.
 */
using System;
using UnityEngine;

namespace Galvaro
{
    [Serializable]
    public class LuaFileInfo {
        /// <summary>
        /// The private backing fields carry SerializeField so that Unity serializes them. Outside
        /// the class, the properties stay read-only.
        /// </summary>
        [SerializeField]
        string luaName;
        [SerializeField]
        string assetName;

        public LuaFileInfo(string luaName)
        {
            LuaName = luaName;
            AssetName = AssetUtility.GetLuaAsset(luaName);
        }

        public string LuaName
        {
            get
            {
                return luaName;
            }
            private set
            {
                luaName = value;
            }
        }

        public string AssetName
        {
            get
            {
                return assetName;
            }
            private set
            {
                assetName = value;
            }
        }
    }
}
