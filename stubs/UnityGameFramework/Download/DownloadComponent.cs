// Stand-in for the Game Framework's Unity layer: the download component. AddDownload fetches the uri with
// HTTP on a background task into the file at the path; its start, progress, success and failure events
// are fired through the event component, whose queue hands them to the main thread.
using System;
using System.IO;
using System.Net.Http;
using GameFramework;
using GameFramework.Event;

namespace UnityGameFramework.Runtime
{
    public sealed class DownloadComponent : GameFrameworkComponent
    {
        private static readonly HttpClient s_HttpClient = new HttpClient();

        private int m_Serial;

        /// <summary>
        /// Starts the download and returns its serial id.
        /// </summary>
        public int AddDownload(string downloadPath, string downloadUri)
        {
            if (string.IsNullOrEmpty(downloadPath) || string.IsNullOrEmpty(downloadUri))
            {
                throw new GameFrameworkException("Download path or uri is invalid.");
            }

            // Each call starts its request at once, while the real component queues the task for
            // its download agents, which limit how many downloads run together.
            int serialId = ++m_Serial;
            EventComponent eventComponent = GameEntry.GetComponent<EventComponent>();
            eventComponent.Fire(this, DownloadStartEventArgs.Create(downloadPath, downloadUri));
            System.Threading.Tasks.Task.Run(async () =>
            {
                try
                {
                    using (HttpResponseMessage response = await s_HttpClient.GetAsync(downloadUri, HttpCompletionOption.ResponseHeadersRead))
                    {
                        response.EnsureSuccessStatusCode();
                        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(downloadPath)));
                        using (Stream source = await response.Content.ReadAsStreamAsync())
                        using (FileStream target = File.Create(downloadPath))
                        {
                            byte[] buffer = new byte[64 * 1024];
                            int read;
                            while ((read = await source.ReadAsync(buffer, 0, buffer.Length)) > 0)
                            {
                                target.Write(buffer, 0, read);
                                eventComponent.Fire(this, DownloadUpdateEventArgs.Create(serialId, (int)target.Length));
                            }
                        }
                    }

                    eventComponent.Fire(this, DownloadSuccessEventArgs.Create(serialId));
                }
                catch (Exception exception)
                {
                    eventComponent.Fire(this, DownloadFailureEventArgs.Create(serialId, downloadPath, downloadUri, exception.Message));
                }
            });
            return serialId;
        }
    }

    /// <summary>
    /// This start event has no serial id, unlike the real one, so a handler cannot match it to the
    /// id that AddDownload returns.
    /// </summary>
    public sealed class DownloadStartEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(DownloadStartEventArgs).GetHashCode();

        public override int Id => EventId;

        public string DownloadPath { get; private set; }

        public string DownloadUri { get; private set; }

        internal static DownloadStartEventArgs Create(string downloadPath, string downloadUri)
        {
            DownloadStartEventArgs e = ReferencePool.Acquire<DownloadStartEventArgs>();
            e.DownloadPath = downloadPath;
            e.DownloadUri = downloadUri;
            return e;
        }

        public override void Clear()
        {
            DownloadPath = null;
            DownloadUri = null;
        }
    }

    public sealed class DownloadUpdateEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(DownloadUpdateEventArgs).GetHashCode();

        public override int Id => EventId;

        public int SerialId { get; private set; }

        /// <summary>
        /// Bytes written so far.
        /// </summary>
        public int CurrentLength { get; private set; }

        internal static DownloadUpdateEventArgs Create(int serialId, int currentLength)
        {
            DownloadUpdateEventArgs e = ReferencePool.Acquire<DownloadUpdateEventArgs>();
            e.SerialId = serialId;
            e.CurrentLength = currentLength;
            return e;
        }

        public override void Clear()
        {
            SerialId = 0;
            CurrentLength = 0;
        }
    }

    public sealed class DownloadSuccessEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(DownloadSuccessEventArgs).GetHashCode();

        public override int Id => EventId;

        public int SerialId { get; private set; }

        internal static DownloadSuccessEventArgs Create(int serialId)
        {
            DownloadSuccessEventArgs e = ReferencePool.Acquire<DownloadSuccessEventArgs>();
            e.SerialId = serialId;
            return e;
        }

        public override void Clear()
        {
            SerialId = 0;
        }
    }

    public sealed class DownloadFailureEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(DownloadFailureEventArgs).GetHashCode();

        public override int Id => EventId;

        public int SerialId { get; private set; }

        public string DownloadPath { get; private set; }

        public string DownloadUri { get; private set; }

        public string ErrorMessage { get; private set; }

        internal static DownloadFailureEventArgs Create(int serialId, string downloadPath, string downloadUri, string errorMessage)
        {
            DownloadFailureEventArgs e = ReferencePool.Acquire<DownloadFailureEventArgs>();
            e.SerialId = serialId;
            e.DownloadPath = downloadPath;
            e.DownloadUri = downloadUri;
            e.ErrorMessage = errorMessage;
            return e;
        }

        public override void Clear()
        {
            SerialId = 0;
            DownloadPath = null;
            DownloadUri = null;
            ErrorMessage = null;
        }
    }
}
