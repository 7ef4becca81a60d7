namespace Galvaro
{
    public static class GameConstant
    {
        /// <summary>
        /// Tollgate status sent by the server in FishingTollgateStatusRes.tollgateStatus. Any value
        /// other than the change notice starts the new stage.
        /// </summary>
        public enum TollgateStatus
        {
            SERVER_NOTICE_CHANGE_TOLLGATE = 1
        }
    }
}
