// Stand-in for the Game Framework: the reference interface of the reference pool.

namespace GameFramework
{
    /// <summary>
    /// An object that the reference pool can reuse. Clear is called when it is released.
    /// </summary>
    public interface IReference
    {
        void Clear();
    }
}
