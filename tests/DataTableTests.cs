/*
 * Checks that data tables loaded through the asset preload path hold the same rows as their JSON
 * source files. The test queues nine table readers in one preload list and steps the engine until
 * the complete event fires. It then compares each reader's keys with the JSON ids, and finally
 * looks up single rows in two tables. JsonRows reads the JSON straight from the project folder, so
 * the expected values do not come from the game's own loaders.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Xunit;

namespace Galvaro.Tests
{
    using Assert = Xunit.Assert;

    public class DataTableTests : IDisposable
    {
        public void Dispose()
        {
            // xUnit disposes each test's class instance, so this resets the engine loop and its
            // subscriptions before the next test boots.
            EngineLoop.Reset();
        }

        private static JsonElement[] JsonRows(string table)
        {
            string path = Path.Combine(LaunchTests.ProjectFolder(), "Assets/GameAssets/DataTables/json", table + ".json");
            // Returns the elements of the top-level "data" array; GetProperty throws if a file has
            // no such property.
            return JsonDocument.Parse(File.ReadAllText(path)).RootElement.GetProperty("data").EnumerateArray().ToArray();
        }

        /// <summary>
        /// The tables ProcedurePrimaryPreload queues are read from their .bytes through GameDataComponent,
        /// each with the rows of its JSON source, and found by key as their callers look them up.
        /// </summary>
        [Fact]
        public void PreloadedTablesHoldTheirSourceRowsByKey()
        {
            TestHost.Boot();
            Type[] readers =
            {
                typeof(DTGameConfigTableReader), typeof(DTUIFormDataTableReader), typeof(DTMyAircraftDataTableReader),
                typeof(DTAircraftPowerDataTableReader), typeof(DTSurviveTollgateDataTableReader), typeof(DTRoomConfigTableReader),
                typeof(DTSoundDataTableReader), typeof(DTAPKConfigTableReader), typeof(DTPropItemDataTableReader),
            };
            PreloadDataTableList list = new PreloadDataTableList();
            foreach (Type reader in readers)
            {
                list.AddOneAssetInfo(reader);
            }

            bool complete = false;
            int errors = 0;
            GameEntry.Event.Subscribe(PreloadProgressCompleteEventArgs.EventId, (s, e) => complete = true);
            GameEntry.Event.Subscribe(PreloadProgressErrorEventArgs.EventId, (s, e) => errors++);
            GameEntry.AssetPreload.ResetAssetPreloadInfo();
            GameEntry.AssetPreload.AddAssetPreloadList(list);
            GameEntry.AssetPreload.StartPreloadAsset();
            TestHost.Run(30, () => complete);

            Assert.True(complete);
            Assert.Equal(0, errors);
            foreach (PreloadAssetInfo info in list.GetAssetInfoList())
            {
                // The reader object sits inside the UserData of the info's ParseConfigDataInfo and
                // is read dynamically, so every table's TableDatas keys can be checked without
                // naming its reader type.
                dynamic reader = ((ParseConfigDataInfo)info.UserData).UserData;
                // The JSON file name is the reader class name without "TableReader", e.g.
                // DTSoundDataTableReader reads DTSoundData.json.
                JsonElement[] rows = JsonRows(info.ClassType.Name.Replace("TableReader", ""));
                Assert.Equal(rows.Select(row => row.GetProperty("Id").GetUInt32()).OrderBy(id => id), ((System.Collections.Generic.IEnumerable<uint>)reader.TableDatas.Keys).OrderBy(id => id));
            }

            DTGameConfigTableReader gameConfig = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTGameConfigTableReader>();
            JsonElement row6 = JsonRows("DTGameConfig").Single(row => row.GetProperty("Id").GetUInt32() == 6);
            Assert.Equal(row6.GetProperty("GlobalConfigParam").GetSingle(), gameConfig.GetInfo(6).Value.GlobalConfigParam);
            // The test expects no row 7 in DTGameConfig, so a missing key must give null rather
            // than throw.
            Assert.Null(gameConfig.GetInfo(7));

            GameConfig.DTUIFormData? battleForm = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTUIFormDataTableReader>().GetInfoN((uint)Constant.UIFormID.UIBattleForm);
            JsonElement battleRow = JsonRows("DTUIFormData").Single(row => row.GetProperty("Id").GetInt32() == Constant.UIFormID.UIBattleForm);
            Assert.Equal(battleRow.GetProperty("AssetPath").GetString(), battleForm.Value.AssetPath);
            Assert.Equal(battleRow.GetProperty("LuaFile").GetString(), battleForm.Value.LuaFile);
        }
    }
}
