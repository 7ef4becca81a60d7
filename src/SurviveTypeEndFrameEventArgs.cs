/*
 * Pooled event for the end of a survive round, carrying the round's total length and the elapsed
 * count, both in frames. Create acquires an instance from the reference pool and sets both values,
 * and Clear resets nothing.
 */
using GameFramework;
using GameFramework.Event;

namespace Galvaro
{
    /// <summary>
    /// 生存模式结束事件
    /// </summary>
    public sealed class SurviveTypeEndFrameEventArgs : GameEventArgs
    {
        /// <summary>
        /// 事件编号。
        /// </summary>
        public static readonly int EventId = typeof(SurviveTypeEndFrameEventArgs).GetHashCode();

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
        /// 生存模式时长
        /// </summary>
        public int SurviveEndFrame { get; set; }

        /// <summary>
        /// 生存模式已进行时长
        /// </summary>
        public int RunningFrame { get; set; }

        /// <summary>
        /// 创建生存模式结束事件.
        /// </summary>
        public SurviveTypeEndFrameEventArgs()
        {
        }

        /// <summary>
        /// 创建生存模式结束事件.
        /// </summary>
        /// <param name="nSurviveEndFrame">生存模式时长.</param>
        /// <param name="nRunningFrame">生存模式已进行时长.</param>
        public static SurviveTypeEndFrameEventArgs Create(int nSurviveEndFrame,int nRunningFrame)
        {
            SurviveTypeEndFrameEventArgs nData = ReferencePool.Acquire<SurviveTypeEndFrameEventArgs>();
            // Parameter order is the total length first, then the elapsed frames; no check ties
            // the two values together.
            nData.SurviveEndFrame = nSurviveEndFrame;
            nData.RunningFrame = nRunningFrame;
            return nData;
        }

        public override void Clear()
        {
            
        }
    }
}
