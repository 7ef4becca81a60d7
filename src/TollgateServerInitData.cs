/*
 * Pooled message carrying the five tollgate values sent by the server. Create takes an instance
 * from the reference pool and sets every field, and TollgateDataModel.SetTollgateInfo copies them
 * as ints without keeping the instance.
 */
using GameFramework;


namespace Galvaro
{
    public class TollgateServerInitData : IReference
    {
        public int TollgateID { get; set; } = 1;
        public int RandswatchID { get; set; } = 1;
        public int LineupID { get; set; } = 1;
        public int StartFrameIndex { get; set; } = 1;
        public int TollgateStatus { get; set; } = 1;

        /// <summary>
        /// A reclaimed instance reads zeros and status -1, unlike the defaults of 1 on a new one,
        /// until Create sets it again.
        /// </summary>
        public void Clear()
        {
            TollgateID = 0;
            RandswatchID = 0;
            LineupID = 0;
            StartFrameIndex = 0;
            TollgateStatus = -1;
        }

        public static TollgateServerInitData Create(int nTollgateId, int nRandswatchID,
            int nLineupId, int nStartFrameIndex, int nTollgateStatus)
        {
            TollgateServerInitData mTollgateData = ReferencePool.Acquire<TollgateServerInitData>();
            mTollgateData.TollgateID = nTollgateId;
            mTollgateData.RandswatchID = nRandswatchID;
            mTollgateData.LineupID = nLineupId;
            mTollgateData.StartFrameIndex = nStartFrameIndex;
            mTollgateData.TollgateStatus = nTollgateStatus;
            return mTollgateData;
        }
    }
}
