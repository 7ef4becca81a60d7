using System;
using UnityEngine;
using Xunit;

namespace Galvaro.Tests
{
    using Assert = Xunit.Assert;

    public class LaunchConfigTests : IDisposable
    {
        public void Dispose()
        {
            EngineLoop.Reset();
        }

        /// <summary>
        /// The rows of LaunchConfig.txt as ProcedureLaunchPreload adds them to the config manager: four tab
        /// columns, name in the second, value in the fourth; a bad row or a repeated name stops the parse and
        /// keeps the rows before it.
        /// </summary>
        [Fact]
        public void ParseConfigAddsRowsUntilABadOrRepeatedOne()
        {
            TestHost.Boot(typeof(ProcedureLaunchPreload));
            ProcedureLaunchPreload procedure = (ProcedureLaunchPreload)GameEntry.Procedure.CurrentProcedure;

            Assert.True(procedure.ParseConfig("# comment\n\n\tTest.Ip\tinfo\t127.0.0.1\r\n\tTest.Port\t\t8001"));
            Assert.Equal("127.0.0.1", GameEntry.Config.GetString("Test.Ip"));
            Assert.Equal(8001, GameEntry.Config.GetInt("Test.Port"));

            Assert.False(procedure.ParseConfig("\tTest.A\t\t1\nTest.B\t2\n\tTest.C\t\t3"));
            Assert.True(GameEntry.Config.HasConfig("Test.A"));
            Assert.False(GameEntry.Config.HasConfig("Test.C"));

            Assert.False(procedure.ParseConfig("\tTest.D\t\t1\n\tTest.D\t\t2\n\tTest.E\t\t3"));
            Assert.Equal(1, GameEntry.Config.GetInt("Test.D"));
            Assert.False(GameEntry.Config.HasConfig("Test.E"));
        }
    }
}
