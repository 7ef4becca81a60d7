// Stand-in for the Game Framework: the utility functions src calls (seeded random numbers, text formatting).

namespace GameFramework
{
    public static class Utility
    {
        public static class Random
        {
            private static System.Random s_Random = new System.Random();

            public static void SetSeed(int seed)
            {
                s_Random = new System.Random(seed);
            }

            /// <summary>
            /// A number in [0, maxValue).
            /// </summary>
            public static int GetRandom(int maxValue)
            {
                return s_Random.Next(maxValue);
            }

            /// <summary>
            /// A number in [minValue, maxValue).
            /// </summary>
            public static int GetRandom(int minValue, int maxValue)
            {
                return s_Random.Next(minValue, maxValue);
            }
        }

        /// <summary>
        /// This stub always formats with string.Format, while the Game Framework's Utility.Text
        /// first uses a text helper when one has been set.
        /// </summary>
        public static class Text
        {
            public static string Format(string format, object arg0)
            {
                if (format == null)
                {
                    throw new GameFrameworkException("Format is invalid.");
                }

                return string.Format(format, arg0);
            }

            public static string Format(string format, object arg0, object arg1)
            {
                if (format == null)
                {
                    throw new GameFrameworkException("Format is invalid.");
                }

                return string.Format(format, arg0, arg1);
            }
        }
    }
}
