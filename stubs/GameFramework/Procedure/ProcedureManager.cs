// Stand-in for the Game Framework: the procedure manager, an FSM owned by the manager whose states are the procedures.
using System;
using GameFramework.Fsm;

namespace GameFramework.Procedure
{
    /// <summary>
    /// Game Framework's interface also has CurrentProcedureTime, a generic StartProcedure,
    /// HasProcedure and GetProcedure, which this stub lacks.
    /// </summary>
    public interface IProcedureManager
    {
        ProcedureBase CurrentProcedure
        {
            get;
        }

        void Initialize(IFsmManager fsmManager, params ProcedureBase[] procedures);

        void StartProcedure(Type procedureType);
    }

    internal sealed class ProcedureManager : GameFrameworkModule, IProcedureManager
    {
        private IFsmManager m_FsmManager;
        private IFsm<IProcedureManager> m_ProcedureFsm;

        internal override int Priority
        {
            get
            {
                return -10;
            }
        }

        /// <summary>
        /// Null before the first procedure starts.
        /// </summary>
        public ProcedureBase CurrentProcedure
        {
            get
            {
                if (m_ProcedureFsm == null)
                {
                    throw new GameFrameworkException("You must initialize procedure first.");
                }

                return (ProcedureBase)m_ProcedureFsm.CurrentState;
            }
        }

        public void Initialize(IFsmManager fsmManager, params ProcedureBase[] procedures)
        {
            if (fsmManager == null)
            {
                throw new GameFrameworkException("FSM manager is invalid.");
            }

            m_FsmManager = fsmManager;
            m_ProcedureFsm = m_FsmManager.CreateFsm<IProcedureManager>(this, procedures);
        }

        public void StartProcedure(Type procedureType)
        {
            if (m_ProcedureFsm == null)
            {
                throw new GameFrameworkException("You must initialize procedure first.");
            }

            m_ProcedureFsm.Start(procedureType);
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
        }

        internal override void Shutdown()
        {
            if (m_FsmManager != null && m_ProcedureFsm != null)
            {
                m_FsmManager.DestroyFsm(m_ProcedureFsm);
            }

            m_ProcedureFsm = null;
            m_FsmManager = null;
        }
    }
}
