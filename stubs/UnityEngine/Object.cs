// Stand-in for the Unity engine: the base Object with Unity's null semantics (a destroyed object
// compares equal to null), Destroy / Instantiate, and ScriptableObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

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

        internal int GetInstanceID()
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

        /// <summary>Scenes are never unloaded by the stand-in, so every object already survives.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            if (IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }

            return GameObjectCloner.Clone(original, parent);
        }

        internal Object CloneObject()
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

        /// <summary>Copies a hierarchy the way Instantiate does: engine components are copied whole; the
        /// game's components are new instances that get the serialized fields (public or [SerializeField])
        /// of the original, deep-copied, with references into the copied hierarchy pointed at the copies.</summary>
        internal static class GameObjectCloner
        {
            private const BindingFlags DeclaredFields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

            public static GameObject Clone(GameObject source, Transform parent)
            {
                Dictionary<Object, Object> map = new Dictionary<Object, Object>();
                List<GameObject> created = new List<GameObject>();
                GameObject root = CopyTree(source, parent, map, created);
                root.name = source.name + "(Clone)";
                foreach (KeyValuePair<Object, Object> pair in map)
                {
                    if (pair.Key is Component && !IsEngineType(pair.Key.GetType()))
                    {
                        CopySerializedFields(pair.Key, pair.Value, pair.Key.GetType(), map, 0);
                    }
                }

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
                if (parent != null)
                {
                    copy.transform.SetParent(parent, false);
                }

                copy.transform.CopyLocalFrom(source.transform);
                foreach (Component component in source.m_Components)
                {
                    if (component is Transform)
                    {
                        continue;
                    }

                    Component componentCopy;
                    if (IsEngineType(component.GetType()))
                    {
                        componentCopy = (Component)component.CloneObject();
                        componentCopy.ResetEngineState();
                    }
                    else
                    {
                        componentCopy = (Component)Activator.CreateInstance(component.GetType(), true);
                        Behaviour behaviour = component as Behaviour;
                        if (behaviour != null)
                        {
                            ((Behaviour)componentCopy).m_Enabled = behaviour.m_Enabled;
                        }
                    }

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

            private static bool IsEngineType(Type type)
            {
                return type.Assembly == typeof(Object).Assembly;
            }

            private static void CopySerializedFields(object source, object target, Type type, Dictionary<Object, Object> map, int depth)
            {
                for (Type current = type; current != null && !IsEngineType(current) && current != typeof(object); current = current.BaseType)
                {
                    foreach (FieldInfo field in current.GetFields(DeclaredFields))
                    {
                        if (IsSerializedField(field))
                        {
                            field.SetValue(target, CopyValue(field.GetValue(source), map, depth));
                        }
                    }
                }
            }

            /// <summary>A field Unity serializes: public or [SerializeField], not [NonSerialized] or readonly, of a
            /// serializable type.</summary>
            internal static bool IsSerializedField(FieldInfo field)
            {
                return !field.IsInitOnly && !field.IsDefined(typeof(NonSerializedAttribute), false) && (field.IsPublic || field.IsDefined(typeof(SerializeField), false))
                    && IsSerializable(field.FieldType);
            }

            internal static bool IsSerializable(Type type)
            {
                if (type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type) || (type.IsValueType && IsEngineType(type)))
                {
                    return true;
                }

                if (type.IsArray)
                {
                    return type.GetArrayRank() == 1 && IsSerializable(type.GetElementType());
                }

                if (type.IsGenericType)
                {
                    return type.GetGenericTypeDefinition() == typeof(List<>) && IsSerializable(type.GetGenericArguments()[0]);
                }

                return type.IsDefined(typeof(SerializableAttribute), false) && !type.IsAbstract && !typeof(Delegate).IsAssignableFrom(type);
            }

            private static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
            {
                Object reference = value as Object;
                if (!ReferenceEquals(reference, null))
                {
                    Object mapped;
                    return map.TryGetValue(reference, out mapped) ? mapped : reference;
                }

                // A null field holding a [Serializable] class stays null in the copy, unlike
                // Unity, whose serializer has no null for such fields and gives the copy a fresh
                // default instance.
                if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum || depth > 10)
                {
                    return value;
                }

                Array array = value as Array;
                if (array != null)
                {
                    Array arrayCopy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                    for (int i = 0; i < array.Length; i++)
                    {
                        arrayCopy.SetValue(CopyValue(array.GetValue(i), map, depth + 1), i);
                    }

                    return arrayCopy;
                }

                IList list = value as IList;
                if (list != null)
                {
                    IList listCopy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object element in list)
                    {
                        listCopy.Add(CopyValue(element, map, depth + 1));
                    }

                    return listCopy;
                }

                if (IsEngineType(value.GetType()))
                {
                    return value;
                }

                Type type = value.GetType();
                object copy = CreateEmpty(type);
                CopySerializedFields(value, copy, type, map, depth + 1);
                return copy;
            }

            /// <summary>A new instance to fill field by field: through its parameterless constructor when it
            /// has one, else blank.</summary>
            internal static object CreateEmpty(Type type)
            {
                return type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null
                    ? RuntimeHelpers.GetUninitializedObject(type)
                    : Activator.CreateInstance(type, true);
            }
        }
    }

    /// <summary>Data asset; the stand-in keeps it as a plain object.</summary>
    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            // Only constructs the instance and blanks its name; Unity's CreateInstance also calls
            // Awake and OnEnable on the new object, but no such calls happen here.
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
