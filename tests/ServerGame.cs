// Test helper: boots the game as run/ does against the server stand-in, started on a free port that a copy of
// the launch config (Launch.DefaultProxyPort) names.
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Galvaro.Run;
using Galvaro.Server;
using UnityEngine;

namespace Galvaro.Tests
{
    using Assert = Xunit.Assert;

    internal sealed class ServerGame : IDisposable
    {
        private readonly string m_Folder;
        private readonly Stopwatch m_Clock = Stopwatch.StartNew();
        private double m_Last;

        public ServerGame()
        {
            string project = LaunchTests.ProjectFolder();
            Server = new GameServer(project);
            Server.Start(0);
            m_Folder = Directory.CreateTempSubdirectory("galvaro").FullName;
            string launch = Path.Combine("Assets", "StreamingAssets", "launchasset.dat", "LaunchConfig.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(m_Folder, launch)));
            Directory.CreateSymbolicLink(Path.Combine(m_Folder, "Assets", "GameAssets"), Path.Combine(project, "Assets", "GameAssets"));
            string config = File.ReadAllText(Path.Combine(project, launch));
            File.WriteAllText(Path.Combine(m_Folder, launch), Regex.Replace(config, @"(Launch\.DefaultProxyPort\t[^\t]*\t)\d+", "${1}" + Server.Port));
            Host = new GameHost(m_Folder);
        }

        public GameServer Server { get; }

        public GameHost Host { get; }

        /// <summary>
        /// Runs frames at the pace run/ does until the condition holds; false after the timeout.
        /// </summary>
        public bool RunUntil(Func<bool> condition, double seconds = 20)
        {
            double end = m_Clock.Elapsed.TotalSeconds + seconds;
            while (m_Clock.Elapsed.TotalSeconds < end)
            {
                double now = m_Clock.Elapsed.TotalSeconds;
                Host.Tick((float)(now - m_Last));
                m_Last = now;
                if (condition())
                {
                    return true;
                }

                Thread.Sleep(5);
            }

            return false;
        }

        public bool Reached(string procedure, double seconds = 20)
        {
            return RunUntil(() => Host.CurrentProcedure == procedure, seconds);
        }

        /// <summary>
        /// Runs to the login screen, then clicks login as the Lua login form does (type 1: account and password).
        /// </summary>
        public void Login(string account, string password)
        {
            Assert.True(Reached("ProcedureLogin"));
            Assert.True(Host.FireLuaEvent("EVENT_UI_LOGIN_ONCLICKLOGIN 1 " + account + " " + password));
        }

        public void Dispose()
        {
            EngineLoop.Reset();
            Server.Stop();
            Directory.Delete(m_Folder, true);
        }
    }
}
