using GameFramework;
using GameFramework.Event;

namespace Galvaro
{
    /// <summary>
    /// 鱼死亡事件
    /// </summary>
    public sealed class FishDeadEventArgs : GameEventArgs
    {
        /// <summary>
        /// 事件编号。
        /// </summary>
        public static readonly int EventId = typeof(FishDeadEventArgs).GetHashCode();

        /// <summary>
        /// 事件编号。
        /// </summary>
        public override int Id
        {
            get
            {
                return EventId;
            }
        }
        /// <summary>
        /// 鱼ID
        /// </summary>
        public int FishMainID { get; set; }

        /// <summary>
        /// 鱼ID
        /// </summary>
        public int FishSubID { get; set; }

        /// <summary>
        /// 鱼类型
        /// </summary>
        public int FishType { get; set; }

        /// <summary>
        /// 创建鱼死亡事件.
        /// </summary>
        public FishDeadEventArgs()
        {
        }

        /// <summary>
        /// 创建一个鱼死亡事件.
        /// </summary>
        /// <param name="nFishType">鱼类型编号.</param>
        /// <param name="nFishMainID">鱼系列id.</param>
        /// <param name="nFishSubID">鱼系列中自己id.</param>
        public static FishDeadEventArgs Create(int nFishType, int nFishMainID, int nFishSubID)
        {
            // Pooled instance reused without reset; all three fields are assigned each time.
            FishDeadEventArgs nFishData = ReferencePool.Acquire<FishDeadEventArgs>();
            nFishData.FishType = nFishType;
            nFishData.FishMainID = nFishMainID;
            nFishData.FishSubID = nFishSubID;
            return nFishData;
        }

        public override void Clear()
        {
            
        }
    }
}
