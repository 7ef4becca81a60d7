// Stand-in for the Game Framework: the base class of every game event.

namespace GameFramework.Event
{
    public abstract class GameEventArgs : BaseEventArgs
    {
    }
}
