/*
 * Holds a read-only lineup ID and a list of lineup sections for a run point that carries several
 * formations.
 */
using System.Collections.Generic;

namespace Galvaro
{
    /// <summary>
    /// 在同一个运行点有多个队形的时候，使用队形阵列
    /// </summary>
    public class GameLineup
    {
        public int LineupID { get; }

        private List<TracksDataDefine.GameLineupSection> mLisLineupInfo = new List<TracksDataDefine.GameLineupSection>();
    }
}
