/*
 * Event args with no payload. Create takes an instance from the reference pool instead of
 * allocating one, and Clear has no state to reset when the instance goes back.
 */
using GameFramework;
using GameFramework.Event;

namespace Galvaro
{
    public sealed class PreloadProgressCompleteEventArgs : GameEventArgs
    {
        /// <summary>
        /// Taken from the type's hash code, so every instance reports the same Id and handlers
        /// subscribe by this value.
        /// </summary>
        public static readonly int EventId = typeof(PreloadProgressCompleteEventArgs).GetHashCode();

        public override int Id
        {
            get
            {
                return EventId;
            }
        }

        public PreloadProgressCompleteEventArgs()
        {
        }

        public static PreloadProgressCompleteEventArgs Create()
        {
            PreloadProgressCompleteEventArgs e = ReferencePool.Acquire<PreloadProgressCompleteEventArgs>();
            return e;
        }

        public override void Clear()
        {
        }
    }
}
