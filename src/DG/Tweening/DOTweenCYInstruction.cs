/*
 * Provides Unity coroutine yield objects that pause a coroutine until a DOTween tween reaches some
 * state. Each nested class keeps the tween it was given and overrides keepWaiting. Unity polls
 * keepWaiting each frame while the coroutine is suspended, and resumes the coroutine once it
 * returns false. Every condition starts with t.active, so killing the tween ends any of these
 * waits on the next poll.
 */
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTweenCYInstruction
    {
        /// <summary>
        /// Resumes when the tween reports complete or is killed.
        /// </summary>
        public class WaitForCompletion : CustomYieldInstruction
        {
            readonly Tween t;
            public override bool keepWaiting
            {
                get { return t.active && !t.IsComplete(); }
            }

            public WaitForCompletion(Tween tween)
            {
                t = tween;
            }
        }

        public class WaitForRewind : CustomYieldInstruction
        {
            readonly Tween t;
            public override bool keepWaiting
            {
                // Waits until the tween has played at least once and position*(CompletedLoops()+1)
                // has dropped to 0, or until it is killed; position 0.3 with one completed loop
                // gives 0.3*2 = 0.6 > 0, so it keeps waiting.
                get { return t.active && (!t.playedOnce || t.position * (t.CompletedLoops() + 1) > 0); }
            }

            public WaitForRewind(Tween tween)
            {
                t = tween;
            }
        }

        public class WaitForKill : CustomYieldInstruction
        {
            readonly Tween t;
            public override bool keepWaiting
            {
                get { return t.active; }
            }

            public WaitForKill(Tween tween)
            {
                t = tween;
            }
        }

        public class WaitForElapsedLoops : CustomYieldInstruction
        {
            readonly Tween t;
            private readonly int elapsedLoops;

            public override bool keepWaiting
            {
                // Releases once CompletedLoops() reaches elapsedLoops; an elapsedLoops of 0 or
                // less releases on the first poll.
                get { return t.active && t.CompletedLoops() < elapsedLoops; }
            }

            public WaitForElapsedLoops(Tween tween, int elapsedLoops)
            {
                t = tween;
                this.elapsedLoops = elapsedLoops;
            }
        }

        public class WaitForPosition : CustomYieldInstruction
        {
            readonly Tween t;
            private readonly float position;

            public override bool keepWaiting
            {
                // Position 0.5 after 1 completed loop gives 0.5*2 = 1.0, which ends a wait for 0.8
                // but not one for 1.5.
                get { return t.active && t.position * (t.CompletedLoops() + 1) < position; }
            }

            public WaitForPosition(Tween tween, float position)
            {
                t = tween;
                this.position = position;
            }
        }

        public class WaitForStart : CustomYieldInstruction
        {
            readonly Tween t;
            public override bool keepWaiting
            {
                // Releases as soon as the tween has played once, or is killed.
                get { return t.active && !t.playedOnce; }
            }

            public WaitForStart(Tween tween)
            {
                t = tween;
            }
        }
    }
}
