/*
 * Declares an empty class with no fields or methods.
 */
namespace Galvaro
{
    public class DebugDataDefine
    {
    }
}
