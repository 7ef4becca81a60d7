/*
 * A framework task that stays running until something sets DropEffectComplete, then completes on
 * its next update tick. Completion, failure and cancellation are passed to the handlers registered
 * through the Set methods. Create gets an instance from the task component and fills in the item
 * type and count; handlers must be set on the returned object separately. Clear returns handlers
 * and data to their initial values, and ForceComplete and ForceCancel end the task without waiting
 * for the flag.
 */
using UnityEngine;
using UnityEngine.UI;
using GameFramework.Localization;
using UnityGameFramework.Runtime;
using GameConfig;
using DG.Tweening;
using System;
using GameFramework;
using GameFramework.Event;
using GameFramework.Procedure;
using GameFramework.Task;
using UnityColor = UnityEngine.Color;
using UnityDebug = UnityEngine.Debug;
using UnityRandom = UnityEngine.Random;
namespace Galvaro
{
    public class ItemDropTask : TaskBase
    {
        private GameFrameworkAction<ItemDropTask, string> m_CompleteAction = null;
        private GameFrameworkAction<ItemDropTask, string> m_FailureAction = null;
        private GameFrameworkAction<ItemDropTask, string> m_CancelAction = null;

        public int ItemType { get; set; }

        public long ItemCount { get; set; }

        /// <summary>
        /// Polled on every update. Setting it before the task starts has no effect, because OnStart
        /// resets it to false.
        /// </summary>
        public bool DropEffectComplete { get; set; }

        //----------------------------------------------------------------------------------------
        public ItemDropTask()
        {
            m_CompleteAction = null;
            m_FailureAction = null;
            m_CancelAction = null;

            DropEffectComplete = false;

            ItemType = 0;
            ItemCount = 0;
        }
        //---------------------------------------------------------------------------
        public override void Clear()
        {
            // Base clearing runs first, then the handlers are dropped, so the instance holds no
            // reference to earlier handlers after clearing.
            base.Clear();

            m_CompleteAction = null;
            m_FailureAction = null;
            m_CancelAction = null;
            DropEffectComplete = false;

            ItemType = 0;
            ItemCount = 0;
        }
        //---------------------------------------------------------------------------
        public void SetCompleteAction(GameFrameworkAction<ItemDropTask, string> completeAction)
        {
            m_CompleteAction = completeAction;
        }
        //---------------------------------------------------------------------------
        public void SetFailureAction(GameFrameworkAction<ItemDropTask, string> failureAction)
        {
            m_FailureAction = failureAction;
        }
        //---------------------------------------------------------------------------
        public void SetCancelAction(GameFrameworkAction<ItemDropTask, string> cancelAction)
        {
            m_CancelAction = cancelAction;
        }
        //---------------------------------------------------------------------------
        public static ItemDropTask Create(int nItemType, long nItemCount)
        {
            // GenerateTask goes through TaskComponent to the framework's task manager.
            ItemDropTask task = GameEntry.Task.GenerateTask<ItemDropTask>();
            task.ItemType = nItemType;
            task.ItemCount = nItemCount;
            task.DropEffectComplete = false;
            return task;
        }
        //----------------------------------------------------------------------------------------
        protected override void OnStart()
        {
            base.OnStart();
            DropEffectComplete = false;
        }
        //----------------------------------------------------------------------------------------
        protected override void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(elapseSeconds, realElapseSeconds);

            // Checked each tick, so completion happens on the first update after the flag is set,
            // not at the moment it is set.
            if (DropEffectComplete)
            {
                // Uses the same reason text as ForceComplete, so a complete handler cannot tell
                // the two paths apart by the reason.
                OnComplete("Conditional reach");
            }
        }
        //----------------------------------------------------------------------------------------
        protected override void OnComplete(string reason)
        {
            // Here, and in the failure and cancel overrides, the base override runs before the
            // registered handler.
            base.OnComplete(reason);
            if (m_CompleteAction != null)
            {
                m_CompleteAction(this, reason);
            }
        }
        //----------------------------------------------------------------------------------------
        protected override void OnFailure(string reason)
        {
            base.OnFailure(reason);
            if (m_FailureAction != null)
            {
                m_FailureAction(this, reason);
            }

        }
        //----------------------------------------------------------------------------------------
        protected override void OnCancel(string reason)
        {
            base.OnCancel(reason);

            if (m_CancelAction != null)
            {
                m_CancelAction(this, reason);
            }
        }
        //----------------------------------------------------------------------------------------
        public void ForceComplete()
        {
            OnComplete("Conditional reach");
        }
        //----------------------------------------------------------------------------------------
        public void ForceCancel()
        {
            // The count is zeroed before cancelling, so the cancel handler sees ItemCount as 0.
            ItemCount = 0;
            OnCancel("cancel");
        }
    }
}
