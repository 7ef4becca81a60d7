// Stand-in for the Game Framework: its callback delegate.

namespace GameFramework
{
    public delegate void GameFrameworkAction<in T1, in T2>(T1 arg1, T2 arg2);
}
