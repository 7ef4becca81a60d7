/*
 * Runs the APK self-update end to end. A local HTTP server stands in for the update URL, and the
 * game server reports 2 as the latest version and 1 as the expired one. The game then runs until
 * the download-success message box appears. ApkServer answers each path from a list of bodies,
 * which lets one slice be served corrupt on its first request and correct on later ones. The test
 * then checks that only that slice was fetched twice. The test thread fills the server's Files map
 * before running the game, and the serve loop reads Files and counts each request into Requests.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

namespace Galvaro.Tests
{
    using Assert = Xunit.Assert;

    /// <summary>
    /// The APK self-update: the server's version answer sends an old client to UpdateComponent, which downloads
    /// the slices from the update URL and hands their folder to the platform's installer.
    /// </summary>
    public class ApkUpdateTests
    {
        [Fact]
        public void SliceWithABadMd5IsDownloadedAgainBeforeTheInstall()
        {
            byte[] first = Encoding.ASCII.GetBytes("first slice");
            byte[] second = Encoding.ASCII.GetBytes("second slice");
            // The folder is deleted first so that slices left by an earlier run cannot satisfy the
            // byte check below.
            string apkFolder = Path.Combine(Application.persistentDataPath, "ApkAssets");
            if (Directory.Exists(apkFolder))
            {
                Directory.Delete(apkFolder, true);
            }

            using (ApkServer apk = new ApkServer())
            using (ServerGame game = new ServerGame())
            {
                // The sizes match the slices' byte lengths, 11 for "first slice" and 12 for
                // "second slice". "broken slice" is also 12 bytes, so only its MD5 marks it as
                // bad.
                apk.Files["/apk/ApkAssets/2/apk_assets_info.json"] = new[] { Encoding.UTF8.GetBytes(
                    "{\"assets\":{\"game.0.apktemp\":{\"size\":11,\"compressed\":false,\"md5\":\"" + Md5(first) + "\"},"
                    + "\"game.1.apktemp\":{\"size\":12,\"compressed\":false,\"md5\":\"" + Md5(second) + "\"}}}") };
                apk.Files["/apk/ApkAssets/2/game.0.apktemp"] = new[] { first };
                // The first request for this slice gets the broken bytes and every later request
                // gets the good ones.
                apk.Files["/apk/ApkAssets/2/game.1.apktemp"] = new[] { Encoding.ASCII.GetBytes("broken slice"), second };
                game.Server.UpdateUrl = apk.Url;
                game.Server.LatestVersion = 2;
                game.Server.ExpiredVersion = 1;

                Assert.True(game.RunUntil(() => VersionTests.MessageBox() == GameEntry.Localization.GetString("Pre.UpdateFile.DownloadSuccess")));

                // The good slice is fetched once and the broken one twice, and the file left on
                // disk holds the correct bytes.
                Assert.Equal(1, apk.Requests["/apk/ApkAssets/2/game.0.apktemp"]);
                Assert.Equal(2, apk.Requests["/apk/ApkAssets/2/game.1.apktemp"]);
                Assert.Equal(second, File.ReadAllBytes(Path.Combine(apkFolder, "game.1.apktemp")));
            }
        }

        private static string Md5(byte[] bytes)
        {
            // Convert.ToHexString gives uppercase hex, so it is lowered to match the form written
            // into the info JSON.
            return Convert.ToHexString(MD5.HashData(bytes)).ToLowerInvariant();
        }
    }

    /// <summary>
    /// The update server: a local HTTP server that answers a path's n-th request with its n-th file (the last one
    /// after that), else 404, and counts the requests per path.
    /// </summary>
    internal sealed class ApkServer : IDisposable
    {
        private readonly HttpListener m_Listener = new HttpListener();

        public ApkServer()
        {
            // Binding a TcpListener to port 0 makes the OS pick a free port, which is then
            // released for HttpListener to take.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // HttpListener requires each prefix to end with a slash.
            Url = "http://127.0.0.1:" + port + "/apk/";
            m_Listener.Prefixes.Add(Url);
            m_Listener.Start();
            Task.Run(Serve);
        }

        public string Url { get; }

        public ConcurrentDictionary<string, byte[][]> Files { get; } = new ConcurrentDictionary<string, byte[][]>();

        public ConcurrentDictionary<string, int> Requests { get; } = new ConcurrentDictionary<string, int>();

        private async Task Serve()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // Once Dispose closes the listener, GetContextAsync throws, which ends the
                    // loop.
                    context = await m_Listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }

                string path = context.Request.Url.AbsolutePath;
                // The count is 1-based, so the first request for a path gets 1.
                int count = Requests.AddOrUpdate(path, 1, (key, n) => n + 1);
                byte[][] answers;
                if (Files.TryGetValue(path, out answers))
                {
                    // With two answers, request 1 gets index 0, and request 3 gets Math.Min(3, 2)
                    // - 1 = 1, so it repeats the last answer.
                    byte[] body = answers[Math.Min(count, answers.Length) - 1];
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    // An unknown path gets a 404 with an empty body.
                    context.Response.StatusCode = 404;
                }

                // Closing the response sends it and frees the connection for the next request.
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            m_Listener.Close();
        }
    }
}
