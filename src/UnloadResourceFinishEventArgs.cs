/*
 * Event args with no payload, taken from the reference pool by Create. Id comes from the type's
 * hash code, so every instance shares it, and Clear has no state to reset.
 */
using GameFramework;
using GameFramework.Event;
using UnityEngine;

namespace Galvaro
{
    public sealed class UnloadResourceFinishEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(UnloadResourceFinishEventArgs).GetHashCode();

        public override int Id
        {
            get
            {
                return EventId;
            }
        }

        public UnloadResourceFinishEventArgs()
        {
        }

        public static UnloadResourceFinishEventArgs Create()
        {
            UnloadResourceFinishEventArgs e = ReferencePool.Acquire<UnloadResourceFinishEventArgs>();
            return e;
        }

        public override void Clear()
        {
        }
    }
}
