// Stand-in for the Unity engine: the uGUI widgets src touches (UnityEngine.UI), UnityEvent / UnityAction
// (UnityEngine.Events) and the EventSystem (UnityEngine.EventSystems). Nothing is drawn and no pointer
// exists; widgets keep their values.

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    /// <summary>No pointer exists: only Invoke (a tap, e.g. from a test) raises the event.</summary>
    public class UnityEvent
    {
        private UnityAction m_Calls;

        public void AddListener(UnityAction call)
        {
            m_Calls += call;
        }

        public void Invoke()
        {
            m_Calls?.Invoke();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; set; }

        /// <summary>There is no pointer, so it is never over the UI.</summary>
        public bool IsPointerOverGameObject()
        {
            return false;
        }

        public bool IsPointerOverGameObject(int pointerId)
        {
            return false;
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Text : Behaviour
    {
        public string text { get; set; } = string.Empty;
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class Slider : Behaviour
    {
        public float value { get; set; }
    }

    public class GraphicRaycaster : Behaviour
    {
    }
}
