// Stand-in for the Game Framework: the exception it throws on misuse.
using System;

namespace GameFramework
{
    public class GameFrameworkException : Exception
    {
        public GameFrameworkException(string message)
            : base(message)
        {
        }
    }
}
