// Stand-in for the Game Framework: the event pool. Fire queues an event (from any thread) and the module's
// Update dispatches the queue on the main thread. After dispatch the event arguments go back to the
// reference pool. Several handlers per id are allowed, the same one twice is not.
using System;
using System.Collections.Generic;

namespace GameFramework.Event
{
    /// <summary>
    /// This interface lacks FireNow, which in the framework dispatches an event at once instead of
    /// queueing it. Here every event waits for the module's Update.
    /// </summary>
    public interface IEventManager
    {
        bool Check(int id, EventHandler<GameEventArgs> handler);

        void Subscribe(int id, EventHandler<GameEventArgs> handler);

        void Unsubscribe(int id, EventHandler<GameEventArgs> handler);

        void Fire(object sender, GameEventArgs e);
    }

    internal sealed class EventManager : GameFrameworkModule, IEventManager
    {
        private readonly Dictionary<int, List<EventHandler<GameEventArgs>>> m_Handlers = new Dictionary<int, List<EventHandler<GameEventArgs>>>();
        private readonly Queue<KeyValuePair<object, GameEventArgs>> m_Events = new Queue<KeyValuePair<object, GameEventArgs>>();

        internal override int Priority
        {
            get
            {
                return 100;
            }
        }

        public bool Check(int id, EventHandler<GameEventArgs> handler)
        {
            if (handler == null)
            {
                throw new GameFrameworkException("Event handler is invalid.");
            }

            List<EventHandler<GameEventArgs>> handlers;
            return m_Handlers.TryGetValue(id, out handlers) && handlers.Contains(handler);
        }

        public void Subscribe(int id, EventHandler<GameEventArgs> handler)
        {
            if (handler == null)
            {
                throw new GameFrameworkException("Event handler is invalid.");
            }

            List<EventHandler<GameEventArgs>> handlers;
            if (!m_Handlers.TryGetValue(id, out handlers))
            {
                handlers = new List<EventHandler<GameEventArgs>>();
                m_Handlers.Add(id, handlers);
            }
            else if (handlers.Contains(handler))
            {
                throw new GameFrameworkException(string.Format("Event '{0}' not allow duplicate handler.", id));
            }

            handlers.Add(handler);
        }

        public void Unsubscribe(int id, EventHandler<GameEventArgs> handler)
        {
            if (handler == null)
            {
                throw new GameFrameworkException("Event handler is invalid.");
            }

            List<EventHandler<GameEventArgs>> handlers;
            if (!m_Handlers.TryGetValue(id, out handlers) || !handlers.Remove(handler))
            {
                throw new GameFrameworkException(string.Format("Event '{0}' not exists specified handler.", id));
            }
        }

        public void Fire(object sender, GameEventArgs e)
        {
            if (e == null)
            {
                throw new GameFrameworkException("Event is invalid.");
            }

            lock (m_Events)
            {
                m_Events.Enqueue(new KeyValuePair<object, GameEventArgs>(sender, e));
            }
        }

        /// <summary>
        /// Dispatches the queued events, including those fired by the handlers meanwhile.
        /// </summary>
        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            while (true)
            {
                KeyValuePair<object, GameEventArgs> queued;
                lock (m_Events)
                {
                    if (m_Events.Count <= 0)
                    {
                        return;
                    }

                    queued = m_Events.Dequeue();
                }

                HandleEvent(queued.Key, queued.Value);
            }
        }

        internal override void Shutdown()
        {
            lock (m_Events)
            {
                m_Events.Clear();
            }

            m_Handlers.Clear();
        }

        private void HandleEvent(object sender, GameEventArgs e)
        {
            List<EventHandler<GameEventArgs>> handlers;
            if (m_Handlers.TryGetValue(e.Id, out handlers) && handlers.Count > 0)
            {
                // A handler may subscribe or unsubscribe others; one removed meanwhile is skipped.
                foreach (EventHandler<GameEventArgs> handler in handlers.ToArray())
                {
                    if (handlers.Contains(handler))
                    {
                        handler(sender, e);
                    }
                }
            }

            ReferencePool.Release(e);
        }
    }
}
