/// <summary>
/// Base of the plain (non-MonoBehaviour) singletons such as NetworkChannelHelper, PlatformManager,
/// UIMaskController and NoviceGuideManager. The instance is created on the first read of Instance
/// and the same object is returned from then on.
/// </summary>
public abstract class Singleton<T> : System.IDisposable where T : Singleton<T>, new()
{
    private static T s_Instance = null;

    public static T Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new T();
            }

            return s_Instance;
        }
    }

    public virtual void Dispose()
    {
    }

    protected virtual void ReleaseImp()
    {
    }
}
