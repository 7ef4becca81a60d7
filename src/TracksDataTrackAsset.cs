/*
 * Stores track info by integer ID in a ScriptableObject. Unity does not serialize dictionaries, so
 * before serialization the dictionary is copied into two parallel lists of keys and tracks, and
 * after loading it is rebuilt from them. GetGameTrackInfoByID then looks up tracks by ID.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Galvaro
{
    public class TracksDataTrackAsset : ScriptableObject, ISerializationCallbackReceiver
    {
        /// <summary>
        /// 序列化键列表
        /// </summary>
        public List<int> mLisKeys;

        /// <summary>
        /// 序列化数据列表
        /// </summary>
        public List<TracksDataDefine.GameTrackInfo> mLisTracks;

        /// <summary>
        /// TrackInfo字典
        /// </summary>
        protected Dictionary<int, TracksDataDefine.GameTrackInfo> mDicTrackInfos = new Dictionary<int, TracksDataDefine.GameTrackInfo>();

        /// <summary>
        /// TrackInfo字典
        /// </summary>
        public Dictionary<int, TracksDataDefine.GameTrackInfo> TrackInfos => mDicTrackInfos;

        /// <summary>
        /// 根据@nID获取TrackInfo
        /// </summary>
        /// <param name="nID">类型ID</param>
        /// <returns>返回匹配的TrackInfo，若是未找到返回null</returns>
        public TracksDataDefine.GameTrackInfo GetGameTrackInfoByID(int nID)
        {
            TracksDataDefine.GameTrackInfo gameTrackInfo = null;
            // Returns null for an unknown ID instead of throwing.
            if (mDicTrackInfos.TryGetValue(nID, out gameTrackInfo))
            {
                return gameTrackInfo;
            }
            return null;
        }

        /// <summary>
        /// Unity的反序列化回调
        /// </summary>
        public void OnAfterDeserialize()
        {
            // Rebuilds only while the dictionary is empty, so repeated callbacks do not add
            // entries twice.
            if (mDicTrackInfos.Count <= 0)
            {
                // Pairs keys and tracks by index up to the length of the shorter list: 5 keys and
                // 4 tracks give 4 entries. A repeated key makes Dictionary.Add throw.
                var n = Mathf.Min(mLisKeys.Count, mLisTracks.Count);
                for (int i = 0; i < n; i++)
                {
                    mDicTrackInfos.Add(mLisKeys[i], mLisTracks[i]);
                }
                // The lists are dropped after the rebuild, which lets OnBeforeSerialize refill
                // them from the dictionary.
                mLisKeys = null;
                mLisTracks = null;
            }
        }

        /// <summary>
        /// Unity的序列化回调
        /// </summary>
        public void OnBeforeSerialize()
        {
            // Rebuilds the lists only when they are null, so lists that are still present are
            // written as they are.
            if (mLisKeys == null)
            {
                mLisKeys = new List<int>(mDicTrackInfos.Keys);
                mLisTracks = new List<TracksDataDefine.GameTrackInfo>(mDicTrackInfos.Values);
            }
        }
    }
}
