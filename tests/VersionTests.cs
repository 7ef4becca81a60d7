using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Galvaro.Tests
{
    using Assert = Xunit.Assert;

    /// <summary>
    /// The version check: once connected, ProcedureCheckVersion asks the server (20624) and compares the device's
    /// version code (0 from the SDK stand-in) with the latest and expired versions of the answer.
    /// </summary>
    public class VersionTests
    {
        /// <summary>
        /// The text of UICheckVersion's message box while it is shown, else null.
        /// </summary>
        internal static string MessageBox()
        {
            GameObject box = GameObject.Find("CanvasCheckVersion/UICheckVersion/UIMessageBox");
            // An inactive or missing box returns null, so polling through RunUntil waits until the
            // box is actually on screen.
            return box != null && box.activeSelf ? box.transform.Find("LabelContent").GetComponent<Text>().text : null;
        }

        private static void Click(string button)
        {
            GameObject.Find("CanvasCheckVersion/UICheckVersion/UIMessageBox/" + button).GetComponent<Button>().onClick.Invoke();
        }

        [Fact]
        public void UpToDateGoesOnToThePrimaryPreload()
        {
            using (ServerGame game = new ServerGame())
            {
                game.Server.UpdateUrl = "http://127.0.0.1:1/up-to-date/";

                Assert.True(game.Reached("ProcedurePrimaryPreload"));
                Assert.Equal(game.Server.UpdateUrl, GameEntry.Update.RemoteUrl);
            }
        }

        [Fact]
        public void NewerButNotExpiredAsksAndCanGoOn()
        {
            using (ServerGame game = new ServerGame())
            {
                // The latest version 1 is above the device's 0, while the expired version -1 is
                // below it, so the box offers the update without forcing it.
                game.Server.LatestVersion = 1;
                game.Server.ExpiredVersion = -1;

                Assert.True(game.RunUntil(() => MessageBox() == GameEntry.Localization.GetString("Pre.CheckVersion.HaveNewVersion")));
                Assert.Equal("ProcedureCheckVersion", game.Host.CurrentProcedure);
                // Clicking BtnNo declines the update, and the check then moves on to the primary
                // preload.
                Click("BtnNo");

                Assert.True(game.Reached("ProcedurePrimaryPreload"));
            }
        }

        [Fact]
        public void ExpiredStartsTheApkUpdate()
        {
            using (ApkServer apk = new ApkServer())
            using (ServerGame game = new ServerGame())
            {
                game.Server.UpdateUrl = apk.Url;
                // The device's 0 is at or below the expired version 1, so the update starts; the
                // requested path names the latest version, 2. The test then waits for the
                // update-failed message while the procedure is still ProcedureCheckVersion.
                game.Server.LatestVersion = 2;
                game.Server.ExpiredVersion = 1;

                Assert.True(game.RunUntil(() => apk.Requests.ContainsKey("/apk/ApkAssets/2/apk_assets_info.json")));
                Assert.True(game.RunUntil(() => MessageBox() == GameEntry.Localization.GetString("Pre.UpdateFile.UpdateFileFailed")));
                Assert.Equal("ProcedureCheckVersion", game.Host.CurrentProcedure);
            }
        }
    }
}
