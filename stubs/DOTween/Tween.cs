// Stand-in for DOTween's Tween, Tweener and Sequence: a timeline of duration x loops that sets
// its target (Tweener) or its nested tweens and callbacks (Sequence) at each position.
namespace DG.Tweening
{
    using System;
    using System.Collections.Generic;

    public abstract class Tween
    {
        internal float duration;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease easeType = Ease.OutQuad;
        internal bool autoKill = true;
        internal bool isIndependentUpdate;
        internal bool isPlaying = true;
        internal bool isSequenced;
        internal bool isComplete;
        internal int completedLoops;
        internal float fullPosition;
        internal TweenCallback onComplete;

        internal Tween()
        {
            active = true;
        }

        /// <summary>
        /// False once the tween is killed.
        /// </summary>
        public bool active { get; internal set; }

        public bool playedOnce { get; internal set; }

        /// <summary>
        /// Time within the current loop.
        /// </summary>
        public float position { get; internal set; }

        /// <summary>
        /// All loops; infinite loops count once (as inside a Sequence).
        /// </summary>
        internal float FullDuration
        {
            get { return loops < 0 ? duration : duration * loops; }
        }

        /// <summary>
        /// Moves to a time on the whole timeline, applies it, and calls OnComplete when this
        /// reaches the end of the last loop.
        /// </summary>
        internal void Goto(float to)
        {
            bool wasComplete = isComplete;
            int loop;
            fullPosition = to;
            if (loops >= 0 && to >= FullDuration)
            {
                isComplete = true;
                completedLoops = loops;
                loop = loops - 1;
                position = duration;
            }
            else
            {
                isComplete = false;
                loop = duration > 0 ? (int)(to / duration) : 0;
                completedLoops = loop;
                position = to - loop * duration;
            }

            Apply(loop, position);
            if (isComplete && !wasComplete && active && onComplete != null)
            {
                Call(onComplete);
            }
        }

        /// <summary>
        /// A callback's exception is logged and the tween goes on, as DOTween's safe mode does.
        /// </summary>
        internal static void Call(TweenCallback callback)
        {
            try
            {
                callback();
            }
            catch (Exception exception)
            {
                UnityEngine.Debug.LogWarning("DOTween callback error: " + exception);
            }
        }

        /// <summary>
        /// Back to the start: the target gets its start value again, if it was started.
        /// </summary>
        internal virtual void Rewind()
        {
            isComplete = false;
            completedLoops = 0;
            fullPosition = 0;
            position = 0;
        }

        internal void Kill(bool complete)
        {
            if (!active)
            {
                return;
            }

            if (complete && !isComplete && loops >= 0)
            {
                Goto(FullDuration);
            }

            active = false;
            isPlaying = false;
            DOTween.Remove(this);
            OnKill();
        }

        internal virtual void OnKill()
        {
        }

        internal abstract void Apply(int loop, float loopPosition);
    }

    public class Tweener : Tween
    {
        private readonly Action m_Startup;
        private readonly Action<float> m_Set;
        private bool m_StartupDone;

        /// <summary>
        /// startup reads the start value from the target when the tween first plays; set writes
        /// the value at an eased fraction (0 = start, 1 = end).
        /// </summary>
        internal Tweener(float duration, Action startup, Action<float> set)
        {
            this.duration = duration;
            m_Startup = startup;
            m_Set = set;
        }

        internal override void Apply(int loop, float loopPosition)
        {
            if (!m_StartupDone)
            {
                m_StartupDone = true;
                m_Startup();
            }

            float t = duration > 0 ? loopPosition / duration : 1;
            if (loopType == LoopType.Yoyo && loop % 2 == 1)
            {
                t = 1 - t;
            }

            m_Set(Evaluate(easeType, t));
        }

        internal override void Rewind()
        {
            base.Rewind();
            if (m_StartupDone)
            {
                m_Set(0);
            }
        }

        private static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.InSine:
                    return 1 - (float)Math.Cos(t * Math.PI / 2);
                case Ease.OutSine:
                    return (float)Math.Sin(t * Math.PI / 2);
                case Ease.OutQuad:
                    return t * (2 - t);
                case Ease.InOutExpo:
                    if (t <= 0 || t >= 1)
                    {
                        return t <= 0 ? 0 : 1;
                    }

                    return t < 0.5f ? 0.5f * (float)Math.Pow(2, 20 * t - 10) : 1 - 0.5f * (float)Math.Pow(2, -20 * t + 10);
                default:
                    return t;
            }
        }
    }

    /// <summary>
    /// Nested tweens and callbacks at times on the sequence's timeline; a nested tween starts
    /// (reads its start value) when the sequence reaches it. Sequences play linearly and loop
    /// by restarting.
    /// </summary>
    public sealed class Sequence : Tween
    {
        private readonly List<Item> m_Items = new List<Item>();
        private int m_Loop;
        private float m_LastPosition = -1;

        internal Sequence()
        {
            duration = 0;
            easeType = Ease.Linear;
        }

        internal void Add(Tween tween, TweenCallback callback, float length)
        {
            if (tween != null)
            {
                tween.isSequenced = true;
                tween.isPlaying = false;
                DOTween.Remove(tween);
            }

            if (tween != null || callback != null)
            {
                m_Items.Add(new Item { Start = duration, Tween = tween, Callback = callback });
            }

            duration += length;
        }

        internal override void Apply(int loop, float loopPosition)
        {
            if (loop != m_Loop)
            {
                if (loop > m_Loop)
                {
                    Run(duration);
                }

                RewindItems();
                m_Loop = loop;
            }

            Run(loopPosition);
        }

        internal override void Rewind()
        {
            base.Rewind();
            RewindItems();
            m_Loop = 0;
        }

        internal override void OnKill()
        {
            foreach (Item item in m_Items)
            {
                if (item.Tween != null)
                {
                    item.Tween.active = false;
                }
            }
        }

        /// <summary>
        /// Plays from the last position up to to: callbacks passed fire, nested tweens reached
        /// move to their own time (clamped to their end).
        /// </summary>
        private void Run(float to)
        {
            foreach (Item item in m_Items)
            {
                if (!active)
                {
                    return;
                }

                if (item.Tween == null)
                {
                    if (m_LastPosition < item.Start && item.Start <= to)
                    {
                        Call(item.Callback);
                    }
                }
                else if (to >= item.Start && m_LastPosition < item.Start + item.Tween.FullDuration)
                {
                    item.Tween.playedOnce = true;
                    item.Tween.Goto(Math.Min(to - item.Start, item.Tween.FullDuration));
                }
            }

            m_LastPosition = to;
        }

        private void RewindItems()
        {
            for (int i = m_Items.Count - 1; i >= 0; i--)
            {
                if (m_Items[i].Tween != null)
                {
                    m_Items[i].Tween.Rewind();
                }
            }

            m_LastPosition = -1;
        }

        private struct Item
        {
            public float Start;
            public Tween Tween;
            public TweenCallback Callback;
        }
    }
}
