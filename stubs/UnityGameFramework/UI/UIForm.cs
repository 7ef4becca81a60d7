// Stand-in for the Game Framework's Unity layer: a UI form, its logic (the project's form classes derive
// from UIFormLogic) and the UI group helper base.
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    public sealed class UIForm : MonoBehaviour
    {
        public int SerialId { get; private set; }

        public string UIFormAssetName { get; private set; }

        public UIFormLogic Logic { get; private set; }

        internal object UserData { get; private set; }

        internal bool InstanceLocked { get; set; }

        internal void Initialize(int serialId, string uiFormAssetName, UIFormLogic logic, object userData)
        {
            SerialId = serialId;
            UIFormAssetName = uiFormAssetName;
            Logic = logic;
            UserData = userData;
        }
    }

    public abstract class UIFormLogic : MonoBehaviour
    {
        public UIForm UIForm { get; internal set; }

        public Transform CachedTransform { get; internal set; }

        /// <summary>
        /// These bodies are empty here, while Game Framework's UIFormLogic marks itself available
        /// and visible on open, and hidden and unavailable on close.
        /// </summary>
        protected internal virtual void OnOpen(object userData)
        {
        }

        protected internal virtual void OnClose(bool isShutdown, object userData)
        {
        }

        protected internal virtual void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
        }
    }

    public abstract class UIGroupHelperBase : MonoBehaviour
    {
        public abstract void SetDepth(int depth);
    }
}
