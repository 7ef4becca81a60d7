using System;
using Galvaro.Run;
using UnityEngine;
using Xunit;

namespace Galvaro.Tests
{
    using Assert = Xunit.Assert;

    public class SingletonTests : IDisposable
    {
        public void Dispose()
        {
            EngineLoop.Reset();
        }

        /// <summary>
        /// One instance while it lives; GameHierarchyCache, made on first use, finds the scene's cameras, and
        /// once its object is destroyed with the scene the next use makes a new one for the new scene.
        /// </summary>
        [Fact]
        public void SingletonsKeepOneInstanceAndMonoSingletonsFollowTheScene()
        {
            Assert.Same(Singleton<UIMaskController>.Instance, Singleton<UIMaskController>.Instance);

            new GameHost(LaunchTests.ProjectFolder());
            GameHierarchyCache first = GameHierarchyCache.Instance;
            Assert.Same(first, GameHierarchyCache.Instance);
            Assert.Same(GameObject.Find("Camera").GetComponent<Camera>(), first.MainCamera);
            Assert.NotNull(first.UICamera);

            new GameHost(LaunchTests.ProjectFolder());
            GameHierarchyCache second = GameHierarchyCache.Instance;
            Assert.NotSame(first, second);
            Assert.Same(GameObject.Find("Camera").GetComponent<Camera>(), second.MainCamera);
        }
    }
}
