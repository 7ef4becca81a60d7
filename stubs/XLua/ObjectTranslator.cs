// Stand-in for xLua's ObjectTranslator: moves C# objects and values between C# and the managed
// Lua stack of the LuaEnv it belongs to (no Lua VM, so objects are kept by reference).
namespace XLua
{
    using System;

    public class ObjectTranslator
    {
        internal readonly LuaEnv luaEnv;

        internal ObjectTranslator(LuaEnv luaEnv)
        {
            this.luaEnv = luaEnv;
        }

        /// <summary>
        /// The C# object at index; null for nil and for plain Lua values.
        /// </summary>
        public object FastGetCSObj(IntPtr L, int index)
        {
            object value = LuaEnv.Of(L).Get(index);
            return LuaEnv.IsLuaValue(value) ? null : value;
        }

        /// <summary>
        /// The value at index as type: the object itself when it is one, a Lua number or string
        /// converted to a primitive, enum or string type; null for nil or what does not convert.
        /// </summary>
        public object GetObject(IntPtr L, int index, Type type)
        {
            object value = LuaEnv.Of(L).Get(index);
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }

            if (type == typeof(string))
            {
                return LuaEnv.ToLuaString(value);
            }

            if (value is long || value is double)
            {
                if (type.IsEnum)
                {
                    return Enum.ToObject(type, LuaEnv.ToInteger(value));
                }

                if (type.IsPrimitive && type != typeof(IntPtr) && type != typeof(UIntPtr))
                {
                    return Convert.ChangeType(value, type);
                }
            }

            return null;
        }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            object value = GetObject(L, index, typeof(T));
            v = value == null ? default(T) : (T)value;
        }

        public void Push(IntPtr L, object o)
        {
            LuaEnv.Of(L).Push(o);
        }
    }
}
