// Stand-in for the Game Framework: the base classes of event arguments and network packets.
using System;

namespace GameFramework
{
    /// <summary>
    /// Event arguments are pooled references: they are cleared when released to the reference pool.
    /// </summary>
    public abstract class GameFrameworkEventArgs : EventArgs, IReference
    {
        public abstract void Clear();
    }

    /// <summary>
    /// Event arguments with an id, by which handlers are found.
    /// </summary>
    public abstract class BaseEventArgs : GameFrameworkEventArgs
    {
        public abstract int Id
        {
            get;
        }
    }
}
