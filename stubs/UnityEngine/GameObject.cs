// Stand-in for the Unity engine: GameObject, Component, Behaviour and MonoBehaviour. Messages (Awake,
// OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy, OnTrigger*2D) are found by reflection as
// Unity does and delivered by EngineLoop.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_Constructing;
        private Transform m_Transform;

        public GameObject()
            : this("New Game Object")
        {
        }

        public GameObject(string name)
            : this(name, false)
        {
        }

        internal GameObject(string name, bool rectTransform)
        {
            this.name = name;
            m_Transform = rectTransform ? new RectTransform() : new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            EngineLoop.s_GameObjects.Add(this);
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        /// <summary>
        /// Any int is accepted here. Unity allows only layers 0 to 31 and logs an error for a value
        /// outside that range.
        /// </summary>
        public int layer { get; set; }

        /// <summary>
        /// Any string is accepted as a tag here. Unity throws when the tag is not defined in the
        /// project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                // A destroyed object simply reads as inactive here. In Unity, reading a property
                // of a destroyed GameObject throws a MissingReferenceException.
                if (m_Destroyed || !m_ActiveSelf)
                {
                    return false;
                }

                Transform parent = m_Transform.parent;
                return ReferenceEquals(parent, null) || parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value)
            {
                return;
            }

            bool wasActive = activeInHierarchy;
            if (!value && wasActive)
            {
                OnBecameInactive();
            }

            m_ActiveSelf = value;
            if (value && activeInHierarchy)
            {
                OnBecameActive();
            }
        }

        /// <summary>Awake (first time) and OnEnable for this object and its active children.</summary>
        internal void OnBecameActive()
        {
            if (m_Constructing)
            {
                return;
            }

            foreach (Component component in m_Components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour != null && activeInHierarchy)
                {
                    behaviour.ActivateInternal();
                }
            }

            for (int i = 0; i < m_Transform.childCount; i++)
            {
                GameObject child = m_Transform.GetChild(i).gameObject;
                if (child.m_ActiveSelf && activeInHierarchy)
                {
                    child.OnBecameActive();
                }
            }
        }

        /// <summary>OnDisable for the enabled behaviours of this object and its active children.</summary>
        internal void OnBecameInactive()
        {
            foreach (Component component in m_Components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour != null)
                {
                    behaviour.DeactivateInternal();
                }
            }

            for (int i = 0; i < m_Transform.childCount; i++)
            {
                GameObject child = m_Transform.GetChild(i).gameObject;
                if (child.m_ActiveSelf)
                {
                    child.OnBecameInactive();
                }
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
            {
                Debug.LogError("AddComponent asking for invalid type " + componentType);
                return null;
            }

            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (componentType == typeof(RectTransform) && !(m_Transform is RectTransform))
                {
                    // As in Unity, a RectTransform takes the place of the plain Transform.
                    RectTransform rect = new RectTransform();
                    rect.m_GameObject = this;
                    m_Transform.MoveInto(rect);
                    m_Components[0] = rect;
                    m_Transform = rect;
                }

                return componentType.IsInstanceOfType(m_Transform) ? m_Transform : null;
            }

            if (componentType.IsDefined(typeof(DisallowMultipleComponent), true) && GetComponent(componentType) != null)
            {
                Debug.LogWarning("The component " + componentType.Name + " can't be added twice to " + name + ".");
                return null;
            }

            foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(require.m_Type0) == null)
                {
                    AddComponent(require.m_Type0);
                }
            }

            Component component = (Component)Activator.CreateInstance(componentType, true);
            component.m_GameObject = this;
            m_Components.Add(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null && activeInHierarchy && !m_Constructing)
            {
                behaviour.ActivateInternal();
            }

            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component component in m_Components)
            {
                if (type.IsInstanceOfType(component) && !component.m_Destroyed)
                {
                    return component;
                }
            }

            return null;
        }

        /// <summary>The first component of type T on this active object or its active descendants.</summary>
        public T GetComponentInChildren<T>()
        {
            return (T)(object)GetComponentInChildren(typeof(T));
        }

        private Component GetComponentInChildren(Type type)
        {
            if (!activeInHierarchy)
            {
                return null;
            }

            Component own = GetComponent(type);
            if (own != null)
            {
                return own;
            }

            for (int i = 0; i < m_Transform.childCount; i++)
            {
                Component found = m_Transform.GetChild(i).gameObject.GetComponentInChildren(type);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        /// <summary>The components of type T on this active object and its active descendants.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> result = new List<T>();
            CollectComponents(result);
            return result.ToArray();
        }

        private void CollectComponents<T>(List<T> result)
        {
            if (!activeInHierarchy)
            {
                return;
            }

            foreach (Component component in m_Components)
            {
                if (component is T match && !component.m_Destroyed)
                {
                    result.Add(match);
                }
            }

            for (int i = 0; i < m_Transform.childCount; i++)
            {
                m_Transform.GetChild(i).gameObject.CollectComponents(result);
            }
        }

        public T GetComponentInParent<T>()
        {
            for (Transform current = m_Transform; current != null; current = current.parent)
            {
                if (!current.gameObject.activeInHierarchy)
                {
                    continue;
                }

                Component found = current.gameObject.GetComponent(typeof(T));
                if (found != null)
                {
                    return (T)(object)found;
                }
            }

            return default(T);
        }

        /// <summary>The active objects with this tag.</summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined gives an empty array in this stub. Unity throws a
            // UnityException naming the undefined tag.
            return EngineLoop.s_GameObjects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
        }

        /// <summary>Finds an active object by name, or by a path from a root object ("Root/Child/Leaf").</summary>
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            if (name.IndexOf('/') >= 0)
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string rootName = slash < 0 ? path : path.Substring(0, slash);
                foreach (GameObject go in EngineLoop.s_GameObjects)
                {
                    if (go.m_Destroyed || !ReferenceEquals(go.m_Transform.parent, null) || go.name != rootName)
                    {
                        continue;
                    }

                    Transform found = slash < 0 ? go.m_Transform : go.m_Transform.Find(path.Substring(slash + 1));
                    if (found != null && found.gameObject.activeInHierarchy)
                    {
                        return found.gameObject;
                    }
                }

                return null;
            }

            foreach (GameObject go in EngineLoop.s_GameObjects)
            {
                if (!go.m_Destroyed && go.name == name && go.activeInHierarchy)
                {
                    return go;
                }
            }

            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject
        {
            get { return m_GameObject; }
        }

        public Transform transform
        {
            get { return m_GameObject?.transform; }
        }

        internal override string GetName()
        {
            return !ReferenceEquals(m_GameObject, null) ? m_GameObject.name : base.GetName();
        }

        internal override void SetName(string value)
        {
            if (!ReferenceEquals(m_GameObject, null))
            {
                m_GameObject.name = value;
            }
            else
            {
                base.SetName(value);
            }
        }

        /// <summary>Clears the engine's bookkeeping on a member-wise copy made by Instantiate.</summary>
        internal virtual void ResetEngineState()
        {
        }

        public T GetComponent<T>()
        {
            return m_GameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return m_GameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return m_GameObject.GetComponentsInChildren<T>();
        }

        public T GetComponentInParent<T>()
        {
            return m_GameObject.GetComponentInParent<T>();
        }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                {
                    return;
                }

                MonoBehaviour behaviour = this as MonoBehaviour;
                if (behaviour != null && !value)
                {
                    behaviour.DeactivateInternal();
                }

                m_Enabled = value;
                if (behaviour != null && value && !ReferenceEquals(m_GameObject, null) && m_GameObject.activeInHierarchy && !m_GameObject.m_Constructing)
                {
                    behaviour.ActivateInternal();
                }
            }
        }

        /// <summary>
        /// This is internal here, but Unity's Behaviour.isActiveAndEnabled is public, so game code
        /// built against this stub cannot read it.
        /// </summary>
        internal bool isActiveAndEnabled
        {
            get { return m_Enabled && !m_Destroyed && !ReferenceEquals(m_GameObject, null) && m_GameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_Messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        internal bool m_Awoken;
        internal bool m_Started;
        internal bool m_EnableSent;
        internal bool m_StartQueued;
        private Action m_Update;
        private Action m_LateUpdate;
        private bool m_Bound;

        /// <summary>The most-derived declaration of a message (any access), or null.</summary>
        internal static MethodInfo FindMessage(Type type, string message)
        {
            Dictionary<string, MethodInfo> cache;
            if (!s_Messages.TryGetValue(type, out cache))
            {
                cache = new Dictionary<string, MethodInfo>();
                s_Messages.Add(type, cache);
            }

            MethodInfo method;
            if (cache.TryGetValue(message, out method))
            {
                return method;
            }

            for (Type current = type; current != null && current != typeof(MonoBehaviour); current = current.BaseType)
            {
                foreach (MethodInfo candidate in current.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (candidate.Name != message || candidate.IsGenericMethodDefinition)
                    {
                        continue;
                    }

                    ParameterInfo[] parameters = candidate.GetParameters();
                    if (parameters.Length == 0 || (parameters.Length == 1 && parameters[0].ParameterType == typeof(Collider2D)))
                    {
                        method = candidate;
                        break;
                    }
                }

                if (method != null)
                {
                    break;
                }
            }

            cache[message] = method;
            return method;
        }

        /// <summary>Calls a message if the behaviour declares it; an exception is logged, as Unity does.</summary>
        internal void SendMessageInternal(string message, object argument = null)
        {
            MethodInfo method = FindMessage(GetType(), message);
            if (method == null)
            {
                return;
            }

            EngineLoop.Invoke(method, this, method.GetParameters().Length == 0 ? null : new[] { argument });
        }

        private static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                Debug.LogException(exception);
            }
        }

        private void Bind()
        {
            if (m_Bound)
            {
                return;
            }

            m_Bound = true;
            m_Update = CreateAction("Update");
            m_LateUpdate = CreateAction("LateUpdate");
        }

        private Action CreateAction(string message)
        {
            MethodInfo method = FindMessage(GetType(), message);
            if (method == null || method.GetParameters().Length != 0 || method.ReturnType != typeof(void))
            {
                return null;
            }

            return (Action)Delegate.CreateDelegate(typeof(Action), this, method);
        }

        internal void CallUpdate()
        {
            Bind();
            if (m_Update != null)
            {
                Run(m_Update);
            }
        }

        internal void CallLateUpdate()
        {
            Bind();
            if (m_LateUpdate != null)
            {
                Run(m_LateUpdate);
            }
        }

        internal override void ResetEngineState()
        {
            m_Awoken = false;
            m_Started = false;
            m_EnableSent = false;
            m_StartQueued = false;
            m_Bound = false;
            m_Update = null;
            m_LateUpdate = null;
        }

        /// <summary>Awake the first time the object is active, then OnEnable if enabled; Start is queued.</summary>
        internal void ActivateInternal()
        {
            if (m_Destroyed)
            {
                return;
            }

            if (!m_Awoken)
            {
                m_Awoken = true;
                EngineLoop.s_Behaviours.Add(this);
                SendMessageInternal("Awake");
            }

            if (enabled && !m_EnableSent && isActiveAndEnabled)
            {
                m_EnableSent = true;
                SendMessageInternal("OnEnable");
                if (!m_Started && !m_StartQueued)
                {
                    m_StartQueued = true;
                    EngineLoop.s_PendingStart.Add(this);
                }
            }
        }

        internal void DeactivateInternal()
        {
            if (m_EnableSent)
            {
                m_EnableSent = false;
                SendMessageInternal("OnDisable");
            }
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.AddInvoke(this, methodName, time, repeatRate);
        }
    }
}
