/*
 * Exposes the framework's task manager as a Unity component: Start fetches the ITaskManager
 * module, and every method forwards to it unchanged. The manager is assigned in Start, so calls
 * made before Start runs, or after the module lookup failed, have no manager to forward to.
 */
using GameConfig;
using GameFramework;
using GameFramework.Task;
using UnityEngine;
using UnityGameFramework.Runtime;
namespace Galvaro {
    public class TaskComponent : GameFrameworkComponent
    {
        private ITaskManager mTaskManager;

        protected override void Awake()
        {
            base.Awake();
        }

        // Use this for initialization
        void Start()
        {
            // A missing module is only logged as fatal; the component stays active with a null
            // manager.
            mTaskManager = GameFrameworkEntry.GetModule<ITaskManager>();
            if (mTaskManager == null)
            {
                Log.Fatal("mTaskManager manager is invalid.");
                return;
            }
        }
        //---------------------------------------------------------------------------
        public T GenerateTask<T>() where T : TaskBase, new()
        {
            return mTaskManager.GenerateTask<T>();
        }
        //---------------------------------------------------------------------------
        public T GenerateTask<T>(int priority) where T : TaskBase, new()
        {
            return mTaskManager.GenerateTask<T>(priority);
        }
        //---------------------------------------------------------------------------
        public bool CancelTask(int serialId)
        {
            return mTaskManager.CancelTask(serialId);
        }
        //---------------------------------------------------------------------------
        public bool CancelTask(int serialId, string reason)
        {
            return mTaskManager.CancelTask(serialId, reason);
        }
        //---------------------------------------------------------------------------
        public bool CancelTask(TaskBase task)
        {
            return mTaskManager.CancelTask(task);
        }
        //---------------------------------------------------------------------------
        public bool CancelTask(TaskBase task, string reason)
        {
            return mTaskManager.CancelTask(task, reason);
        }
        //---------------------------------------------------------------------------
        public void CancelAllTasks(string reason)
        {
            mTaskManager.CancelAllTasks(reason);
        }
    }
}
