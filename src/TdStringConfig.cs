/*
 * Holds the current TD string, its numeric ID and the matching APK config row as static state
 * shared across the program. The two SetTDString overloads look up that row by string or by ID.
 * Each is-query reports whether a flag in the current row equals 1, and returns false while no row
 * is loaded. The overloads that take an argument call SetTDString first, so even a simple query
 * changes the global state.
 */
using UnityEngine;
using UnityGameFramework.Runtime;
namespace Galvaro
{
    public static class TDStringConfig
    {
        public static string TDString { get; set; } = "Test";
        public static int TDStringId { get; set; } = 9999;

        /// <summary>
        /// Starts as null, so every flag query returns false until a lookup succeeds.
        /// </summary>
        private static GameConfig.DTAPKConfig? APKConfigTable = null;
        //----------------------------------------------------------------------------------------
        public static void SetTDString(string mTDString)
        {
            TDString = mTDString;
            var list = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTAPKConfigTableReader>().TableDatas;
            // A linear scan over all rows in which the first row whose Tdstring matches wins. With
            // no match, TDString still changes, but TDStringId and APKConfigTable keep their
            // previous values.
            foreach (var tableData in list)
            {
                if (tableData.Value.Tdstring == TDString)
                {
                    TDStringId = (int)tableData.Key;
                    // Fetches the row again by the key just found.
                    APKConfigTable = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTAPKConfigTableReader>().GetInfo((uint)TDStringId);
                    break;
                }
            }
        }
        //----------------------------------------------------------------------------------------
        public static void SetTDString(int nTDStringId)
        {
            TDStringId = nTDStringId;
            APKConfigTable = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTAPKConfigTableReader>().GetInfo((uint)TDStringId);
            // When the row is missing, TDStringId keeps the new ID and APKConfigTable becomes
            // null, while TDString keeps its old value; flag queries then return false.
            if (APKConfigTable == null)
            {
                Log.Error("invalid DTAPKConfig!!! TDStringId : {0}", TDStringId);
                return;
            }
            TDString = APKConfigTable.Value.Tdstring;
        }
        //----------------------------------------------------------------------------------------
        public static bool isFriendReward()
        {
            // For a missing row the null-conditional gives null, and null == 1 is false.
            if (APKConfigTable?.IsFriendReward == 1)
                return true;
            else
                return false;
        }
        public static bool isFriendReward(string mTDString)
        {
            SetTDString(mTDString);
            return isFriendReward();
        }   
        public static bool isFriendReward(int nTDStringId)
        {
            SetTDString(nTDStringId);
            return isFriendReward();
        }
        public static bool isSurviveModel()
        {
            if (APKConfigTable?.IsSurviveModel == 1)
                return true;
            else
                return false;
        }
        public static bool isSurviveModel(string mTDString)
        {
            SetTDString(mTDString);
            return isSurviveModel();
        }
        public static bool isSurviveModel(int nTDStringId)
        {
            SetTDString(nTDStringId);
            return isSurviveModel();
        }

        public static bool isNewGuide()
        {
            if (APKConfigTable?.IsNewGuide == 1)
                return true;
            else
                return false;
        }
        public static bool isNewGuide(string mTDString)
        {
            SetTDString(mTDString);
            return isNewGuide();
        }
        public static bool isNewGuide(int nTDStringId)
        {
            SetTDString(nTDStringId);
            return isNewGuide();
        }
        public static bool isZhuanZheng()
        {
            if (APKConfigTable?.IsZhuanZheng == 1)
                return true;
            else
                return false;
        }
        public static bool isZhuanZheng(string mTDString)
        {
            SetTDString(mTDString);
            return isZhuanZheng();
        }
        public static bool isZhuanZheng(int nTDStringId)
        {
            SetTDString(nTDStringId);
            return isZhuanZheng();
        }
    }
}
