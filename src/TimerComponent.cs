/*
 * Owns all active GameTimers by id, ticks them every frame in Update and returns finished timers
 * to ReferencePool. The dictionary must not change while timers are ticked, so _isReclaim marks
 * that phase. Spawns made during the phase go to _needToAdd, and unspawns go to _needToDelete.
 * Timers that report Stop after their tick are queued and removed right after the loop. Pending
 * spawns join the dictionary at the start of the next Update. Ids come from a static counter
 * shared by every instance.
 */
using System;
using UnityGameFramework.Runtime;
using UnityEngine;
using System.Collections.Generic;
using GameFramework;

namespace Galvaro
{
    public class TimerComponent : GameFrameworkComponent
    {
        /// <summary>
        /// True only while Update iterates _timers, which is when timer callbacks run and may spawn
        /// or unspawn timers.
        /// </summary>
        private bool _isReclaim = false;
        
        private readonly Dictionary<int, GameTimer> _timers = new Dictionary<int, GameTimer>();
        private readonly List<int> _needToDelete = new List<int>();
        private readonly List<GameTimer> _needToAdd = new List<GameTimer>();

        /// <summary>
        /// Pre-incremented, so the first id is 1 and never the 0 that Clear leaves.
        /// </summary>
        private static int sTimerGenerateID = 0;
        /// <param name="unScale">true 则使用unscaleDeltaTime, 否则为deltaTime</param>
        public GameTimer SpawnTimer(float sec, System.Action callback, bool unScale = false)
        {
            // Sets TimerType, Seconds and IsUnScale here; Frames keeps the 0 that Clear left.
            var timer = ReferencePool.Acquire<GameTimer>();

            timer.TimerType = GameEnumType.TIMER_TYPE.TT_COUNTDOWN;
            timer.Seconds = sec;
            timer.IsUnScale = unScale;
            timer.TimerID = ++sTimerGenerateID;
            timer._actionCallback = callback;
            if (_isReclaim)
            {
                _needToAdd.Add(timer);
            }
            else
            {
                _timers.Add(timer.TimerID, timer);
            }            

            // Once the timer is unspawned this object goes back to the pool and may be handed out
            // again as a different timer.
            return timer;
        }

        public GameTimer SpawnTimer(int frames, System.Action callback)
        {
            // IsUnScale keeps Clear's false, which frame timers never read.
            var timer = ReferencePool.Acquire<GameTimer>();

            timer.Frames = frames;
            timer.TimerID = ++sTimerGenerateID;

            timer.TimerType = GameEnumType.TIMER_TYPE.TT_COUNTDOWN_FRAME;
            timer._actionCallback = callback;
            if (_isReclaim)
            {
                _needToAdd.Add(timer);
            }
            else
            {
                _timers.Add(timer.TimerID, timer);
            }

            return timer;
        }

        /// <summary>
        /// 此计时器会一直计时，在GameTimer中添加Update接收增量时间，以便在显示时输出
        /// </summary>
        /// <returns></returns>
        public GameTimer SpawnTimer(System.Action callback, bool unScale = false)
        {
            var timer = ReferencePool.Acquire<GameTimer>();

            // A stopwatch never sets Stop itself, so its callback runs only through
            // StopTimer(true), and the timer stays in _timers until then or until it is unspawned.
            timer.TimerType = GameEnumType.TIMER_TYPE.TT_STOPWATCH;
            timer.IsUnScale = unScale;
            timer.TimerID = ++sTimerGenerateID;
            timer._actionCallback = callback;
            
            if (_isReclaim)
            {
                _needToAdd.Add(timer);
            }
            else
            {
                _timers.Add(timer.TimerID, timer);
            }

            return timer;
        }

        /// <param name="nTimerID">计时器ID</param>
        public void UnspawnTimer(int nTimerID)
        {
            if (_isReclaim)
            {
                // Removal is deferred while _timers is being enumerated, and the Contains check
                // skips ids that are already queued.
                if (!_needToDelete.Contains(nTimerID))
                {
                    _needToDelete.Add(nTimerID);
                }
            }
            else
            {
                GameTimer timer = null;
                // An id found neither here nor in the pending list is ignored, so a repeated or
                // stale id does nothing.
                if (!_timers.TryGetValue(nTimerID, out timer))
                {
                    // A timer spawned during a callback may still be waiting in _needToAdd.
                    int pendingIndex = _needToAdd.FindIndex(t => t.TimerID == nTimerID);
                    if (pendingIndex >= 0)
                    {
                        GameTimer pending = _needToAdd[pendingIndex];
                        _needToAdd.RemoveAt(pendingIndex);
                        ReferencePool.Release(pending);
                    }
                    return;
                }

                _timers.Remove(timer.TimerID);
                ReferencePool.Release(timer);
            }
        }

        private void Update()
        {
            if (_needToDelete.Count > 0)
            {
                foreach (var id in _needToDelete)
                {
                    UnspawnTimer(id);
                }
                _needToDelete.Clear();
            }

            // Timers spawned during the previous frame's loop are added here and get their first
            // tick in this same Update.
            if (_needToAdd.Count > 0)
            {
                foreach (var item in _needToAdd)
                {
                    _timers.Add(item.TimerID, item);
                }
                _needToAdd.Clear();
            }

            // While this is set, spawns and unspawns made from callbacks are queued, so _timers is
            // not modified mid-foreach, which would throw InvalidOperationException.
            _isReclaim = true;
            foreach (var item in _timers)
            {
                item.Value.Update();

                // This also catches timers stopped earlier through StopTimer, whose Update returns
                // at once without running the callback again.
                if (item.Value.Stop)
                {
                    _needToDelete.Add(item.Key);
                }
            }
            _isReclaim = false;

            // With _isReclaim now false, each call removes and releases directly; an id queued
            // twice is harmless because the second lookup finds nothing.
            foreach (var id in _needToDelete)
            {
                UnspawnTimer(id);
            }

            _needToDelete.Clear();
        }
    }
}
