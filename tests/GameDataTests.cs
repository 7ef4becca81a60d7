/*
 * Checks that writes to player data reach GameDataChangeEventArgs subscribers merged per frame: it
 * boots the host, records each event as type and value, writes fields, ticks frames and compares
 * the recorded list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Galvaro.Tests
{
    using Assert = Xunit.Assert;

    public class GameDataTests : IDisposable
    {
        public void Dispose()
        {
            EngineLoop.Reset();
        }

        /// <summary>
        /// Player data changes reach listeners as GameDataComponent merges them: one event per data type
        /// per frame, with the frame's last value.
        /// </summary>
        [Fact]
        public void DataChangesMergeIntoOneEventPerTypeAndFrame()
        {
            TestHost.Boot();
            List<string> changes = new List<string>();
            GameEntry.Event.Subscribe(GameDataChangeEventArgs.EventId, (s, e) =>
            {
                GameDataChangeEventArgs ne = (GameDataChangeEventArgs)e;
                changes.Add(ne.DataType + " " + ne.IntValue);
            });

            // Both Money writes fall in one frame, so only the second, 20, is expected; 10 never
            // reaches the listener.
            GameEntry.GameData.PlayerData.Money = 10;
            GameEntry.GameData.PlayerData.Money = 20;
            GameEntry.GameData.PlayerData.SecondMoney = 5;
            TestHost.Run(2);
            // This write comes after two ticks, so it arrives as a third event of its own.
            GameEntry.GameData.PlayerData.Money = 30;
            TestHost.Run(2);

            Assert.Equal(new[] { "DT_MONEY 20", "DT_SECONDMONEY 5", "DT_MONEY 30" }, changes);
        }
    }
}
