namespace Galvaro
{
    public static class EntityExtra
    {
        /// <summary>
        /// Extra ids handed to the battle background; RowGridBg is the row grid background, which
        /// scrolls down (CommonConstant.ScrollImgDirection.Down).
        /// </summary>
        public enum EEntityExtraId
        {
            RowGridBg = (int)CommonConstant.ScrollImgDirection.Down
        }
    }
}
