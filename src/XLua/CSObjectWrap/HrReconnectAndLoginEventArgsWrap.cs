/*
 * Binds Galvaro.ReconnectAndLoginEventArgs into Lua through XLua. Instances can be made by calling
 * the class table with no arguments or through the static Create(currentState, param). The object
 * exposes Clear, a read-only Id, and read-write CurrentState and Param. The class table also
 * carries an EventId value. Every callback turns C# exceptions into Lua errors rather than letting
 * them escape into native code.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class HrReconnectAndLoginEventArgsWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Galvaro.ReconnectAndLoginEventArgs);
            // Counts match the registrations: one method, three getters, two setters. Id has a
            // getter but no setter, so Lua can read it but not assign it.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 3, 2);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Clear", _m_Clear);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Id", _g_get_Id);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrentState", _g_get_CurrentState);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Param", _g_get_Param);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CurrentState", _s_set_CurrentState);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Param", _s_set_Param);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // The class table holds the constructor plus the static Create function and the
            // EventId value registered below.
            Utils.BeginClassRegister(type, L, CreateInstance, 3, 0, 0);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Create", _m_Create_xlua_st_);
            // RegisterObject is given the value of EventId once, at registration, so Lua sees the
            // value it had when __Register ran.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventId", Galvaro.ReconnectAndLoginEventArgs.EventId);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The class table arrives as argument 1 when Lua calls it, so only the no-argument
                // form constructs an object. Anything else falls through to the error message.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    Galvaro.ReconnectAndLoginEventArgs obj = new Galvaro.ReconnectAndLoginEventArgs();
                    translator.Push(L, obj);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Hr.ReconnectAndLoginEventArgs constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Create_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Create is static and called with dot syntax, so there is no receiver. Its two
                // integer arguments sit at slots 1 and 2, not 2 and 3 as in the instance methods.
                int _currentState = LuaAPI.xlua_tointeger(L, 1);
                int _param = LuaAPI.xlua_tointeger(L, 2);
                Galvaro.ReconnectAndLoginEventArgs gen_to_be_invoked = Galvaro.ReconnectAndLoginEventArgs.Create( _currentState, _param);
                // The object returned by Create is pushed as the single result.
                translator.Push(L, gen_to_be_invoked);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Clear(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The receiver comes from slot 1 because instance methods are called with colon
                // syntax; Clear returns nothing, so 0 values are reported.
                Galvaro.ReconnectAndLoginEventArgs gen_to_be_invoked = (Galvaro.ReconnectAndLoginEventArgs)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Clear(  );
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Id(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ReconnectAndLoginEventArgs gen_to_be_invoked = (Galvaro.ReconnectAndLoginEventArgs)translator.FastGetCSObj(L, 1);
                // Id, CurrentState and Param are all pushed as Lua integers.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Id);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_CurrentState(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ReconnectAndLoginEventArgs gen_to_be_invoked = (Galvaro.ReconnectAndLoginEventArgs)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.CurrentState);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Param(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ReconnectAndLoginEventArgs gen_to_be_invoked = (Galvaro.ReconnectAndLoginEventArgs)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Param);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_CurrentState(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ReconnectAndLoginEventArgs gen_to_be_invoked = (Galvaro.ReconnectAndLoginEventArgs)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.CurrentState = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_Param(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ReconnectAndLoginEventArgs gen_to_be_invoked = (Galvaro.ReconnectAndLoginEventArgs)translator.FastGetCSObj(L, 1);
                // The assigned value is at slot 2 and is read with xlua_tointeger, so a fractional
                // Lua number is converted to int before it is stored.
                gen_to_be_invoked.Param = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }
    }
}
