using System;
using Galvaro.Run;
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro.Tests
{
    /// <summary>
    /// GameHost's scene with the entrance procedure a test picks (none: no procedure runs, so nothing
    /// else uses the components), after a first frame has run every Start.
    /// </summary>
    internal static class TestHost
    {
        private const float FrameSeconds = 1f / 30f;

        public static void Boot(Type entrance = null)
        {
            new GameHost(LaunchTests.ProjectFolder());
            ProcedureComponent procedure = UnityGameFramework.Runtime.GameEntry.GetComponent<ProcedureComponent>();
            procedure.AvailableProcedureTypeNames = entrance == null ? new string[0] : new[] { entrance.FullName };
            procedure.EntranceProcedureTypeName = entrance?.FullName;
            EngineLoop.Tick(FrameSeconds);
        }

        /// <summary>
        /// Ticks the given number of frames, or until done holds.
        /// </summary>
        public static void Run(int maxFrames, Func<bool> done = null)
        {
            for (int frame = 0; frame < maxFrames && (done == null || !done()); frame++)
            {
                EngineLoop.Tick(FrameSeconds);
            }
        }
    }
}
