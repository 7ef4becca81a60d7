/*
 * Plays a sprite sequence on this GameObject's Image, or on its SpriteRenderer when there is no
 * Image, and moves one frame each time more than 1/|Framerate| seconds have passed. The sign of
 * Framerate sets the direction, and a rate of zero holds the current frame. Play and Pause only
 * toggle the enabled flag, and Stop also resets the index, so Update drives everything. At either
 * end FinishEvent fires, then the index wraps, or the component disables itself when looping is
 * off.
 */
using UnityEngine;
using UnityEngine.UI;
namespace Galvaro
{
    public class FrameAnimator : MonoBehaviour
    {
        [SerializeField]
        private Sprite[] mFrames;
        public Sprite[] Frames
        {
            get { return mFrames; }
            set { mFrames = value; }
        }
        [SerializeField]
        private float mFramerate = 20;
        public float Framerate
        {
            get { return mFramerate; }
            set { mFramerate = value; }
        }
        [SerializeField]
        private bool mIsIgnoreTimeScale = true;
        public bool IsIgnoreTimeScale
        {
            get { return mIsIgnoreTimeScale; }
            set { mIsIgnoreTimeScale = value; }
        }
        [SerializeField]
        private bool mIsLoop = true;
        public bool IsLoop
        {
            get { return mIsLoop; }
            set { mIsLoop = value; }
        }
        [SerializeField]
        private AnimationCurve mCurve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 1));

        private float mCurrentFramerate = 20;
        public event System.Action FinishEvent;
        private Image mImage;
        private SpriteRenderer mSpriteRenderer;
        private int mCurrentFrameIndex = 0;
        /// <summary>
        /// Time of the last frame change on the chosen clock. Starting at 0 allows a step as soon
        /// as that clock passes one interval.
        /// </summary>
        private float mTimer = 0;

        void Start()
        {
            mImage = GetComponent<Image>();
            mSpriteRenderer = GetComponent<SpriteRenderer>();
        }

        void Update()
        {
            if (mFrames == null || mFrames.Length == 0)
            {
                enabled = false;
                return;
            }

            if (mFramerate != 0)
            {
                mCurrentFramerate = mFramerate;
                var realTime = mIsIgnoreTimeScale ? Time.unscaledTime : Time.time;
                // Abs gives reverse playback the same interval: a rate of 20 or -20 both give 0.05
                // s.
                var t = Mathf.Abs(1 / mFramerate);
                if (realTime - mTimer > t)
                {
                    DoUpdate();
                }
            }
        }
        public void Reset()
        {
            // Reverse playback starts from the last frame: with 8 frames and a negative rate the
            // index becomes 7.
            mCurrentFrameIndex = mFramerate < 0 ? mFrames.Length - 1 : 0;
        }

        public void Play()
        {
            // Resumes from the current index. After a non-looping run has ended, the next step is
            // out of range again, so it finishes at once unless Reset or Stop runs first.
            enabled = true;
        }

        public void Pause()
        {
            enabled = false;
        }

        public void Stop()
        {
            Pause();
            Reset();
        }

        private void DoUpdate()
        {
            var nextFrameIndex = mCurrentFrameIndex + (int)Mathf.Sign(mCurrentFramerate);
            if (nextFrameIndex < 0 || nextFrameIndex >= mFrames.Length)
            {
                // This is raised before the loop check, so a looping animation reports a finish at
                // every wrap.
                if (FinishEvent != null)
                {
                    FinishEvent();
                }
                if (!mIsLoop)
                {
                    // 停在最后一帧
                    mCurrentFrameIndex = Mathf.Clamp(mCurrentFrameIndex, 0, mFrames.Length - 1);
                    enabled = false;
                    return;
                }
            }
            // Adding the length before the modulo wraps both ways: with 5 frames, -1 becomes 4 and
            // 5 becomes 0.
            mCurrentFrameIndex = (nextFrameIndex + mFrames.Length) % mFrames.Length;
            if (mImage != null)
            {
                mImage.sprite = mFrames[mCurrentFrameIndex];
            }
            else if (mSpriteRenderer != null)
            {
                mSpriteRenderer.sprite = mFrames[mCurrentFrameIndex];
            }
            // The interval restarts from now, so any time beyond it is dropped and a slow frame
            // causes no catch-up steps.
            mTimer = mIsIgnoreTimeScale ? Time.unscaledTime : Time.time;
        }
    }
}
