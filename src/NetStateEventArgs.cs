/*
 * Event argument that reports a network state as a single integer; instances come from
 * ReferencePool through Create, and Clear sets NetState back to 0 before an instance is reused.
 */
using GameFramework;
using GameFramework.Event;

namespace Galvaro
{
    /// <summary>
    /// 网络状态参数
    /// </summary>
    public class NetStateEventArgs : GameEventArgs
    {
        /// <summary>
        /// 事件编号。
        /// </summary>
        public static readonly int EventId = typeof(NetStateEventArgs).GetHashCode();

        public override int Id
        {
            get
            {
                return EventId;
            }
        }

        public int NetState { get; set; }

        public static NetStateEventArgs Create(int nNetState)
        {
            NetStateEventArgs args = ReferencePool.Acquire<NetStateEventArgs>();

            // Callers must pass the state here, since a pooled instance holds 0 after Clear.
            args.NetState = nNetState;

            return args;
        }

        public override void Clear()
        {
            NetState = 0;
        }
    }
}
