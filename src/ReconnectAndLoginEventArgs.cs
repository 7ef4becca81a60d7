/*
 * Event argument carrying a reconnect-and-login state and one integer parameter; instances are
 * taken from ReferencePool by Create.
 */
using GameFramework;
using GameFramework.Event;

namespace Galvaro
{
    /// <summary>
    /// Reconnect and  Login 参数
    /// </summary>
    public class ReconnectAndLoginEventArgs : GameEventArgs
    {
        /// <summary>
        /// 事件编号。
        /// </summary>
        public static readonly int EventId = typeof(ReconnectAndLoginEventArgs).GetHashCode();

        public override int Id
        {
            get
            {
                return EventId;
            }
        }

        public int CurrentState { get; set; }

        public int Param { get; set; }

        public static ReconnectAndLoginEventArgs Create(int nCurrentState, int nParam)
        {
            ReconnectAndLoginEventArgs args = ReferencePool.Acquire<ReconnectAndLoginEventArgs>();

            args.CurrentState = nCurrentState;
            args.Param = nParam;

            return args;
        }

        /// <summary>
        /// Clear resets nothing, so a reused instance keeps its old CurrentState and Param until
        /// Create overwrites both.
        /// </summary>
        public override void Clear()
        {
        }
    }
}
