/*
 * Event used to pause and resume battle logic. Create takes an instance from the reference pool,
 * stores the time scale and pause type, and sets PauseGame only when the scale is effectively
 * zero. The script managers subscribe by EventId and use PauseGame to suspend or resume their
 * tollgates.
 */
using GameFramework;
using GameFramework.Event;
using UnityEngine.U2D;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    /// <summary>
    /// Any time scale that is not zero arrives as PauseGame false, and listeners then resume.
    /// </summary>
    public sealed class PauseLogicEventArgs : GameEventArgs
    {
        /// <summary>
        /// Based on the type's hash code, so every pause and resume event uses the same id.
        /// </summary>
        public static readonly int EventId = typeof(PauseLogicEventArgs).GetHashCode();

        public override int Id
        {
            get
            {
                return EventId;
            }
        }

        public float TimeScale { get; set; } = 1;
        public bool PauseGame { get; set; }
        public int PauseType { get; set; }

        /// <summary>
        /// All three fields are written on each Create, so values left on a pooled instance are
        /// always replaced.
        /// </summary>
        public static PauseLogicEventArgs Create(float fTimeScale,int nPauseType = 0)
        {
            PauseLogicEventArgs eventArgs = ReferencePool.Acquire<PauseLogicEventArgs>();
            eventArgs.TimeScale = fTimeScale;
            // Tests a band of ±float.Epsilon around zero. A scale of 0 sets PauseGame, while
            // 0.0001 and 1 do not.
            if (fTimeScale >= -float.Epsilon && fTimeScale <= float.Epsilon)
            {
                eventArgs.PauseGame = true;
            }
            else
            {
                eventArgs.PauseGame = false;
            }
            eventArgs.PauseType = nPauseType;
            return eventArgs;
        }

        /// <summary>
        /// Nothing is reset when the instance is pooled; a reused instance keeps its old values
        /// until Create sets them again.
        /// </summary>
        public override void Clear()
        {
        }
    }
}
