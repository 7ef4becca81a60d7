// Stand-in for the xLua runtime's Lua environment: a managed "Lua state" with no Lua VM.
// The IntPtr L the wraps receive maps (through ObjectTranslatorPool) to one LuaEnv, which holds
// the value stack that LuaDLL.Lua reads and writes.
namespace XLua
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using System.Threading;

    public class LuaEnv : IDisposable
    {
        private static int s_LastState;

        /// <summary>
        /// The handle handed to the wraps, e.g. HrPlayerDataModelWrap.__Register(luaEnv.L).
        /// </summary>
        public readonly IntPtr L;

        internal List<object> stack = new List<object>();

        public LuaEnv()
        {
            L = new IntPtr(Interlocked.Increment(ref s_LastState));
            ObjectTranslatorPool.Instance.Add(L, new ObjectTranslator(this));
        }

        public void Dispose()
        {
            ObjectTranslatorPool.Instance.Remove(L);
        }

        internal static LuaEnv Of(IntPtr L)
        {
            return ObjectTranslatorPool.Instance.Find(L).luaEnv;
        }

        /// <summary>
        /// Pushes a value the way Lua holds it: integers as long, other numbers as double,
        /// bool, string, byte[] (a raw Lua string), nil as null; anything else is a C# object.
        /// </summary>
        internal void Push(object value)
        {
            if (value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint || value is long || value is char)
            {
                value = Convert.ToInt64(value, CultureInfo.InvariantCulture);
            }
            else if (value is ulong)
            {
                value = unchecked((long)(ulong)value);
            }
            else if (value is float || value is double || value is decimal)
            {
                value = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }

            stack.Add(value);
        }

        /// <summary>
        /// The value at a Lua stack index (1 is the bottom, -1 the top); null for nil or none.
        /// </summary>
        internal object Get(int index)
        {
            int slot = index > 0 ? index - 1 : stack.Count + index;
            return slot >= 0 && slot < stack.Count ? stack[slot] : null;
        }

        internal void Pop(int count)
        {
            stack.RemoveRange(stack.Count - count, count);
        }

        internal static bool IsLuaValue(object value)
        {
            return value == null || value is long || value is double || value is bool || value is string || value is byte[] || value is Dictionary<string, object>;
        }

        internal static long ToInteger(object value)
        {
            if (value is long)
            {
                return (long)value;
            }

            double number = ToNumber(value);
            return number == Math.Floor(number) ? (long)number : 0;
        }

        internal static double ToNumber(object value)
        {
            if (value is long)
            {
                return (long)value;
            }

            if (value is double)
            {
                return (double)value;
            }

            string text = ToLuaString(value);
            double number;
            return text != null && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0;
        }

        internal static string ToLuaString(object value)
        {
            if (value is string)
            {
                return (string)value;
            }

            if (value is byte[])
            {
                return Encoding.UTF8.GetString((byte[])value);
            }

            if (value is long || value is double)
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }

            return null;
        }
    }

    /// <summary>
    /// A Lua error (luaL_error) unwinding to the managed caller, as it would to a pcall.
    /// </summary>
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }
}
