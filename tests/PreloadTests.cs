/*
 * Checks the progress events of the asset preload component over two rounds. Round one queues one
 * data table and two configs, one of them pointing at a config that does not exist. On its first
 * Complete, the handler starts round two with two UI forms. Every loading, error and complete
 * event goes into one log, which must show both rounds in exact order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Galvaro.Tests
{
    using Assert = Xunit.Assert;

    public class PreloadTests : IDisposable
    {
        public void Dispose()
        {
            EngineLoop.Reset();
        }

        /// <summary>
        /// Two rounds as ProcedurePrimaryPreload runs them: tables and configs, then, from the first
        /// Complete, the UI forms found through the DTUIFormData rows of round 1.
        /// </summary>
        [Fact]
        public void EachRoundCountsItsAnswersAndCompletesOnce()
        {
            TestHost.Boot();
            List<string> log = new List<string>();
            GameEntry.Event.Subscribe(PreloadProgressLoadingEventArgs.EventId, (s, e) =>
            {
                PreloadProgressLoadingEventArgs ne = (PreloadProgressLoadingEventArgs)e;
                // Logs loaded over total, e.g. "1/3" after the first asset of round one.
                log.Add(ne.LoadedAssetsCount + "/" + ne.TotalAssetsCount);
            });
            GameEntry.Event.Subscribe(PreloadProgressErrorEventArgs.EventId, (s, e) => log.Add("Error"));
            GameEntry.Event.Subscribe(PreloadProgressCompleteEventArgs.EventId, (s, e) =>
            {
                log.Add("Complete");
                // Only the first Complete starts round two; without this count, round two's own
                // Complete would start yet another round.
                if (log.FindAll(entry => entry == "Complete").Count == 1)
                {
                    PreloadUIFormList forms = new PreloadUIFormList();
                    forms.AddOneAssetInfo(Constant.UIFormID.UIBattleForm, "Preload");
                    forms.AddOneAssetInfo(Constant.UIFormID.UILobbyMainForm, "Preload");
                    // Reset clears round one's lists before the forms are added, so the total is
                    // 2, not 5.
                    GameEntry.AssetPreload.ResetAssetPreloadInfo();
                    GameEntry.AssetPreload.AddAssetPreloadList(forms);
                    Assert.Equal(2, GameEntry.AssetPreload.GetTotalPreloadAssetCount());
                    GameEntry.AssetPreload.StartPreloadAsset();
                }
            });

            PreloadDataTableList tables = new PreloadDataTableList();
            tables.AddOneAssetInfo(typeof(DTUIFormDataTableReader));
            PreloadConfigList configs = new PreloadConfigList();
            configs.AddOneAssetInfo("GameConfig", AssetUtility.GetConfigAsset(Constant.AssetPath.GameConfigFile));
            // A path with no asset gives the error case, yet it still counts toward the total of
            // 3.
            configs.AddOneAssetInfo("Missing", AssetUtility.GetConfigAsset("NoSuchConfig"));
            GameEntry.AssetPreload.ResetAssetPreloadInfo();
            GameEntry.AssetPreload.AddAssetPreloadList(tables);
            GameEntry.AssetPreload.AddAssetPreloadList(configs);
            Assert.Equal(3, GameEntry.AssetPreload.GetTotalPreloadAssetCount());
            GameEntry.AssetPreload.StartPreloadAsset();
            TestHost.Run(60);

            // The missing config counts as answered: round 1 completes after its Error, and only once.
            Assert.Equal(new[] { "1/3", "2/3", "Error", "Complete", "1/2", "2/2", "Complete" }, log);
        }
    }
}
