namespace Galvaro
{
    /// <summary>
    /// 玩家炮弹数据信息
    /// </summary>
    public class PlayerGunInfo
    {
        /// <summary>
        /// Holds a bet value, which starts at 1000, a gun index and a maximum gun index. Setting
        /// GunIndex is not checked against MaxGunIndex.
        /// </summary>
        public int BetValue { get; set; } = 1000;       //炮弹倍率
        private uint mGunIndex = 0;
        public uint GunIndex
        {
            get { return mGunIndex; }
            set
            {
                mGunIndex = value;
            }
        }
        public uint MaxGunIndex { get; set; } = 0;
    }
}
