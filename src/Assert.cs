using UnityGameFramework.Runtime;

namespace Galvaro
{
    public static class Assert
    {
        /// <summary>
        /// Logs an error with the caller's stack when the condition does not hold; execution goes on.
        /// </summary>
        public static void AssertTrue(bool bCondition)
        {
            if (!bCondition)
            {
                Log.Error("Assert failed! {0}", System.Environment.StackTrace);
            }
        }
    }
}
