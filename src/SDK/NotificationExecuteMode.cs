/*
 * Three notification modes whose implicit values 0, 1 and 2 follow declaration order.
 */
namespace Galvaro.SDK
{
    public enum NotificationExecuteMode
    {
        Inexact,
        Exact,
        ExactAndAllowWhileIdle
    }
}
