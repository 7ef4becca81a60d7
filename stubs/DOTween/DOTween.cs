// Stand-in for DOTween (DG.Tweening): the tween manager. Tweens created here are advanced every
// frame by a hidden DOTweenComponent (created on the first tween, kept across scenes) with the
// engine stand-in's Time.deltaTime, or Time.unscaledDeltaTime for SetUpdate(true).
namespace DG.Tweening
{
    using System.Collections.Generic;
    using DG.Tweening.Core;
    using UnityEngine;

    public delegate void TweenCallback();

    public enum Ease
    {
        Linear,
        InSine,
        OutSine,
        OutQuad,
        InOutExpo,
    }

    public enum LoopType
    {
        Restart,
        Yoyo,
    }

    public enum RotateMode
    {
        Fast,
        FastBeyond360,
        LocalAxisAdd,
    }

    public static class DOTween
    {
        private static readonly List<Tween> s_Tweens = new List<Tween>();
        private static DOTweenComponent s_Component;

        public static Sequence Sequence()
        {
            return Add(new Sequence());
        }

        internal static T Add<T>(T tween) where T : Tween
        {
            if (s_Component == null)
            {
                GameObject gameObject = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(gameObject);
                s_Component = gameObject.AddComponent<DOTweenComponent>();
            }

            s_Tweens.Add(tween);
            return tween;
        }

        internal static void Clear()
        {
            foreach (Tween tween in s_Tweens.ToArray())
            {
                tween.Kill(false);
            }
        }

        internal static void Remove(Tween tween)
        {
            s_Tweens.Remove(tween);
        }

        /// <summary>
        /// Advances every playing tween; a finished tween stops, and is killed when auto-kill is on.
        /// </summary>
        internal static void Update(float deltaTime, float unscaledDeltaTime)
        {
            foreach (Tween tween in s_Tweens.ToArray())
            {
                if (!tween.active || !tween.isPlaying)
                {
                    continue;
                }

                tween.playedOnce = true;
                tween.Goto(tween.fullPosition + (tween.isIndependentUpdate ? unscaledDeltaTime : deltaTime));
                if (tween.active && tween.isComplete)
                {
                    tween.isPlaying = false;
                    if (tween.autoKill)
                    {
                        tween.Kill();
                    }
                }
            }
        }
    }
}
