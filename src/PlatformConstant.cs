namespace Galvaro
{
    public static class PlatformConstant
    {
        /// <summary>
        /// Permission types exchanged with the platform SDK; the values are those of
        /// Constant.Permission.
        /// </summary>
        public enum Permission
        {
            PERMISSION_WRITE_EXTERNAL_STORAGE = Constant.Permission.REQUEST_PERMISSION_WRITE_EXTERNAL_STORAGE
        }
    }
}
