// Stand-in for DOTween's TweenExtensions (control and state of a tween) and
// TweenSettingsExtensions (settings and Sequence building), as src calls them.
namespace DG.Tweening
{
    public static class TweenExtensions
    {
        public static bool IsActive(this Tween t)
        {
            return t != null && t.active;
        }

        public static bool IsComplete(this Tween t)
        {
            return t.isComplete;
        }

        public static int CompletedLoops(this Tween t)
        {
            return t.completedLoops;
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            t.isPlaying = false;
            return t;
        }

        /// <summary>
        /// Rewinds to the start and plays again (there are no delays, so includeDelay changes
        /// nothing); a killed tween stays killed.
        /// </summary>
        public static void Restart(this Tween t, bool includeDelay = true)
        {
            if (!t.active || t.isSequenced)
            {
                return;
            }

            t.Rewind();
            t.isPlaying = true;
        }

        /// <summary>
        /// With complete, the tween first jumps to its end (OnComplete fires).
        /// </summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            t.Kill(complete);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static Sequence Append(this Sequence s, Tween t)
        {
            if (s.active && t != null && t.active && !t.isSequenced)
            {
                s.Add(t, null, t.FullDuration);
            }

            return s;
        }

        public static Sequence AppendInterval(this Sequence s, float interval)
        {
            s.Add(null, null, interval);
            return s;
        }

        public static Sequence AppendCallback(this Sequence s, TweenCallback callback)
        {
            if (callback != null)
            {
                s.Add(null, callback, 0);
            }

            return s;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.easeType = ease;
            return t;
        }

        /// <summary>
        /// -1 loops forever (once inside a Sequence).
        /// </summary>
        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            t.loops = loops == 0 ? 1 : loops;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loopType = loopType;
            return t.SetLoops(loops);
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
        {
            t.autoKill = autoKillOnCompletion;
            return t;
        }

        /// <summary>
        /// True: advanced by unscaled time, independent of Time.timeScale.
        /// </summary>
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.isIndependentUpdate = isIndependentUpdate;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }
}
