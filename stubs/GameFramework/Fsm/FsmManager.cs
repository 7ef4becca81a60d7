// Stand-in for the Game Framework: the FSM manager, one machine per owner type, updated every frame.
// A machine may be destroyed from inside its own state's update.
using System;
using System.Collections.Generic;

namespace GameFramework.Fsm
{
    public interface IFsmManager
    {
        bool HasFsm(Type ownerType);

        IFsm<T> CreateFsm<T>(T owner, params FsmState<T>[] states) where T : class;

        IFsm<T> CreateFsm<T>(T owner, List<FsmState<T>> states) where T : class;

        bool DestroyFsm(Type ownerType);

        bool DestroyFsm<T>(IFsm<T> fsm) where T : class;
    }

    internal sealed class FsmManager : GameFrameworkModule, IFsmManager
    {
        private readonly List<FsmBase> m_Fsms = new List<FsmBase>();

        internal override int Priority
        {
            get
            {
                return 60;
            }
        }

        public bool HasFsm(Type ownerType)
        {
            return Find(ownerType) != null;
        }

        public IFsm<T> CreateFsm<T>(T owner, params FsmState<T>[] states) where T : class
        {
            return Create(owner, states);
        }

        public IFsm<T> CreateFsm<T>(T owner, List<FsmState<T>> states) where T : class
        {
            return Create(owner, states);
        }

        public bool DestroyFsm(Type ownerType)
        {
            return Destroy(Find(ownerType));
        }

        public bool DestroyFsm<T>(IFsm<T> fsm) where T : class
        {
            return Destroy(fsm as FsmBase);
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            foreach (FsmBase fsm in m_Fsms.ToArray())
            {
                if (!fsm.IsDestroyed)
                {
                    fsm.Update(elapseSeconds, realElapseSeconds);
                }
            }
        }

        internal override void Shutdown()
        {
            foreach (FsmBase fsm in m_Fsms.ToArray())
            {
                fsm.Shutdown();
            }

            m_Fsms.Clear();
        }

        /// <summary>
        /// The framework keys machines by owner type plus a name, so one owner type can have
        /// several machines. This stub has no names and allows only one machine per owner type.
        /// </summary>
        private IFsm<T> Create<T>(T owner, IEnumerable<FsmState<T>> states) where T : class
        {
            if (HasFsm(typeof(T)))
            {
                throw new GameFrameworkException(string.Format("Already exist FSM '{0}'.", typeof(T).FullName));
            }

            if (states == null)
            {
                throw new GameFrameworkException("FSM states is invalid.");
            }

            Fsm<T> fsm = new Fsm<T>(owner, states);
            m_Fsms.Add(fsm);
            return fsm;
        }

        private bool Destroy(FsmBase fsm)
        {
            if (fsm == null || !m_Fsms.Remove(fsm))
            {
                return false;
            }

            fsm.Shutdown();
            return true;
        }

        private FsmBase Find(Type ownerType)
        {
            if (ownerType == null)
            {
                throw new GameFrameworkException("Owner type is invalid.");
            }

            foreach (FsmBase fsm in m_Fsms)
            {
                if (fsm.OwnerType == ownerType)
                {
                    return fsm;
                }
            }

            return null;
        }
    }
}
