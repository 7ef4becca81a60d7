// Stand-in for the Game Framework: how a text-like asset (dictionary, config) is read.

namespace GameFramework
{
    public enum LoadType
    {
        Text = 0,
    }
}
