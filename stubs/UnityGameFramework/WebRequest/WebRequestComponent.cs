// Stand-in for the Game Framework's Unity layer: the web request component. AddWebRequest GETs the uri
// with HTTP on a background task; its start, success and failure events are fired from the component's
// Update, on the main thread.
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using GameFramework;
using GameFramework.Event;

namespace UnityGameFramework.Runtime
{
    public sealed class WebRequestComponent : GameFrameworkComponent
    {
        private static readonly HttpClient s_HttpClient = new HttpClient();

        private readonly ConcurrentQueue<GameEventArgs> m_Events = new ConcurrentQueue<GameEventArgs>();
        private int m_Serial;

        /// <summary>
        /// Starts the request and returns its serial id.
        /// </summary>
        public int AddWebRequest(string webRequestUri, object userData)
        {
            if (string.IsNullOrEmpty(webRequestUri))
            {
                throw new GameFrameworkException("Web request uri is invalid.");
            }

            int serialId = ++m_Serial;
            m_Events.Enqueue(WebRequestStartEventArgs.Create(serialId, webRequestUri, userData));
            System.Threading.Tasks.Task.Run(async () =>
            {
                try
                {
                    using (HttpResponseMessage response = await s_HttpClient.GetAsync(webRequestUri))
                    {
                        response.EnsureSuccessStatusCode();
                        byte[] bytes = await response.Content.ReadAsByteArrayAsync();
                        m_Events.Enqueue(WebRequestSuccessEventArgs.Create(serialId, webRequestUri, bytes, userData));
                    }
                }
                catch (Exception exception)
                {
                    m_Events.Enqueue(WebRequestFailureEventArgs.Create(serialId, webRequestUri, exception.Message, userData));
                }
            });
            return serialId;
        }

        private void Update()
        {
            GameEventArgs e;
            while (m_Events.TryDequeue(out e))
            {
                GameEntry.GetComponent<EventComponent>().Fire(this, e);
            }
        }
    }

    public sealed class WebRequestStartEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(WebRequestStartEventArgs).GetHashCode();

        public override int Id => EventId;

        public int SerialId { get; private set; }

        public string WebRequestUri { get; private set; }

        public object UserData { get; private set; }

        internal static WebRequestStartEventArgs Create(int serialId, string webRequestUri, object userData)
        {
            WebRequestStartEventArgs e = ReferencePool.Acquire<WebRequestStartEventArgs>();
            e.SerialId = serialId;
            e.WebRequestUri = webRequestUri;
            e.UserData = userData;
            return e;
        }

        public override void Clear()
        {
            SerialId = 0;
            WebRequestUri = null;
            UserData = null;
        }
    }

    public sealed class WebRequestSuccessEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(WebRequestSuccessEventArgs).GetHashCode();

        private byte[] m_WebResponseBytes;

        public override int Id => EventId;

        public int SerialId { get; private set; }

        public string WebRequestUri { get; private set; }

        public object UserData { get; private set; }

        public byte[] GetWebResponseBytes()
        {
            return m_WebResponseBytes;
        }

        internal static WebRequestSuccessEventArgs Create(int serialId, string webRequestUri, byte[] webResponseBytes, object userData)
        {
            WebRequestSuccessEventArgs e = ReferencePool.Acquire<WebRequestSuccessEventArgs>();
            e.SerialId = serialId;
            e.WebRequestUri = webRequestUri;
            e.m_WebResponseBytes = webResponseBytes;
            e.UserData = userData;
            return e;
        }

        public override void Clear()
        {
            SerialId = 0;
            WebRequestUri = null;
            m_WebResponseBytes = null;
            UserData = null;
        }
    }

    public sealed class WebRequestFailureEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(WebRequestFailureEventArgs).GetHashCode();

        public override int Id => EventId;

        public int SerialId { get; private set; }

        public string WebRequestUri { get; private set; }

        public string ErrorMessage { get; private set; }

        public object UserData { get; private set; }

        internal static WebRequestFailureEventArgs Create(int serialId, string webRequestUri, string errorMessage, object userData)
        {
            WebRequestFailureEventArgs e = ReferencePool.Acquire<WebRequestFailureEventArgs>();
            e.SerialId = serialId;
            e.WebRequestUri = webRequestUri;
            e.ErrorMessage = errorMessage;
            e.UserData = userData;
            return e;
        }

        public override void Clear()
        {
            SerialId = 0;
            WebRequestUri = null;
            ErrorMessage = null;
            UserData = null;
        }
    }
}
