/*
 * Maps integer keys to long values for special game data. Every write method inserts the key or
 * overwrites it. Reads return -1 when the key is absent.
 */
using System.Collections.Generic;

namespace Galvaro
{
    public class PlayerSpecialGameInfo
    {
        private Dictionary<int, long> mSpecialGameInfo = new Dictionary<int, long>();   // 特殊游戏对应的数据

        #region --特殊游戏数据--
        public void InitSpecialGameInfo(Dictionary<int, long> dicSpecialGameInfo)
        {
            // Copies into a new dictionary, so later changes to the caller's dictionary are not
            // seen here.
            mSpecialGameInfo = new Dictionary<int, long>(dicSpecialGameInfo);
        }

        public void ClearSpecialGameinfo()
        {
            mSpecialGameInfo.Clear();
        }

        /// <summary>
        /// Does the same as SetGameSpecialData; both add the key or overwrite it.
        /// </summary>
        public void AddSpecialGameInfo(int nKey, long nValue)
        {
            if (mSpecialGameInfo.ContainsKey(nKey))
            {
                mSpecialGameInfo[nKey] = nValue;
            }
            else
            {
                mSpecialGameInfo.Add(nKey, nValue);
            }
        }

        /// <summary>
        /// 获取游戏对应字段的数据
        /// </summary>
        /// <param name="nDataType"></param>
        /// <returns></returns>
        public long GetGameSpecialData(int nDataType)
        {
            long retValue = 0;
            if (mSpecialGameInfo.TryGetValue(nDataType, out retValue))
            {
                return retValue;
            }
            else
            {
                return -1;
            }
        }

        public void SetGameSpecialData(int nDataType, long nValue)
        {
            mSpecialGameInfo[nDataType] = nValue;
        }
        #endregion
    }
}
