// Stand-in for the Game Framework: the task manager. Tasks come from the reference pool with a serial id and
// run in priority order (higher first); finished tasks are released on the next update.
using System.Collections.Generic;

namespace GameFramework.Task
{
    public interface ITaskManager
    {
        T GenerateTask<T>() where T : TaskBase, new();

        T GenerateTask<T>(int priority) where T : TaskBase, new();

        bool CancelTask(int serialId);

        bool CancelTask(int serialId, string reason);

        bool CancelTask(TaskBase task);

        bool CancelTask(TaskBase task, string reason);

        void CancelAllTasks(string reason);
    }

    internal sealed class TaskManager : GameFrameworkModule, ITaskManager
    {
        private readonly List<TaskBase> m_Tasks = new List<TaskBase>();
        private int m_Serial;

        public T GenerateTask<T>() where T : TaskBase, new()
        {
            return GenerateTask<T>(0);
        }

        public T GenerateTask<T>(int priority) where T : TaskBase, new()
        {
            T task = ReferencePool.Acquire<T>();
            task.Initialize(++m_Serial, priority);
            int index = 0;
            while (index < m_Tasks.Count && m_Tasks[index].Priority >= priority)
            {
                index++;
            }

            m_Tasks.Insert(index, task);
            return task;
        }

        public bool CancelTask(int serialId)
        {
            return CancelTask(serialId, null);
        }

        public bool CancelTask(int serialId, string reason)
        {
            foreach (TaskBase task in m_Tasks)
            {
                if (task.SerialId == serialId)
                {
                    return CancelTask(task, reason);
                }
            }

            return false;
        }

        public bool CancelTask(TaskBase task)
        {
            return CancelTask(task, null);
        }

        /// <summary>
        /// False when the task is not running under this manager or has already ended.
        /// </summary>
        public bool CancelTask(TaskBase task, string reason)
        {
            if (task == null)
            {
                throw new GameFrameworkException("Task is invalid.");
            }

            if (!m_Tasks.Contains(task) || task.Status == TaskBase.TaskStatus.Done)
            {
                return false;
            }

            task.OnCancel(reason);
            return true;
        }

        public void CancelAllTasks(string reason)
        {
            foreach (TaskBase task in m_Tasks.ToArray())
            {
                if (task.Status != TaskBase.TaskStatus.Done)
                {
                    task.OnCancel(reason);
                }
            }
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            foreach (TaskBase task in m_Tasks.ToArray())
            {
                if (task.Status == TaskBase.TaskStatus.Todo)
                {
                    task.Status = TaskBase.TaskStatus.Running;
                    task.OnStart();
                }

                if (task.Status == TaskBase.TaskStatus.Running)
                {
                    task.OnUpdate(elapseSeconds, realElapseSeconds);
                }

                if (task.Status == TaskBase.TaskStatus.Done)
                {
                    m_Tasks.Remove(task);
                    ReferencePool.Release(task);
                }
            }
        }

        internal override void Shutdown()
        {
            CancelAllTasks("Shutdown");
            m_Tasks.Clear();
        }
    }
}
