/*
 * Uses the same scheme as TracksDataRandswatchAsset for script entries: Unity stores the parallel
 * key and entry lists, and the dictionary rebuilt from them after loading serves
 * GetGameScriptInfoByID.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Galvaro
{
	public class TracksDataScriptAsset : ScriptableObject, ISerializationCallbackReceiver
	{
		protected Dictionary<int, TracksDataDefine.GameScriptInfo> mDicScriptInfos = new Dictionary<int, TracksDataDefine.GameScriptInfo>();
		public List<int> mLisKeys = null;
		public List<TracksDataDefine.GameScriptInfo> mLisScriptInfos = null;

		public Dictionary<int, TracksDataDefine.GameScriptInfo> ScriptInfos
		{
			get
			{
				return mDicScriptInfos;
			}
		}

		public TracksDataDefine.GameScriptInfo GetGameScriptInfoByID(int nID)
		{
			TracksDataDefine.GameScriptInfo mGameScript = null;
            if (mDicScriptInfos.TryGetValue(nID, out mGameScript))
            {
                return mGameScript;
            }
			return null;
		}

		public void OnAfterDeserialize()
		{
			if (mDicScriptInfos.Count <= 0)
			{
				int nCount = Mathf.Min(mLisKeys.Count, mLisScriptInfos.Count);
				for (int i = 0; i < nCount; i++)
				{
					mDicScriptInfos.Add(mLisKeys[i], mLisScriptInfos[i]);
				}
				mLisKeys = null;
				mLisScriptInfos = null;
			}
		}

		public void OnBeforeSerialize()
		{
			// The lists are rebuilt only while mLisKeys is null, which holds after a load has
			// consumed them; while they are set, dictionary changes are not copied into them.
			if (mLisKeys == null)
			{
				mLisKeys = new List<int>(mDicScriptInfos.Keys);
				mLisScriptInfos = new List<TracksDataDefine.GameScriptInfo>(mDicScriptInfos.Values);
			}
		}
    }
}
