/*
 * A pooled timer that its owner advances once per frame through Update. Stopwatch mode counts
 * Seconds up without end. Countdown mode counts Seconds down, frame mode counts Frames down, and
 * each stops at zero or below. When Update sees the timer become stopped it invokes the callback
 * once. StopTimer ends the timer early and invokes the callback only when asked to. Clear resets
 * the timer for reuse from ReferencePool, and Restart sets a stopped timer running again.
 */
using System;
using UnityEngine;
using GameFramework;

namespace Galvaro
{
    public class GameTimer : IReference
    {
        public GameEnumType.TIMER_TYPE TimerType { get; set; }
        public int Frames { get; set; }
        public float Seconds { get; set; }
        public bool IsUnScale { get; set; }
        public bool Stop { get; private set; }
        public int TimerID { get; set; }

        public System.Action _actionCallback = null;

        public void Update()
        {
            if (Stop)
                return;

            switch (TimerType)
            {
                case GameEnumType.TIMER_TYPE.TT_STOPWATCH:
                    UpdateStopWatch();
                    break;
                case GameEnumType.TIMER_TYPE.TT_COUNTDOWN:
                    UpdateCountdownTimer();
                    break;
                case GameEnumType.TIMER_TYPE.TT_COUNTDOWN_FRAME:
                    UpdateCountdownFrameTimer();
                    break;
            }
            // Checked after the tick, so the callback fires on the same frame the count reaches
            // zero; the early return above keeps it from firing again.
            if (Stop)
            {
                _actionCallback?.Invoke();
            }
        }

        private void UpdateStopWatch()
        {
            Seconds += (IsUnScale ? Time.unscaledDeltaTime : Time.deltaTime);
        }

        private void UpdateCountdownTimer()
        {
            Seconds -= (IsUnScale ? Time.unscaledDeltaTime : Time.deltaTime);
            // With Seconds at 0.05 and a delta of 0.1, Seconds becomes -0.05 and the timer stops;
            // the overshoot is not carried over.
            if (Seconds <= 0f)
            {
                Stop = true;
            }
        }

        private void UpdateCountdownFrameTimer()
        {
            // Decrementing before the test means Frames of 1, 0 or any negative value all stop on
            // the first Update.
            --Frames;
            if (Frames <= 0)
            {
                Stop = true;
            }
        }

        /// <summary>
        /// TimerType is left unchanged, because each SpawnTimer overload sets it.
        /// </summary>
        public void Clear()
        {
            Frames = 0;
            Seconds = 0f;
            IsUnScale = false;
            Stop = false;
            TimerID = 0;
            _actionCallback = null;
        }

        public void StopTimer(bool bInvokeCallback = false)
        {
            if (Stop)
                return;

            Stop = true;

            if (bInvokeCallback)
            {
                _actionCallback?.Invoke();
            }
        }

        public void Restart(float fSeconds)
        {
            // Neither overload changes TimerType: the float overload matters to second-based
            // timers and the int overload to frame timers.
            Stop = false;
            Seconds = fSeconds;
        }

        public void Restart(int nFrames)
        {
            Stop = false;
            Frames = nFrames;
        }
    }
}
