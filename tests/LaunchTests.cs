/*
 * Drives the start through GameHost at a fixed frame time and checks the exact order of the
 * procedures entered. RunUntil is the shared tick loop; the second test adds a server through
 * ServerGame so the chain goes on to login.
 */
using System;
using System.Linq;
using Galvaro.Run;
using UnityEngine;
using Xunit;

namespace Galvaro.Tests
{
    using Assert = Xunit.Assert;

    /// <summary>
    /// The start as run/ does it: GameHost builds the app scene and ticks it at 30 frames a second.
    /// </summary>
    public class LaunchTests : IDisposable
    {
        /// <summary>
        /// One tick is 1/30 s, about 0.0333 s, so 60 frames stand for two seconds of game time.
        /// </summary>
        private const float FrameSeconds = 1f / 30f;

        internal static string ProjectFolder()
        {
            return GameHost.FindProjectFolder(AppContext.BaseDirectory);
        }

        /// <summary>
        /// Ticks until the procedure is entered or the frames run out; true if it was entered.
        /// </summary>
        internal static bool RunUntil(GameHost host, string procedure, int maxFrames)
        {
            // The check runs before each tick, so a procedure already entered costs no tick, and
            // maxFrames 0 only reports the current state.
            for (int frame = 0; frame < maxFrames && !host.Procedures.Contains(procedure); frame++)
            {
                host.Tick(FrameSeconds);
            }

            return host.Procedures.Contains(procedure);
        }

        public void Dispose()
        {
            EngineLoop.Reset();
        }

        [Fact]
        public void StartReachesLaunchPreloadWithTheLaunchConfigRead()
        {
            GameHost host = new GameHost(ProjectFolder());

            Assert.True(RunUntil(host, "ProcedureCheckVersion", 60));

            // Equality with the whole list means no other procedure may have been entered by the
            // time ProcedureCheckVersion was.
            Assert.Equal(new[] { "ProcedureLaunch", "ProcedureLaunchPreload", "ProcedureCheckVersion" }, host.Procedures);
            Assert.Equal("127.0.0.1", GameEntry.Config.GetString("Launch.DefaultProxyIP"));
            Assert.StartsWith("Network connection failed", GameEntry.Localization.GetString("Pre.CheckVersion.NetworkConnectionFailed"));
        }

        [Fact]
        public void WithTheServerTheChainReachesLogin()
        {
            // The using block disposes the ServerGame when it ends, even when an assertion throws.
            using (ServerGame game = new ServerGame())
            {
                Assert.True(game.Reached("ProcedureLogin"));

                Assert.Equal(new[] { "ProcedureLaunch", "ProcedureLaunchPreload", "ProcedureCheckVersion", "ProcedurePrimaryPreload", "ProcedureChangeScene", "ProcedureLogin" }, game.Host.Procedures);
            }
        }
    }
}
