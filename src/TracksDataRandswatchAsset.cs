/*
 * ScriptableObject holding randswatch entries by id. Unity does not serialize a Dictionary, so the
 * entries are mirrored into two parallel public lists before serialization and rebuilt into the
 * dictionary after loading.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Galvaro
{
    public class TracksDataRandswatchAsset : ScriptableObject, ISerializationCallbackReceiver
    {
        protected Dictionary<int, TracksDataDefine.GameRandswatchInfo> mDicRandswatches = new Dictionary<int, TracksDataDefine.GameRandswatchInfo>();
        public List<int> mLisKeys = null;
        public List<TracksDataDefine.GameRandswatchInfo> mLisRandswatches = null;

        public Dictionary<int, TracksDataDefine.GameRandswatchInfo> Randswatches
        {
            get
            {
                return mDicRandswatches;
            }
        }

        /// <summary>
        /// Returns null for an unknown id instead of throwing.
        /// </summary>
        public TracksDataDefine.GameRandswatchInfo GetGameRandswatchInfoByID(int nID)
        {
            TracksDataDefine.GameRandswatchInfo mGameRandswatchL = null;
            if (Randswatches.TryGetValue(nID, out mGameRandswatchL))
            {
                return mGameRandswatchL;
            }
            return null;
        }

        /// <summary>
        /// Runs only while the dictionary is empty. Keys and entries are paired by index up to the
        /// shorter list, so 3 keys and 2 entries give 2 items, and a repeated key makes Add throw.
        /// The lists are then nulled, so the next serialize takes a fresh snapshot.
        /// </summary>
        public void OnAfterDeserialize()
        {
            if (mDicRandswatches.Count <= 0)
            {
                int iCount = Mathf.Min(mLisKeys.Count, mLisRandswatches.Count);
                for (int i = 0; i < iCount; i++)
                {
                    mDicRandswatches.Add(mLisKeys[i], mLisRandswatches[i]);
                }
                mLisKeys = null;
                mLisRandswatches = null;
            }
        }

        public void OnBeforeSerialize()
        {
            if (mLisKeys == null)
            {
                mLisKeys = new List<int>(mDicRandswatches.Keys);
                mLisRandswatches = new List<TracksDataDefine.GameRandswatchInfo>(mDicRandswatches.Values);
            }
        }
    }
}
