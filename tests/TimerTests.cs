/*
 * Boots a host with no entrance procedure, so only the engine loop drives TimerComponent, ticking
 * frames of 1/30 s, and Dispose resets that loop between tests. An int passed to SpawnTimer counts
 * frames and a float counts seconds of frame time.
 */
using System;
using UnityEngine;
using Xunit;

namespace Galvaro.Tests
{
    using Assert = Xunit.Assert;

    /// <summary>
    /// TimerComponent's countdowns, ticked by the engine loop as the connect states and payment tasks use them.
    /// </summary>
    public class TimerTests : IDisposable
    {
        public void Dispose()
        {
            EngineLoop.Reset();
        }

        [Fact]
        public void FrameTimerFiresOnceOnItsLastFrame()
        {
            TestHost.Boot();
            int fired = 0;
            // Boot has already ticked its first frame, so the count starts with the frames run
            // after this spawn.
            GameEntry.Timer.SpawnTimer(3, () => fired++);

            TestHost.Run(2);
            Assert.Equal(0, fired);
            TestHost.Run(1);
            Assert.Equal(1, fired);
            TestHost.Run(5);
            Assert.Equal(1, fired);
        }

        [Fact]
        public void TimerUnspawnedByTheCallbackThatSpawnedItNeverFires()
        {
            TestHost.Boot();
            bool fired = false;
            GameEntry.Timer.SpawnTimer(1, () =>
            {
                // The inner timer is spawned while the outer one is firing and unspawned at once;
                // the five frames give it time to fire if the unspawn did not hold.
                GameTimer timer = GameEntry.Timer.SpawnTimer(1, () => fired = true);
                GameEntry.Timer.UnspawnTimer(timer.TimerID);
            });

            TestHost.Run(5);
            Assert.False(fired);
        }

        [Fact]
        public void SecondTimerFiresAfterItsSecondsOfFrameTime()
        {
            TestHost.Boot();
            bool fired = false;
            GameEntry.Timer.SpawnTimer(0.5f, () => fired = true);

            // 14 frames come to about 0.467 s, short of 0.5, and 16 frames to about 0.533 s.
            TestHost.Run(14);
            Assert.False(fired);
            TestHost.Run(2);
            Assert.True(fired);
        }
    }
}
