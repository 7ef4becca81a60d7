// Stand-in for the Game Framework's Unity layer: the web request component. AddWebRequest GETs the uri
// with HTTP on a background task; its start, success and failure events are fired through the event
// component, whose queue hands them to the main thread.
using System;
using System.Net.Http;
using GameFramework;
using GameFramework.Event;

namespace UnityGameFramework.Runtime
{
    public sealed class WebRequestComponent : GameFrameworkComponent
    {
        private static readonly HttpClient s_HttpClient = new HttpClient();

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
            EventComponent eventComponent = GameEntry.GetComponent<EventComponent>();
            // Game Framework's start event also carries the user data, but this stub's carries
            // only the serial id and uri.
            eventComponent.Fire(this, WebRequestStartEventArgs.Create(serialId, webRequestUri));
            System.Threading.Tasks.Task.Run(async () =>
            {
                try
                {
                    using (HttpResponseMessage response = await s_HttpClient.GetAsync(webRequestUri))
                    {
                        response.EnsureSuccessStatusCode();
                        byte[] bytes = await response.Content.ReadAsByteArrayAsync();
                        eventComponent.Fire(this, WebRequestSuccessEventArgs.Create(serialId, webRequestUri, bytes, userData));
                    }
                }
                catch (Exception)
                {
                    // Game Framework's failure event carries the serial id, uri, error message and
                    // user data, but this stub's carries none of them. A listener here cannot tell
                    // which request failed or why, only that one did.
                    eventComponent.Fire(this, WebRequestFailureEventArgs.Create());
                }
            });
            return serialId;
        }
    }

    public sealed class WebRequestStartEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(WebRequestStartEventArgs).GetHashCode();

        public override int Id => EventId;

        public int SerialId { get; private set; }

        public string WebRequestUri { get; private set; }

        internal static WebRequestStartEventArgs Create(int serialId, string webRequestUri)
        {
            WebRequestStartEventArgs e = ReferencePool.Acquire<WebRequestStartEventArgs>();
            e.SerialId = serialId;
            e.WebRequestUri = webRequestUri;
            return e;
        }

        public override void Clear()
        {
            SerialId = 0;
            WebRequestUri = null;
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

        internal static WebRequestFailureEventArgs Create()
        {
            return ReferencePool.Acquire<WebRequestFailureEventArgs>();
        }

        public override void Clear()
        {
        }
    }
}
