/*
 * Stores the player aircraft's stats, along with plane, bet and skin indices. The current plane
 * and bet indices can change only through the Set methods, and their setters refuse values above
 * the matching maximum. Set a maximum before raising the current value past it. InitPlaneInfo and
 * Reset both run in that order.
 */
using UnityGameFramework.Runtime;

namespace Galvaro
{

    /// <summary>
    /// 玩家角色飞机数据信息
    /// </summary>
    public class PlayerAircraftInfo
    {
        public int AircraftID { get; set; } = 1;
        public int MoveSpeed { get; set; } = 5;
        public float InvincibleTime { get; set; } = 2.0f;     // 无敌时间

        public string AssetPath;
        public int AttackLevel { get; set; } = 0;       // 攻击力
        public int Attack { get; set; } = 0;           //攻击力加成
        public int HPLevel { get; set; } = 0;           //生命值
        public int HP { get; set; } = 0;                //生命值，加成
        public int FireSpeedLevel { get; set; } = 0;     //发射速度
        public float FireSpeed { get; set; } = 0;         // 发射速度加成
        public float MoneyFireSpeed { get; set; } = 0;       // 金币场发射速度

        public int BulletSpeed { get; set; } = 0;

        public int MaxPlaneIndex { get; private set; } = 0;
        private int mCurrentPlaneIndex = 0;
        /// <summary>
        /// A value above MaxPlaneIndex is logged and dropped, so the old index stays; for example,
        /// with a maximum of 3, setting 5 leaves the index unchanged. Negative values are not
        /// checked.
        /// </summary>
        public int CurrentPlaneIndex {
            get { return mCurrentPlaneIndex;}
            private set {
                if(value > MaxPlaneIndex)
                {
                    Log.Debug(value + " 超过最大飞机的Index：" + MaxPlaneIndex);
                    return;
                }
                mCurrentPlaneIndex = value;
            }
        }

        public int SkinIndex { get; private set; } = 0;
        private int mCurrentBetIndex = 0;
        public int MaxBetIndex { get; private set; } = 0;           // 最大倍率
        /// <summary>
        /// Same rule as CurrentPlaneIndex: a value above MaxBetIndex is logged and ignored, and
        /// there is no lower bound.
        /// </summary>
        public int CurrentBetIndex {
            get {
                return mCurrentBetIndex; 
            }
            private set {
                if(value > MaxBetIndex)
                {
                    Log.Debug(value + " 超过最大飞机的倍率：" + MaxBetIndex);
                    return;
                }
                mCurrentBetIndex = value;
            }
        }


        public void InitPlaneInfo(int planeIndex, int betIndex)
        {
            // Chained assignment sets the maximum first, then assigns that same value to the
            // current index, so the range check always passes here.
            CurrentPlaneIndex = MaxPlaneIndex = planeIndex;
            CurrentBetIndex = MaxBetIndex = betIndex;
        }

        /// <summary>
        /// The current plane index is not clamped, so lowering the maximum can leave the current
        /// index above it.
        /// </summary>
        public void SetMaxPlaneIndex(int index)
        {
            MaxPlaneIndex = index;
        }

        public void SetCurrentPlaneIndex(int index)
        {
            CurrentPlaneIndex = index;
        }

        public void SetMaxBetIndex(int index)
        {
            MaxBetIndex = index;
        }

        public void SetCurrentBetIndex(int index)
        {
            CurrentBetIndex = index;
        }

        public void SetSkinIndex(int index)
        {
            SkinIndex = index;
        }

        public void Reset()
        {
            // The maxima are zeroed before the current indices, so setting each current index to 0
            // passes the check (0 > 0 is false).
            MaxPlaneIndex = 0;
            MaxBetIndex = 0;
            CurrentBetIndex = 0;
            CurrentPlaneIndex = 0;
            SkinIndex = 0;
        }
    }
}
