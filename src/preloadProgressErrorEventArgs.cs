/*
 * Event args with no payload, taken from the reference pool by Create. Id comes from the type's
 * hash code, so every instance shares it, and Clear has no state to reset.
 */
using GameFramework;
using GameFramework.Event;
using UnityEngine;

namespace Galvaro
{
    public sealed class PreloadProgressErrorEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(PreloadProgressErrorEventArgs).GetHashCode();

        public override int Id
        {
            get
            {
                return EventId;
            }
        }

        public PreloadProgressErrorEventArgs()
        {
        }

        public static PreloadProgressErrorEventArgs Create()
        {
            PreloadProgressErrorEventArgs e = ReferencePool.Acquire<PreloadProgressErrorEventArgs>();
            return e;
        }

        public override void Clear()
        {
        }
    }
}
