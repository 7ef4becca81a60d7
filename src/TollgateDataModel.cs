/*
 * Keeps the current tollgate state for battles. Server-sent ids are copied into a private record
 * exposed through read-only properties, and survive mode derives its tollgate id and Randswatch id
 * locally. For survive mode the order is SetTollgateIndex, then SetTollgateID, then
 * CalcSurviveModelRandswatchID, since the last one looks up the table by NowTollgateID. Room
 * checks pass RoomID, which is -1 until assigned, to Constant.Game.
 */
using System;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    /// <summary>
    /// 当前关卡数据记录类
    /// </summary>
    public class TollgateDataModel
    {
        public int RoomID { get; set; } = -1;
        /// <summary>
        /// These read the private record, so they change only through SetTollgateInfo,
        /// SetTollgateID and CalcSurviveModelRandswatchID.
        /// </summary>
        public int NowTollgateID { get { return mTollgateDataInfo.TollgateID; } }
        public int NowRandswatchID { get { return mTollgateDataInfo.RandswatchID; } }
        public int NowLineupID { get { return mTollgateDataInfo.LineupID; } }
        public int StartFrameIndex { get { return mTollgateDataInfo.StartFrameIndex; } }
        public int TollgateStatus { get { return mTollgateDataInfo.TollgateSatus; } }
        public int MaxMoneyBulletBounce { get; set; } = 4;

        // 经典模式  生存模式  挑战模式 富豪模式
        public GameEnumType.BATTLE_TYPE BattleType { get; set; } = GameEnumType.BATTLE_TYPE.BT_MONEY;

        public bool IsMoneyRoom()
        {
            return Constant.Game.IsMoneyRoom(RoomID);
        }

        public bool IsSurviveRoom()
        {
            return Constant.Game.IsSurviveRoom(RoomID);
        }

        private TollgateDataInfo mTollgateDataInfo = new TollgateDataInfo(1, 1, 0, 0, 0);

        public int SurviveTollgateIndex { get; set; }
        public int SurviveEndMainID { get; set; }
        public int SurviveEndFrame { get; set; }

        public void InitTollgateDataModel()
        {

        }

        public void SetTollgateInfo(TollgateServerInitData tollgateData)
        {
            mTollgateDataInfo.TollgateID = tollgateData.TollgateID;
            mTollgateDataInfo.RandswatchID = tollgateData.RandswatchID;
            mTollgateDataInfo.LineupID = tollgateData.LineupID;
            mTollgateDataInfo.StartFrameIndex = tollgateData.StartFrameIndex;
            mTollgateDataInfo.TollgateSatus = tollgateData.TollgateStatus;

            // Besides copying the five server values, this overwrites MaxMoneyBulletBounce with
            // the GlobalConfigParam of the entry GetInfoN returns for 8, truncated to int,
            // replacing the default of 4.
            var gameconfig_readerr = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTGameConfigTableReader>();
            var dtGameConfigData = gameconfig_readerr.GetInfoN(8u);
            MaxMoneyBulletBounce = (int)dtGameConfigData.Value.GlobalConfigParam;
        }

        public void SetTollgateIndex(int nSurviveTollgateIndex)
        {
            SurviveTollgateIndex = nSurviveTollgateIndex;
        }

        public void SetTollgateID()
        {
            // A zero or negative index is logged and leaves the tollgate id and status unchanged;
            // otherwise the index itself becomes the tollgate id and the status becomes 1.
            if(SurviveTollgateIndex <= 0)
            {
                Log.Error("SurviveTollgateIndex is invalid!");
                return;
            }
            mTollgateDataInfo.TollgateID = SurviveTollgateIndex;
            mTollgateDataInfo.TollgateSatus = 1;
        }

        public void CalcSurviveModelRandswatchID()
        {
            var surve_tollgateshed = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTSurviveTollgateDataTableReader>();
            var dtFishSurveTollgateData = surve_tollgateshed.GetInfoN((uint)NowTollgateID);
            // When no table entry exists for the current tollgate id, nothing changes and nothing
            // is logged.
            if(dtFishSurveTollgateData != null)
            {
                // 随机生存关卡的剧本ID
                var indexCount = dtFishSurveTollgateData.Value.RandswatchIDLength;  
                if (indexCount <= 0)
                {
                    Log.Error("CalcSurviveModelRandswatchID error! TollgateID:{0}", NowTollgateID);
                    return;
                }
                // The upper bound is exclusive, so the range is 0 to count-1, matching the indices of
                // the RandswatchID array.
                var nRandIndex = GameFramework.Utility.Random.GetRandom(0, indexCount);
                // The one random index picks RandswatchID, FishMainID and MaxFrames from the same
                // position; a count of 3 gives 0, 1 or 2 for all three.
                mTollgateDataInfo.RandswatchID = dtFishSurveTollgateData.Value.RandswatchID(nRandIndex);
                // A zero id is logged and returns before SurviveEndMainID and SurviveEndFrame are
                // set, so they keep their earlier values while RandswatchID stays 0.
                if (mTollgateDataInfo.RandswatchID == 0)
                {
                    Log.Error("CalcSurviveModelRandswatchID error! TollgateID:{0}", NowTollgateID);
                    return;
                }
                SurviveEndMainID = dtFishSurveTollgateData.Value.FishMainID(nRandIndex);
                SurviveEndFrame = (int)dtFishSurveTollgateData.Value.MaxFrames(nRandIndex);
            }
        }
    }
}
