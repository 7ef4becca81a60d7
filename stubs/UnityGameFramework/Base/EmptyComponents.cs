// Stand-in for the Game Framework's Unity layer: components that src only registers and fetches; none of
// their members is called.

namespace UnityGameFramework.Runtime
{
    public sealed class DataNodeComponent : GameFrameworkComponent
    {
    }

    public sealed class DebuggerComponent : GameFrameworkComponent
    {
    }

    public sealed class ObjectPoolComponent : GameFrameworkComponent
    {
    }
}
