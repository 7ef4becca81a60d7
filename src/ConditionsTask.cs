/*
 * Tracks a set of named conditions, each stored as not reached when added, and completes the task
 * on the first update in which none of them is false. Callbacks set beforehand receive the task
 * and a reason when it completes, fails or is cancelled. The complete callback must be set before
 * the task starts: OnStart fails the task without one, and OnComplete calls it with no null check.
 */
using GameFramework;
using GameFramework.Task;
using System.Collections.Generic;
using UnityEngine;

namespace Galvaro
{
    /// <summary>
    /// 条件检测的任务 -- 多个条件都达成了该任务触发
    /// </summary>
    public sealed class ConditionsTask : TaskBase
    {
        private GameFrameworkAction<ConditionsTask, string> m_CompleteAction = null;
        private GameFrameworkAction<ConditionsTask, string> m_FailureAction = null;
        private GameFrameworkAction<ConditionsTask, string> m_CancelAction = null;
        /// <summary>
        /// Maps each condition name to whether it has been reached.
        /// </summary>
        Dictionary<string, bool> mDicConditions = new Dictionary<string, bool>();

        public ConditionsTask()
        {
        }

        public void AddConditions(string strConditions)
        {
            // A name already present is left as it is, so adding it again never resets it to
            // false.
            if(mDicConditions.ContainsKey(strConditions) == false)
            {
                mDicConditions[strConditions] = false;
            }
        }

        public void SetCompleteAction(GameFrameworkAction<ConditionsTask, string> completeAction)
        {
            m_CompleteAction = completeAction;
        }

        public void SetFailureAction(GameFrameworkAction<ConditionsTask, string> failureAction)
        {
            m_FailureAction = failureAction;
        }

        public void SetCancelAction(GameFrameworkAction<ConditionsTask, string> cancelAction)
        {
            m_CancelAction = cancelAction;
        }

        protected override void OnStart()
        {
            base.OnStart();

            if (m_CompleteAction == null)
            {
                OnFailure("Complete action is invalid.");
                return;
            }

            
        }

        protected override void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(elapseSeconds, realElapseSeconds);


            // Starts true and any false entry clears it; with no conditions added the loop does
            // nothing, so the task completes on its first update.
            bool bFinsh = true;
            foreach (var item in mDicConditions)
            {
                if(item.Value == false)
                {
                    bFinsh = false;
                }
            }

            if(bFinsh)
            {
                OnComplete("Conditional reach");
            }
        }

        protected override void OnComplete(string reason)
        {
            base.OnComplete(reason);

            m_CompleteAction(this, reason);
        }

        protected override void OnFailure(string reason)
        {
            base.OnFailure(reason);

            // The failure and cancel callbacks are optional and are skipped when unset.
            if (m_FailureAction != null)
            {
                m_FailureAction(this, reason);
            }
        }

        protected override void OnCancel(string reason)
        {
            base.OnCancel(reason);

            if (m_CancelAction != null)
            {
                m_CancelAction(this, reason);
            }
        }
    }
}
