// Stand-in for the Game Framework's Unity layer: the FSM component over the framework's FSM manager.
using GameFramework;
using GameFramework.Fsm;

namespace UnityGameFramework.Runtime
{
    public sealed class FsmComponent : GameFrameworkComponent
    {
        private IFsmManager m_FsmManager;

        protected override void Awake()
        {
            base.Awake();
            m_FsmManager = GameFrameworkEntry.GetModule<IFsmManager>();
        }

        public bool DestroyFsm<T>(IFsm<T> fsm) where T : class
        {
            return m_FsmManager.DestroyFsm(fsm);
        }
    }
}
