/*
 * Event payload fired after a bet change succeeds, carrying the gun index. Instances come from the
 * framework reference pool through Create, which fills GunIndex; Clear resets nothing, so Create
 * is the only place the field is refreshed on a reused instance.
 */
using GameFramework;
using GameFramework.Event;

namespace Galvaro
{
    /// <summary>
    /// 切换投注值成功事件
    /// </summary>
    public class ChangeBetSuccessEventArgs : GameEventArgs
    {
        /// <summary>
        /// 事件编号。
        /// </summary>
        public static readonly int EventId = typeof(ChangeBetSuccessEventArgs).GetHashCode();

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
        /// 捕鱼炮索引
        /// </summary>
        public int GunIndex { get; set; }

        /// <summary>
        /// 创建切换投注值成功事件。
        /// </summary>
        public ChangeBetSuccessEventArgs()
        {

        }

        /// <summary>
        /// 创建切换投注值成功事件。
        /// </summary>
        /// <param name="nGunIndex">捕鱼炮索引。</param>
        /// <returns>创建的切换投注值成功事件。</returns>
        public static ChangeBetSuccessEventArgs Create(int nGunIndex)
        {
            // Acquire may hand back an instance that was used before, so GunIndex is overwritten
            // here and no earlier value stays visible.
            ChangeBetSuccessEventArgs nGetBetSuccessEventArgs = ReferencePool.Acquire<ChangeBetSuccessEventArgs>();
            nGetBetSuccessEventArgs.GunIndex = nGunIndex;
            return nGetBetSuccessEventArgs;
        }
        /// <summary>
        /// 清理切换投注值成功事件。
        /// </summary>
        public override void Clear()
        {

        }
    }
}
