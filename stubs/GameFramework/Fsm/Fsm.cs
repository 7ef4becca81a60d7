// Stand-in for the Game Framework: a finite state machine (its states, current state and named data).
using System;
using System.Collections.Generic;

namespace GameFramework.Fsm
{
    public interface IFsm<T> where T : class
    {
        T Owner
        {
            get;
        }

        FsmState<T> CurrentState
        {
            get;
        }

        void Start<TState>() where TState : FsmState<T>;

        void Start(Type stateType);

        bool HasData(string name);

        TData GetData<TData>(string name) where TData : Variable;

        void SetData<TData>(string name, TData data) where TData : Variable;

        bool RemoveData(string name);
    }

    internal abstract class FsmBase
    {
        public abstract Type OwnerType
        {
            get;
        }

        public bool IsDestroyed
        {
            get;
            protected set;
        }

        public abstract void Update(float elapseSeconds, float realElapseSeconds);

        public abstract void Shutdown();
    }

    internal sealed class Fsm<T> : FsmBase, IFsm<T> where T : class
    {
        private readonly Dictionary<Type, FsmState<T>> m_States = new Dictionary<Type, FsmState<T>>();
        private readonly Dictionary<string, Variable> m_Datas = new Dictionary<string, Variable>();

        public Fsm(T owner, IEnumerable<FsmState<T>> states)
        {
            if (owner == null)
            {
                throw new GameFrameworkException("FSM owner is invalid.");
            }

            Owner = owner;
            // The framework calls each state's OnInit when it builds a machine. This stub only
            // records the states, and its FsmState has no OnInit.
            foreach (FsmState<T> state in states)
            {
                if (state == null)
                {
                    throw new GameFrameworkException("FSM states is invalid.");
                }

                if (m_States.ContainsKey(state.GetType()))
                {
                    throw new GameFrameworkException(string.Format("FSM '{0}' state '{1}' is already exist.", typeof(T).FullName, state.GetType().FullName));
                }

                m_States.Add(state.GetType(), state);
            }

            if (m_States.Count < 1)
            {
                throw new GameFrameworkException("FSM states is invalid.");
            }
        }

        public T Owner
        {
            get;
            private set;
        }

        public override Type OwnerType
        {
            get
            {
                return typeof(T);
            }
        }

        public FsmState<T> CurrentState
        {
            get;
            private set;
        }

        public void Start<TState>() where TState : FsmState<T>
        {
            Start(typeof(TState));
        }

        public void Start(Type stateType)
        {
            if (CurrentState != null)
            {
                throw new GameFrameworkException("FSM is running, can not start again.");
            }

            CurrentState = GetState(stateType);
            CurrentState.OnEnter(this);
        }

        public bool HasData(string name)
        {
            return m_Datas.ContainsKey(CheckName(name));
        }

        /// <summary>
        /// Null when no data has that name.
        /// </summary>
        public TData GetData<TData>(string name) where TData : Variable
        {
            Variable data;
            return m_Datas.TryGetValue(CheckName(name), out data) ? (TData)data : null;
        }

        public void SetData<TData>(string name, TData data) where TData : Variable
        {
            m_Datas[CheckName(name)] = data;
        }

        public bool RemoveData(string name)
        {
            return m_Datas.Remove(CheckName(name));
        }

        internal void ChangeState(Type stateType)
        {
            if (CurrentState == null)
            {
                throw new GameFrameworkException("Current state is invalid.");
            }

            FsmState<T> state = GetState(stateType);
            CurrentState.OnLeave(this, false);
            CurrentState = state;
            CurrentState.OnEnter(this);
        }

        /// <summary>
        /// The framework also adds elapseSeconds to the time spent in the current state, which it
        /// resets on each state change. This stub keeps no state time.
        /// </summary>
        public override void Update(float elapseSeconds, float realElapseSeconds)
        {
            if (CurrentState != null)
            {
                CurrentState.OnUpdate(this, elapseSeconds, realElapseSeconds);
            }
        }

        /// <summary>
        /// Leaves the current state (isShutdown true) and drops every state and data.
        /// </summary>
        public override void Shutdown()
        {
            if (IsDestroyed)
            {
                return;
            }

            IsDestroyed = true;
            if (CurrentState != null)
            {
                CurrentState.OnLeave(this, true);
                CurrentState = null;
            }

            // The framework calls each state's OnDestroy when the machine is destroyed. This stub
            // just drops the states.
            m_States.Clear();
            m_Datas.Clear();
        }

        private FsmState<T> GetState(Type stateType)
        {
            FsmState<T> state;
            if (stateType == null || !m_States.TryGetValue(stateType, out state))
            {
                throw new GameFrameworkException(string.Format("FSM '{0}' can not use state '{1}' which is not exist.", typeof(T).FullName, stateType));
            }

            return state;
        }

        private static string CheckName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new GameFrameworkException("Data name is invalid.");
            }

            return name;
        }
    }
}
