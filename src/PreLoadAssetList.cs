/*
 * An abstract holder for a list of preload entries that subclasses fill; the getter returns the
 * live list itself, and Clear empties it.
 */
using System.Collections.Generic;

namespace Galvaro
{
    public abstract class PreloadAssetList
    {
        protected List<PreloadAssetInfo> mLisAssetInfo = new List<PreloadAssetInfo>();

        public List<PreloadAssetInfo> GetAssetInfoList()
        {
            return mLisAssetInfo;
        }

        public virtual void Clear()
        {
            mLisAssetInfo.Clear();
        }
    }
}
