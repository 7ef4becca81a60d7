// Stand-in for xLua's Utils register calls. As in xLua, BeginObjectRegister and
// BeginClassRegister leave four tables on the Lua stack, RegisterFunc/RegisterObject fill the
// table at a relative stack index, and the End calls pop them; with no Lua VM to read them,
// the tables end there. Functions are Func<IntPtr, int>, the shape of
// XLua.LuaDLL.lua_CSFunction (declared in the game assembly), so the wraps' method groups bind.
namespace XLua
{
    using System;
    using System.Collections.Generic;

    public static class Utils
    {
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;
        public const int CLS_IDX = -4;

        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count, int getter_count, int setter_count, int type_id = -1)
        {
            PushTables(L);
        }

        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, Func<IntPtr, int> csIndexer, Func<IntPtr, int> csNewIndexer, Type base_type, Func<IntPtr, int> arrayIndexer, Func<IntPtr, int> arrayNewIndexer)
        {
            LuaEnv.Of(L).Pop(4);
        }

        public static void BeginClassRegister(Type type, IntPtr L, Func<IntPtr, int> creator, int class_field_count, int static_getter_count, int static_setter_count)
        {
            PushTables(L);
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            LuaEnv.Of(L).Pop(4);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, Func<IntPtr, int> func)
        {
            Table(LuaEnv.Of(L), idx)[name] = func;
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            LuaEnv luaEnv = LuaEnv.Of(L);
            Dictionary<string, object> table = Table(luaEnv, idx);
            translator.Push(L, obj);
            table[name] = luaEnv.Get(-1);
            luaEnv.Pop(1);
        }

        private static void PushTables(IntPtr L)
        {
            LuaEnv luaEnv = LuaEnv.Of(L);
            for (int i = 0; i < 4; i++)
            {
                luaEnv.Push(new Dictionary<string, object>());
            }
        }

        private static Dictionary<string, object> Table(LuaEnv luaEnv, int idx)
        {
            return (Dictionary<string, object>)luaEnv.Get(idx);
        }
    }
}
