// Stand-in for the Game Framework: the base class of a task run by the task manager. A task starts on the
// manager's next update, is updated every frame and ends when it completes, fails or is cancelled; it then
// goes back to the reference pool.
namespace GameFramework.Task
{
    public abstract class TaskBase : IReference
    {
        internal enum TaskStatus
        {
            Todo,
            Running,
            Done,
        }

        internal TaskStatus Status;

        public int SerialId
        {
            get;
            private set;
        }

        public int Priority
        {
            get;
            private set;
        }

        internal void Initialize(int serialId, int priority)
        {
            SerialId = serialId;
            Priority = priority;
            Status = TaskStatus.Todo;
        }

        public virtual void Clear()
        {
            SerialId = 0;
            Priority = 0;
            Status = TaskStatus.Todo;
        }

        protected internal virtual void OnStart()
        {
        }

        protected internal virtual void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
        }

        protected internal virtual void OnComplete(string reason)
        {
            Status = TaskStatus.Done;
        }

        protected internal virtual void OnFailure(string reason)
        {
            Status = TaskStatus.Done;
        }

        protected internal virtual void OnCancel(string reason)
        {
            Status = TaskStatus.Done;
        }
    }
}
