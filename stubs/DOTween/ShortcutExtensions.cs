// Stand-in for DOTween's Transform shortcuts (ShortcutExtensions) and the SpriteRenderer ones of
// its sprite module (DOTweenModuleSprite): each reads its start value when it first plays.
namespace DG.Tweening
{
    using System;
    using UnityEngine;

    /// <summary>
    /// Builds most shortcuts as a Tweener registered with DOTween.Add, whose startup action reads
    /// the target's current value the first time the tween plays and whose set action writes start
    /// + (end − start) × eased fraction; a DOScale from 1 to 3 writes 2 at fraction 0.5. The
    /// single-axis, alpha and color shortcuts apply that formula per float, while rotations step
    /// Euler angles or multiply the start quaternion.
    /// </summary>
    public static class ShortcutExtensions
    {
        private static readonly System.Random s_Random = new System.Random();

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return To(() => target.position, v => target.position = v, endValue, duration);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            return To(() => target.localPosition, v => target.localPosition = v, endValue, duration);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return To(() => target.localPosition.x, v => target.localPosition = new Vector3(v, target.localPosition.y, target.localPosition.z), endValue, duration);
        }

        /// <summary>
        /// Moves by byValue, adding only its own change each frame, so it blends with other moves.
        /// </summary>
        public static Tweener DOBlendableLocalMoveBy(this Transform target, Vector3 byValue, float duration)
        {
            Vector3 applied = Vector3.zero;
            return DOTween.Add(new Tweener(duration, () => applied = Vector3.zero, f =>
            {
                Vector3 offset = byValue * f;
                target.localPosition = target.localPosition + (offset - applied);
                applied = offset;
            }));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return To(() => target.localScale, v => target.localScale = v, endValue, duration);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
        {
            return To(() => target.localScale.x, v => target.localScale = new Vector3(v, target.localScale.y, target.localScale.z), endValue, duration);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Rotate(() => target.rotation, v => target.rotation = v, endValue, duration, mode);
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Rotate(() => target.localRotation, v => target.localRotation = v, endValue, duration, mode);
        }

        /// <summary>
        /// Moves to endValue in a straight line while making numJumps hops of height jumpPower.
        /// </summary>
        public static Sequence DOLocalJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration)
        {
            Vector3 start = Vector3.zero;
            Tweener move = new Tweener(duration, () => start = target.localPosition, f =>
            {
                float hop = f * numJumps - (float)Math.Floor(f * numJumps);
                target.localPosition = start + (endValue - start) * f + new Vector3(0, jumpPower * 4 * hop * (1 - hop), 0);
            });
            move.easeType = Ease.Linear;
            return DOTween.Sequence().Append(move);
        }

        /// <summary>
        /// Shakes the position around its start by up to strength on each axis, fading out when
        /// fadeOut is set, and ends back at the start (vibrato, randomness and snapping are not
        /// modelled).
        /// </summary>
        public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato, float randomness, bool snapping, bool fadeOut)
        {
            Vector3 start = Vector3.zero;
            Tweener shake = new Tweener(duration, () => start = target.position, f =>
            {
                float scale = f >= 1 ? 0 : fadeOut ? 1 - f : 1;
                target.position = start + new Vector3(Shake(strength.x), Shake(strength.y), Shake(strength.z)) * scale;
            });
            shake.easeType = Ease.Linear;
            return DOTween.Add(shake);
        }

        internal static Tweener To(Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            float start = 0;
            return DOTween.Add(new Tweener(duration, () => start = getter(), f => setter(start + (endValue - start) * f)));
        }

        internal static Tweener To(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration)
        {
            Vector3 start = Vector3.zero;
            return DOTween.Add(new Tweener(duration, () => start = getter(), f => setter(start + (endValue - start) * f)));
        }

        /// <summary>
        /// Fast: to the end angles the short way; FastBeyond360: through the angle difference as
        /// given (a full turn for 360); LocalAxisAdd: by endValue around the local axes.
        /// </summary>
        private static Tweener Rotate(Func<Quaternion> getter, Action<Quaternion> setter, Vector3 endValue, float duration, RotateMode mode)
        {
            Quaternion start = Quaternion.identity;
            Vector3 from = Vector3.zero;
            Vector3 by = Vector3.zero;
            return DOTween.Add(new Tweener(duration, () =>
            {
                start = getter();
                from = start.eulerAngles;
                by = mode == RotateMode.LocalAxisAdd ? endValue : endValue - from;
                if (mode == RotateMode.Fast)
                {
                    by = new Vector3(ShortAngle(by.x), ShortAngle(by.y), ShortAngle(by.z));
                }
            }, f => setter(mode == RotateMode.LocalAxisAdd ? start * Quaternion.Euler(by * f) : Quaternion.Euler(from + by * f))));
        }

        private static float ShortAngle(float angle)
        {
            angle %= 360;
            return angle > 180 ? angle - 360 : angle < -180 ? angle + 360 : angle;
        }

        private static float Shake(float strength)
        {
            lock (s_Random)
            {
                return (float)(s_Random.NextDouble() * 2 - 1) * strength;
            }
        }
    }

    public static class DOTweenModuleSprite
    {
        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            Color start = endValue;
            return DOTween.Add(new Tweener(duration, () => start = target.color, f => target.color = new Color(
                start.r + (endValue.r - start.r) * f,
                start.g + (endValue.g - start.g) * f,
                start.b + (endValue.b - start.b) * f,
                start.a + (endValue.a - start.a) * f)));
        }

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return ShortcutExtensions.To(() => target.color.a, a =>
            {
                Color color = target.color;
                target.color = new Color(color.r, color.g, color.b, a);
            }, endValue, duration);
        }
    }
}
