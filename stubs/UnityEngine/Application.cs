// Stand-in for the Unity engine: Application (an Android phone: the shipped files are the project's Assets/
// folder, as in the editor; the writable folders are under ./AppData), Debug
// (the console), Screen (the 720x1440 design size), QualitySettings, Input (no input at all) and the
// inspector attributes.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        Android = 11,
    }

    public sealed class Application
    {
        /// <summary>The device the game runs on: Android, so the code takes its phone path.</summary>
        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.Android; }
        }

        /// <summary>Set by Quit; the host reads it to end its frame loop (EngineLoop.Reset clears it).</summary>
        public static bool isQuitRequested { get; internal set; }

        public static void Quit()
        {
            isQuitRequested = true;
        }

        /// <summary>The project's Assets folder (EngineLoop.ProjectFolder/Assets), read-only.</summary>
        public static string dataPath
        {
            get { return Path.Combine(EngineLoop.ProjectFolder, "Assets").Replace('\\', '/'); }
        }

        public static string persistentDataPath
        {
            get { return Folder("Persistent"); }
        }

        /// <summary>Assets/StreamingAssets of the project, as in the editor.</summary>
        public static string streamingAssetsPath
        {
            get { return dataPath + "/StreamingAssets"; }
        }

        /// <summary>AppData/&lt;name&gt; under the working directory, created on first use.</summary>
        private static string Folder(string name)
        {
            string path = Path.Combine(Directory.GetCurrentDirectory(), "AppData", name);
            Directory.CreateDirectory(path);
            return path.Replace('\\', '/');
        }
    }

    public sealed class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("[Warning] " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("[Error] " + message);
        }

        public static void LogException(Exception exception)
        {
            Console.WriteLine("[Exception] " + exception);
        }
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        LandscapeRight = 4,
    }

    public sealed class Screen
    {
        public static int width
        {
            get { return 720; }
        }

        public static int height
        {
            get { return 1440; }
        }

        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
    }

    public sealed class QualitySettings
    {
        /// <summary>Nothing is rendered, so there is nothing to change.</summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
        }
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4,
    }

    public struct Touch
    {
        public int fingerId { get; set; }

        public Vector2 position { get; set; }

        public TouchPhase phase { get; set; }
    }

    /// <summary>No mouse, no touch: every query answers "nothing pressed".</summary>
    public sealed class Input
    {
        public static bool multiTouchEnabled { get; set; } = true;

        public static Vector3 mousePosition
        {
            get { return Vector3.zero; }
        }

        public static int touchCount
        {
            get { return 0; }
        }

        public static bool GetMouseButton(int button)
        {
            return false;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return false;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return false;
        }

        public static Touch GetTouch(int index)
        {
            throw new ArgumentException("Index out of bounds.");
        }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public class TooltipAttribute : Attribute
    {
        public readonly string tooltip;

        public TooltipAttribute(string tooltip)
        {
            this.tooltip = tooltip;
        }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public sealed class RangeAttribute : Attribute
    {
        public readonly float min;
        public readonly float max;

        public RangeAttribute(float min, float max)
        {
            this.min = min;
            this.max = max;
        }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }

    /// <summary>AddComponent refuses a second component of a type that carries this attribute.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class DisallowMultipleComponent : Attribute
    {
    }

    /// <summary>AddComponent adds the required component first, as Unity does.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type m_Type0;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }
}
