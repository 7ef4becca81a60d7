/*
 * Plain holder for two string properties and one integer property, with no validation or
 * behaviour.
 */
namespace Galvaro
{
    public class BuildInfo
    {
        public string GameVersion
        {
            set; get;
        }

        public int InternalGameVersion
        {
            set; get;
        }

        public string CheckVersionUrl
        {
            set;get;
        }
    }
}
