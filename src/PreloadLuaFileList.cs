/*
 * Turns Lua file descriptions into preload entries of the Lua file kind, appending one entry per
 * file to the inherited list without clearing it first.
 */
using System.Collections.Generic;

namespace Galvaro
{
    public class PreloadLuaFileList : PreloadAssetList
    {
        public void SetLuaFileInfo(List<LuaFileInfo> lisLuaFiles)
        {
            foreach (LuaFileInfo ifInfo in lisLuaFiles)
            {
                PreloadAssetInfo PreloadAssetInfo = new PreloadAssetInfo(ifInfo.AssetName, 0, GameEnumType.GAMEASSET_TYPE.PAT_LUAFILE, null, ifInfo.LuaName);
                mLisAssetInfo.Add(PreloadAssetInfo);
            }
        }
    }
}
