namespace Galvaro
{
    public static class CommonConstant
    {
        /// <summary>
        /// Scroll direction of a ScrollBackgroundData: 1 down, 2 up, 3 left, 4 right.
        /// </summary>
        public enum ScrollImgDirection
        {
            Down = 1,
            Up = 2,
            Left = 3,
            Right = 4
        }
    }
}
