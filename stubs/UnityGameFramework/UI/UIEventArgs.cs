// Stand-in for the Game Framework's Unity layer: the UI events src subscribes to.
using GameFramework;
using GameFramework.Event;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// Game Framework's version of this event also carries the open duration and user data; this
    /// stub carries only the form.
    /// </summary>
    public sealed class OpenUIFormSuccessEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(OpenUIFormSuccessEventArgs).GetHashCode();

        public override int Id => EventId;

        public UIForm UIForm { get; private set; }

        internal static OpenUIFormSuccessEventArgs Create(UIForm uiForm)
        {
            OpenUIFormSuccessEventArgs e = ReferencePool.Acquire<OpenUIFormSuccessEventArgs>();
            e.UIForm = uiForm;
            return e;
        }

        public override void Clear()
        {
            UIForm = null;
        }
    }

    public sealed class CloseUIFormCompleteEventArgs : GameEventArgs
    {
        public static readonly int EventId = typeof(CloseUIFormCompleteEventArgs).GetHashCode();

        public override int Id => EventId;

        public int SerialId { get; private set; }

        internal static CloseUIFormCompleteEventArgs Create(int serialId)
        {
            CloseUIFormCompleteEventArgs e = ReferencePool.Acquire<CloseUIFormCompleteEventArgs>();
            e.SerialId = serialId;
            return e;
        }

        public override void Clear()
        {
            SerialId = 0;
        }
    }
}
