/*
 * Holds one network channel and the state machine whose states connect it; the states reach the
 * channel through the machine's Owner, which is this object. Initialize must run before
 * StartProcedure or CurrentState, both of which throw while no machine exists. Initialize first
 * destroys any existing machine for this owner type, so only one connection machine exists at a
 * time. Shutdown destroys the machine and drops the FSM manager, after which Initialize is needed
 * again.
 */
using GameFramework;
using GameFramework.Fsm;
using GameFramework.Network;
using System;

namespace Galvaro.Net
{
    public class NetStateManager
    {
        /// <summary>
        /// The channel every state connects; it is set once in the constructor and never replaced.
        /// </summary>
        private INetworkChannel mNetworkChannel = null;

        private IFsmManager m_FsmManager = null;
        private IFsm<NetStateManager> m_ProcedureFsm = null;

        public INetworkChannel NetworkChannel
        {
            get
            {
                return mNetworkChannel;
            }
        }
        public NetStateManager(INetworkChannel networkChannel)
        {
            mNetworkChannel = networkChannel;
            m_FsmManager = null;
            m_ProcedureFsm = null;
        }
        /// <summary>
        /// 获取当前流程。
        /// </summary>
        public NetStateBase CurrentState
        {
            get
            {
                if (m_ProcedureFsm == null)
                {
                    throw new GameFrameworkException("You must initialize NetStateBase first.");
                }

                // The cast holds because Initialize accepts only NetStateBase instances as states.
                return (NetStateBase)m_ProcedureFsm.CurrentState;
            }
        }

        /// <summary>
        /// 关闭并清理流程管理器。
        /// </summary>
        public void Shutdown()
        {
            // Calling Shutdown twice, or before Initialize, does nothing because both references
            // are null.
            if (m_FsmManager != null)
            {
                if (m_ProcedureFsm != null)
                {
                    m_FsmManager.DestroyFsm(m_ProcedureFsm);
                    m_ProcedureFsm = null;
                }
                m_FsmManager = null;
            }
        }


        /// <summary>
        /// 初始化流程管理器。
        /// </summary>
        /// <param name="fsmManager">有限状态机管理器。</param>
        /// <param name="procedures">流程管理器包含的流程。</param>
        public void Initialize(IFsmManager fsmManager, params NetStateBase[] procedures)
        {
            if (fsmManager == null)
            {
                throw new GameFrameworkException("FSM manager is invalid.");
            }
            m_FsmManager = fsmManager;

            // The check is by owner type, so a machine created by another NetStateManager instance
            // is also destroyed before the new one is created.
            if (m_FsmManager.HasFsm(typeof(NetStateManager)))
            {
                m_FsmManager.DestroyFsm(typeof(NetStateManager));
            }
            m_ProcedureFsm= m_FsmManager.CreateFsm(this, procedures);
         
        }

        /// <summary>
        /// 开始流程。
        /// </summary>
        /// <typeparam name="T">要开始的流程类型。</typeparam>
        public void StartProcedure<T>() where T : NetStateBase
        {
            if (m_ProcedureFsm == null)
            {
                throw new GameFrameworkException("You must initialize procedure first.");
            }

            // The generic T must be one of the states passed to Initialize; the FSM decides what
            // happens otherwise.
            m_ProcedureFsm.Start<T>();
        }

        /// <summary>
        /// 开始流程。
        /// </summary>
        /// <param name="procedureType">要开始的流程类型。</param>
        public void StartProcedure(Type procedureType)
        {
            if (m_ProcedureFsm == null)
            {
                throw new GameFrameworkException("You must initialize procedure first.");
            }

            m_ProcedureFsm.Start(procedureType);
        }
    }
}
