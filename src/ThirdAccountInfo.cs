/*
 * Holds an account's open id, access token and app id as strings, each empty by default and set
 * back to empty by Reset.
 */
namespace Galvaro
{
    public class ThirdAccountInfo
    {
        public string OpenID { get; set; } = string.Empty;

        public string AccessToken { get; set; } = string.Empty;

        public string AppId { get; set; } = string.Empty;

        public void Reset()
        {
            OpenID = string.Empty;
            AccessToken = string.Empty;
            AppId = string.Empty;
        }
    }
}
