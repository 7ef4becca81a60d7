// Stand-in for the Game Framework: the base class of event arguments and network packets.
using System;

namespace GameFramework
{
    /// <summary>
    /// Event arguments with an id, by which handlers are found. They are pooled references: they are
    /// cleared when released to the reference pool.
    /// </summary>
    public abstract class BaseEventArgs : EventArgs, IReference
    {
        public abstract int Id
        {
            get;
        }

        public abstract void Clear();
    }
}
