using UnityEngine;

/// <summary>
/// Base of the MonoBehaviour singletons such as GameHierarchyCache. An instance placed in the scene
/// registers itself in Awake; if none exists, reading Instance creates a GameObject named after the
/// type that carries the component. Init runs once, for the instance that registers.
/// </summary>
public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    private static T s_Instance = null;

    public static T Instance
    {
        get
        {
            if (s_Instance == null)
            {
                T instance = new GameObject(typeof(T).Name).AddComponent<T>();
                instance.Register();
            }

            return s_Instance;
        }
    }

    protected virtual void Awake()
    {
        Register();
    }

    protected virtual void OnDestroy()
    {
        if (s_Instance == this)
        {
            s_Instance = null;
        }
    }

    protected virtual void Init()
    {
    }

    private void Register()
    {
        if (s_Instance != null)
        {
            return;
        }

        s_Instance = (T)this;
        DontDestroyOnLoad(gameObject);
        Init();
    }
}
