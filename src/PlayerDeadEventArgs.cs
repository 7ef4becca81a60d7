/*
 * Payload-free pooled event signalling the player's death; handlers identify it only by EventId,
 * and Create just takes an instance from the reference pool.
 */
using GameFramework;
using GameFramework.Event;

namespace Galvaro
{
    /// <summary>
    /// 主角死亡事件
    /// </summary>
    public sealed class PlayerDeadEventArgs : GameEventArgs
    {
        /// <summary>
        /// 事件编号。
        /// </summary>
        public static readonly int EventId = typeof(PlayerDeadEventArgs).GetHashCode();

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
        /// 创建主角死亡事件.
        /// </summary>
        public PlayerDeadEventArgs()
        {
        }

        /// <summary>
        /// 创建一个主角死亡事件.
        /// </summary>
        public static PlayerDeadEventArgs Create()
        {
            // There are no fields to fill, so a reused pooled instance needs no setup.
            PlayerDeadEventArgs nFishData = ReferencePool.Acquire<PlayerDeadEventArgs>();
            return nFishData;
        }

        public override void Clear()
        {
            
        }
    }
}
