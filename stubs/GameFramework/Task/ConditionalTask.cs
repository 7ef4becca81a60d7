// Stand-in for the Game Framework: a task that completes once its condition holds, checked every update.
using System;

namespace GameFramework.Task
{
    public sealed class ConditionalTask : TaskBase
    {
        private Predicate<ConditionalTask> m_Condition;
        private GameFrameworkAction<ConditionalTask, string> m_CompleteAction;

        public void SetCondition(Predicate<ConditionalTask> condition)
        {
            m_Condition = condition;
        }

        public void SetCompleteAction(GameFrameworkAction<ConditionalTask, string> completeAction)
        {
            m_CompleteAction = completeAction;
        }

        public override void Clear()
        {
            base.Clear();
            m_Condition = null;
            m_CompleteAction = null;
        }

        protected internal override void OnStart()
        {
            base.OnStart();
            if (m_Condition == null)
            {
                OnFailure("Condition is invalid.");
            }
            else if (m_CompleteAction == null)
            {
                OnFailure("Complete action is invalid.");
            }
        }

        protected internal override void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(elapseSeconds, realElapseSeconds);
            if (m_Condition(this))
            {
                OnComplete("Condition reached.");
            }
        }

        protected internal override void OnComplete(string reason)
        {
            base.OnComplete(reason);
            m_CompleteAction(this, reason);
        }
    }
}
