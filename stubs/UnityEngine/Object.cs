// Stand-in for the Unity engine: the base Object with Unity's null semantics (a destroyed object
// compares equal to null), Destroy / Instantiate, and ScriptableObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private static int s_NextInstanceId = 1;

        private int m_InstanceId = s_NextInstanceId++;
        private string m_Name = string.Empty;
        internal bool m_Destroyed;
        internal bool m_DestroyPending;

        public string name
        {
            get { return GetName(); }
            set { SetName(value ?? string.Empty); }
        }

        internal virtual string GetName()
        {
            return m_Name;
        }

        internal virtual void SetName(string value)
        {
            m_Name = value;
        }

        public int GetInstanceID()
        {
            return m_InstanceId;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public override bool Equals(object other)
        {
            Object obj = other as Object;
            if (obj == null && other != null && !(other is Object))
            {
                return false;
            }

            return this == obj;
        }

        public override int GetHashCode()
        {
            return m_InstanceId;
        }

        private static bool IsNull(Object obj)
        {
            return ReferenceEquals(obj, null) || obj.m_Destroyed;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = IsNull(x);
            bool yNull = IsNull(y);
            if (xNull || yNull)
            {
                return xNull && yNull;
            }

            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object exists)
        {
            return !IsNull(exists);
        }

        /// <summary>Destroys the object at the end of the current frame (EngineLoop.Tick).</summary>
        public static void Destroy(Object obj)
        {
            if (IsNull(obj) || obj.m_DestroyPending)
            {
                return;
            }

            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted; destroy the GameObject instead.");
                return;
            }

            obj.m_DestroyPending = true;
            EngineLoop.s_PendingDestroy.Add(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj))
            {
                return;
            }

            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted; destroy the GameObject instead.");
                return;
            }

            EngineLoop.DestroyNow(obj);
        }

        /// <summary>Scenes are never unloaded by the stand-in, so every object already survives.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Instantiate(original, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            if (IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }

            GameObject sourceObject = original as GameObject ?? (original as Component)?.gameObject;
            if (sourceObject == null)
            {
                T copy = (T)original.CloneObject();
                copy.name = original.name + "(Clone)";
                return copy;
            }

            GameObject clone = GameObjectCloner.Clone(sourceObject, parent);
            if (original is GameObject)
            {
                return clone as T;
            }

            int index = sourceObject.m_Components.IndexOf((Component)(Object)original);
            return clone.m_Components[index] as T;
        }

        internal virtual Object CloneObject()
        {
            Object copy = (Object)MemberwiseClone();
            copy.ResetIdentity();
            return copy;
        }

        private void ResetIdentity()
        {
            m_InstanceId = s_NextInstanceId++;
            m_Destroyed = false;
            m_DestroyPending = false;
        }

        /// <summary>Copies a hierarchy the way Instantiate does: components are member-wise copies whose
        /// references into the copied hierarchy are pointed at the copies.</summary>
        private static class GameObjectCloner
        {
            public static GameObject Clone(GameObject source, Transform parent)
            {
                Dictionary<Object, Object> map = new Dictionary<Object, Object>();
                List<GameObject> created = new List<GameObject>();
                GameObject root = CopyTree(source, parent, map, created);
                root.name = source.name + "(Clone)";
                foreach (GameObject go in created)
                {
                    foreach (Component component in go.m_Components)
                    {
                        RemapFields(component, map);
                    }
                }

                root.transform.localPosition = source.transform.localPosition;
                root.transform.localRotation = source.transform.localRotation;
                root.transform.localScale = source.transform.localScale;
                root.m_ActiveSelf = source.m_ActiveSelf;
                foreach (GameObject go in created)
                {
                    go.m_Constructing = false;
                }

                if (root.activeInHierarchy)
                {
                    root.OnBecameActive();
                }

                return root;
            }

            private static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<GameObject> created)
            {
                GameObject copy = new GameObject(source.name, source.transform is RectTransform);
                copy.m_Constructing = true;
                copy.layer = source.layer;
                copy.tag = source.tag;
                copy.m_ActiveSelf = source.m_ActiveSelf;
                created.Add(copy);
                map[source] = copy;
                map[source.transform] = copy.transform;
                copy.transform.CopyLocalFrom(source.transform);
                if (parent != null)
                {
                    copy.transform.SetParent(parent, false);
                }

                foreach (Component component in source.m_Components)
                {
                    if (component is Transform)
                    {
                        continue;
                    }

                    Component componentCopy = (Component)component.CloneObject();
                    componentCopy.ResetEngineState();
                    componentCopy.m_GameObject = copy;
                    copy.m_Components.Add(componentCopy);
                    map[component] = componentCopy;
                }

                for (int i = 0; i < source.transform.childCount; i++)
                {
                    CopyTree(source.transform.GetChild(i).gameObject, copy.transform, map, created);
                }

                return copy;
            }

            private static void RemapFields(Component component, Dictionary<Object, Object> map)
            {
                if (component is Transform)
                {
                    return;
                }

                for (Type type = component.GetType(); type != null && type != typeof(Component); type = type.BaseType)
                {
                    if (type.Assembly == typeof(Object).Assembly)
                    {
                        continue;
                    }

                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(component);
                        Object reference = value as Object;
                        if (!ReferenceEquals(reference, null))
                        {
                            Object mapped;
                            if (map.TryGetValue(reference, out mapped))
                            {
                                field.SetValue(component, mapped);
                            }
                        }
                        else if (value is Array array && typeof(Object).IsAssignableFrom(field.FieldType.GetElementType()))
                        {
                            Array arrayCopy = (Array)array.Clone();
                            for (int i = 0; i < arrayCopy.Length; i++)
                            {
                                Object element = arrayCopy.GetValue(i) as Object;
                                Object mapped;
                                if (!ReferenceEquals(element, null) && map.TryGetValue(element, out mapped))
                                {
                                    arrayCopy.SetValue(mapped, i);
                                }
                            }

                            field.SetValue(component, arrayCopy);
                        }
                        else if (value is IList list && !(value is Array) && field.FieldType.IsGenericType
                            && typeof(Object).IsAssignableFrom(field.FieldType.GetGenericArguments()[0]))
                        {
                            IList listCopy = (IList)Activator.CreateInstance(value.GetType());
                            foreach (object element in list)
                            {
                                Object mapped;
                                Object elementObject = element as Object;
                                listCopy.Add(!ReferenceEquals(elementObject, null) && map.TryGetValue(elementObject, out mapped) ? mapped : element);
                            }

                            field.SetValue(component, listCopy);
                        }
                    }
                }
            }
        }
    }

    /// <summary>Data asset; the stand-in keeps it as a plain object.</summary>
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject instance = (ScriptableObject)Activator.CreateInstance(type, true);
            instance.name = string.Empty;
            return instance;
        }
    }

    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();

        void OnAfterDeserialize();
    }
}
