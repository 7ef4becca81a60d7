// Stand-in for the Game Framework: the languages src names (settings store them by name).

namespace GameFramework.Localization
{
    public enum Language
    {
        Unspecified = 0,
        ChineseSimplified,
        ChineseTraditional,
        English,
        Korean,
    }
}
