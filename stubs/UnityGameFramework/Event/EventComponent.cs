// Stand-in for the Game Framework's Unity layer: the event component over the framework's event pool.
// Fire queues the event (dispatched when the base component next updates the framework).
using System;
using GameFramework;
using GameFramework.Event;

namespace UnityGameFramework.Runtime
{
    public sealed class EventComponent : GameFrameworkComponent
    {
        private IEventManager m_EventManager;

        protected override void Awake()
        {
            base.Awake();
            m_EventManager = GameFrameworkEntry.GetModule<IEventManager>();
        }

        public bool Check(int id, EventHandler<GameEventArgs> handler)
        {
            return m_EventManager.Check(id, handler);
        }

        public void Subscribe(int id, EventHandler<GameEventArgs> handler)
        {
            m_EventManager.Subscribe(id, handler);
        }

        public void Unsubscribe(int id, EventHandler<GameEventArgs> handler)
        {
            m_EventManager.Unsubscribe(id, handler);
        }

        public void Fire(object sender, GameEventArgs e)
        {
            m_EventManager.Fire(sender, e);
        }
    }
}
