// Stand-in for xLua's LuaDLL.Lua (the native Lua API): the functions the wraps call, working on
// the managed stack of the LuaEnv behind L.
namespace XLua.LuaDLL
{
    using System;

    public static class Lua
    {
        public static int lua_gettop(IntPtr L)
        {
            return LuaEnv.Of(L).stack.Count;
        }

        public static double lua_tonumber(IntPtr L, int index)
        {
            return LuaEnv.ToNumber(LuaEnv.Of(L).Get(index));
        }

        public static bool lua_toboolean(IntPtr L, int index)
        {
            object value = LuaEnv.Of(L).Get(index);
            return value != null && !false.Equals(value);
        }

        public static long lua_toint64(IntPtr L, int index)
        {
            return LuaEnv.ToInteger(LuaEnv.Of(L).Get(index));
        }

        public static int xlua_tointeger(IntPtr L, int index)
        {
            return unchecked((int)LuaEnv.ToInteger(LuaEnv.Of(L).Get(index)));
        }

        public static uint xlua_touint(IntPtr L, int index)
        {
            return unchecked((uint)LuaEnv.ToInteger(LuaEnv.Of(L).Get(index)));
        }

        public static string lua_tostring(IntPtr L, int index)
        {
            return LuaEnv.ToLuaString(LuaEnv.Of(L).Get(index));
        }

        public static void lua_pushnumber(IntPtr L, double number)
        {
            LuaEnv.Of(L).Push(number);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            LuaEnv.Of(L).Push(value);
        }

        public static void lua_pushint64(IntPtr L, long n)
        {
            LuaEnv.Of(L).Push(n);
        }

        public static void lua_pushuint64(IntPtr L, ulong n)
        {
            LuaEnv.Of(L).Push(n);
        }

        public static void xlua_pushinteger(IntPtr L, int value)
        {
            LuaEnv.Of(L).Push(value);
        }

        public static void xlua_pushuint(IntPtr L, uint value)
        {
            LuaEnv.Of(L).Push(value);
        }

        /// <summary>
        /// A null string pushes nil.
        /// </summary>
        public static void lua_pushstring(IntPtr L, string str)
        {
            LuaEnv.Of(L).Push(str);
        }

        public static void lua_pushstring(IntPtr L, byte[] str)
        {
            LuaEnv.Of(L).Push(str);
        }

        /// <summary>
        /// Raises a Lua error: it unwinds to the caller of the function as LuaException and
        /// never returns normally.
        /// </summary>
        public static int luaL_error(IntPtr L, string message)
        {
            throw new LuaException(message);
        }
    }
}
