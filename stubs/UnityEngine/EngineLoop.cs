// Stand-in for the Unity engine: the player loop that the host drives. Each EngineLoop.Tick is one frame:
// time advances, pending Starts run, then Update, InvokeRepeating calls, LateUpdate, 2D trigger physics
// and, last, the destroys requested during the frame.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> s_GameObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        internal static readonly List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
        internal static readonly List<Object> s_PendingDestroy = new List<Object>();
        private static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();

        /// <summary>The folder holding the project's Assets/ folder, where the shipped files are read
        /// (Application.dataPath); the current directory unless the host sets it.</summary>
        public static string ProjectFolder { get; set; } = System.IO.Directory.GetCurrentDirectory();

        private sealed class InvokeEntry
        {
            public MonoBehaviour Target;
            public MethodInfo Method;
            public double NextTime;
            public float RepeatRate;
        }

        /// <summary>Runs one frame that lasted deltaSeconds. Behaviours enabled during the frame get
        /// their Start at the next Tick.</summary>
        public static void Tick(float deltaSeconds)
        {
            Time.Advance(deltaSeconds);
            AndroidPlatformSdk.DeliverMessages();

            MonoBehaviour[] starting = s_PendingStart.ToArray();
            s_PendingStart.Clear();
            foreach (MonoBehaviour behaviour in starting)
            {
                if (behaviour.m_Destroyed || behaviour.m_Started)
                {
                    behaviour.m_StartQueued = false;
                    continue;
                }

                if (!behaviour.isActiveAndEnabled)
                {
                    s_PendingStart.Add(behaviour);
                    continue;
                }

                behaviour.m_Started = true;
                behaviour.m_StartQueued = false;
                behaviour.SendMessageInternal("Start");
            }

            MonoBehaviour[] behaviours = s_Behaviours.ToArray();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.m_Started && behaviour.isActiveAndEnabled)
                {
                    behaviour.CallUpdate();
                }
            }

            RunInvokes();

            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.m_Started && behaviour.isActiveAndEnabled)
                {
                    behaviour.CallLateUpdate();
                }
            }

            // Trigger physics is stepped here once per Tick, after LateUpdate, with no fixed
            // timestep. Unity runs its physics step and the trigger messages before Update, on a
            // fixed timestep, so a frame can have several steps or none.
            Physics2D.Step();
            ProcessPendingDestroys();
        }

        /// <summary>Destroys every object at once (OnDisable/OnDestroy are sent) and resets Time, the
        /// pending work, the loaded scenes and Application.isQuitRequested: a fresh, empty scene.</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_GameObjects.ToArray())
            {
                if (!go.m_Destroyed && ReferenceEquals(go.transform.parent, null))
                {
                    DestroyNow(go);
                }
            }

            s_GameObjects.Clear();
            s_Behaviours.Clear();
            s_PendingStart.Clear();
            s_PendingDestroy.Clear();
            s_Invokes.Clear();
            Physics2D.Clear();
            SceneManagement.SceneManager.Clear();
            Time.Reset();
            AndroidPlatformSdk.Reset();
            Application.isQuitRequested = false;
        }

        internal static void ProcessPendingDestroys()
        {
            while (s_PendingDestroy.Count > 0)
            {
                Object[] destroying = s_PendingDestroy.ToArray();
                s_PendingDestroy.Clear();
                foreach (Object obj in destroying)
                {
                    DestroyNow(obj);
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed)
            {
                return;
            }

            GameObject go = obj as GameObject;
            if (go != null)
            {
                if (go.activeInHierarchy)
                {
                    go.OnBecameInactive();
                }

                DestroyTree(go);
                return;
            }

            Component component = obj as Component;
            if (component != null)
            {
                DestroyComponent(component);
                component.gameObject?.m_Components.Remove(component);
                return;
            }

            obj.m_Destroyed = true;
        }

        private static void DestroyTree(GameObject go)
        {
            foreach (Component component in go.m_Components.ToArray())
            {
                DestroyComponent(component);
            }

            Transform transform = go.transform;
            while (transform.childCount > 0)
            {
                GameObject child = transform.GetChild(transform.childCount - 1).gameObject;
                child.transform.DetachFromParent();
                DestroyTree(child);
            }

            transform.DetachFromParent();
            transform.m_Destroyed = true;
            go.m_Destroyed = true;
            s_GameObjects.Remove(go);
        }

        private static void DestroyComponent(Component component)
        {
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                behaviour.DeactivateInternal();
                if (behaviour.m_Awoken)
                {
                    behaviour.SendMessageInternal("OnDestroy");
                }

                s_Behaviours.Remove(behaviour);
                s_Invokes.RemoveAll(entry => entry.Target == behaviour);
            }

            component.m_Destroyed = true;
        }

        internal static void AddInvoke(MonoBehaviour target, string methodName, float time, float repeatRate)
        {
            MethodInfo method = MonoBehaviour.FindMessage(target.GetType(), methodName);
            if (method == null || method.GetParameters().Length != 0)
            {
                Debug.LogError("Trying to Invoke method: " + target.GetType().Name + "." + methodName + " couldn't be called.");
                return;
            }

            s_Invokes.Add(new InvokeEntry { Target = target, Method = method, NextTime = Time.s_Time + time, RepeatRate = repeatRate });
        }

        /// <summary>Calls a message by reflection; an exception it throws is logged, as Unity does.</summary>
        internal static void Invoke(MethodInfo method, object target, object[] arguments)
        {
            try
            {
                method.Invoke(target, arguments);
            }
            catch (TargetInvocationException exception)
            {
                Debug.LogException(exception.InnerException ?? exception);
            }
        }

        private static void RunInvokes()
        {
            foreach (InvokeEntry entry in s_Invokes.ToArray())
            {
                while (entry.NextTime <= Time.s_Time + 1e-6 && !entry.Target.m_Destroyed)
                {
                    Invoke(entry.Method, entry.Target, null);
                    if (entry.RepeatRate <= 0f)
                    {
                        s_Invokes.Remove(entry);
                        break;
                    }

                    entry.NextTime += entry.RepeatRate;
                }
            }
        }
    }

    /// <summary>There is no time scale: the unscaled values are the game's own.</summary>
    public sealed class Time
    {
        internal static double s_Time;

        public static float deltaTime { get; private set; }

        public static float time
        {
            get { return (float)s_Time; }
        }

        public static float unscaledDeltaTime
        {
            get { return deltaTime; }
        }

        public static float unscaledTime
        {
            get { return time; }
        }

        public static int frameCount { get; private set; }

        internal static void Advance(float deltaSeconds)
        {
            frameCount++;
            // deltaTime is taken from the host exactly as given. Unity clamps it to
            // Time.maximumDeltaTime, a third of a second by default, and this stub has no such
            // limit.
            deltaTime = deltaSeconds;
            s_Time += deltaSeconds;
        }

        internal static void Reset()
        {
            frameCount = 0;
            deltaTime = 0f;
            s_Time = 0.0;
        }
    }

    /// <summary>A wait for coroutines: keeps waiting while keepWaiting is true.</summary>
    public abstract class CustomYieldInstruction : System.Collections.IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public virtual void Reset()
        {
        }
    }
}
