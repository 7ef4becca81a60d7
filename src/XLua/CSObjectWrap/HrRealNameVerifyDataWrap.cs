/*
 * Exposes Galvaro.RealNameVerifyData to Lua through the XLua bridge, so Lua scripts can construct
 * it, call seven instance methods, and read and write five fields. __Register fills the Lua
 * metatables with one static callback per member. Each callback follows the same pattern: it looks
 * up the ObjectTranslator for the Lua state, takes the C# object from stack slot 1, reads any
 * further arguments from slots 2 and up, calls into C#, and pushes any result back. Any C#
 * exception is caught and turned into a Lua error carrying the exception text, so it never crosses
 * the native boundary.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class HrRealNameVerifyDataWrap
    {
        /// <summary>
        /// Called with a Lua state to install this type's bindings; instance members go between
        /// BeginObjectRegister and EndObjectRegister, and class-level members between
        /// BeginClassRegister and EndClassRegister, so each group must be registered inside its own
        /// pair.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Galvaro.RealNameVerifyData);
            // The trailing counts line up with the registrations below: no extra metamethods, 7
            // methods, 5 getters and 5 setters. Keep them in step when adding or removing a
            // RegisterFunc line.
            Utils.BeginObjectRegister(type, L, translator, 0, 7, 5, 5);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Reset", _m_Reset);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetRealNameInfo", _m_SetRealNameInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetRealNameTimeInfo", _m_SetRealNameTimeInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetRealNamePayInfo", _m_SetRealNamePayInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AnalysisLimitedTimeStatus", _m_AnalysisLimitedTimeStatus);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CanBuyProductByPrice", _m_CanBuyProductByPrice);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddMonthPayAccount", _m_AddMonthPayAccount);
            // Every field gets both a getter and a setter below, so all five are read-write from
            // Lua under the same names as in C#.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mAge", _g_get_mAge);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mIsVerified", _g_get_mIsVerified);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mIsFormCanClose", _g_get_mIsFormCanClose);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mTimeInfo", _g_get_mTimeInfo);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mPayInfo", _g_get_mPayInfo);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mAge", _s_set_mAge);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mIsVerified", _s_set_mIsVerified);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mIsFormCanClose", _s_set_mIsFormCanClose);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mTimeInfo", _s_set_mTimeInfo);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mPayInfo", _s_set_mPayInfo);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // CreateInstance becomes the constructor Lua reaches by calling the class table; no
            // static getters or setters are registered.
            Utils.BeginClassRegister(type, L, CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // When Lua calls the class table, the table itself arrives as argument 1, so a
                // stack top of 1 means the constructor was called with no arguments, the only form
                // supported. Passing any argument falls through to the error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    Galvaro.RealNameVerifyData obj = new Galvaro.RealNameVerifyData();
                    translator.Push(L, obj);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                // luaL_error raises a Lua error and does not return normally; its return value is
                // only handed back so the callback's signature is satisfied. The full exception
                // text, stack trace included, becomes the Lua error message.
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Hr.RealNameVerifyData constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Reset(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Methods are called from Lua with colon syntax, so the receiver sits at stack
                // slot 1 and is cast straight to RealNameVerifyData; a wrong receiver type
                // surfaces as an exception reported through the catch.
                Galvaro.RealNameVerifyData gen_to_be_invoked = (Galvaro.RealNameVerifyData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Reset();
                // Returning 0 tells Lua that no values were pushed, so the call yields nothing.
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetRealNameInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.RealNameVerifyData gen_to_be_invoked = (Galvaro.RealNameVerifyData)translator.FastGetCSObj(L, 1);
                // The three arguments are read into nullable types through translator.Get, so a
                // nil or missing Lua argument can reach SetRealNameInfo as null. Slots 2, 3 and 4
                // map in order to age, verified flag and form-can-close flag.
                int? _age;translator.Get(L, 2, out _age);
                bool? _isVerified;translator.Get(L, 3, out _isVerified);
                bool? _isFormCanClose;translator.Get(L, 4, out _isFormCanClose);
                gen_to_be_invoked.SetRealNameInfo( _age, _isVerified, _isFormCanClose );
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetRealNameTimeInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.RealNameVerifyData gen_to_be_invoked = (Galvaro.RealNameVerifyData)translator.FastGetCSObj(L, 1);
                // The two counts are read as int, while the two seconds values at slots 4 and 5
                // use lua_toint64, so they keep a 64-bit range.
                int _hour = LuaAPI.xlua_tointeger(L, 2);
                int _limitedMinutes = LuaAPI.xlua_tointeger(L, 3);
                long _timeLeavingSecondsToday = LuaAPI.lua_toint64(L, 4);
                long _timeLeavingSecondsLimit = LuaAPI.lua_toint64(L, 5);
                gen_to_be_invoked.SetRealNameTimeInfo( _hour, _limitedMinutes, _timeLeavingSecondsToday, _timeLeavingSecondsLimit );
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetRealNamePayInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.RealNameVerifyData gen_to_be_invoked = (Galvaro.RealNameVerifyData)translator.FastGetCSObj(L, 1);
                // All three pay limits arrive as int. A fractional Lua number passed here is
                // converted by xlua_tointeger, not kept as a float as in CanBuyProductByPrice.
                int _pricePerDayLimit = LuaAPI.xlua_tointeger(L, 2);
                int _pricePerMonthLimit = LuaAPI.xlua_tointeger(L, 3);
                int _remainDays = LuaAPI.xlua_tointeger(L, 4);
                gen_to_be_invoked.SetRealNamePayInfo( _pricePerDayLimit, _pricePerMonthLimit, _remainDays );
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_AnalysisLimitedTimeStatus(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.RealNameVerifyData gen_to_be_invoked = (Galvaro.RealNameVerifyData)translator.FastGetCSObj(L, 1);
                // Takes no arguments beyond the receiver. The bool result is pushed and counted as
                // the one return value.
                bool gen_ret = gen_to_be_invoked.AnalysisLimitedTimeStatus(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_CanBuyProductByPrice(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.RealNameVerifyData gen_to_be_invoked = (Galvaro.RealNameVerifyData)translator.FastGetCSObj(L, 1);
                // Lua numbers are doubles and are narrowed to float here, so a price like 6 passes
                // exactly while 0.1 arrives as the nearest float, about 0.100000001.
                float _price = (float)LuaAPI.lua_tonumber(L, 2);
                bool gen_ret = gen_to_be_invoked.CanBuyProductByPrice( _price );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_AddMonthPayAccount(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.RealNameVerifyData gen_to_be_invoked = (Galvaro.RealNameVerifyData)translator.FastGetCSObj(L, 1);
                // Same double-to-float narrowing as in CanBuyProductByPrice; the method returns
                // nothing, so no value is pushed.
                float _price = (float)LuaAPI.lua_tonumber(L, 2);
                gen_to_be_invoked.AddMonthPayAccount( _price );
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_mAge(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.RealNameVerifyData gen_to_be_invoked = (Galvaro.RealNameVerifyData)translator.FastGetCSObj(L, 1);
                // Getters push one value inside the try and return 1 after it. On an exception the
                // catch returns through luaL_error instead.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.mAge);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_mIsVerified(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.RealNameVerifyData gen_to_be_invoked = (Galvaro.RealNameVerifyData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mIsVerified);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_mIsFormCanClose(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.RealNameVerifyData gen_to_be_invoked = (Galvaro.RealNameVerifyData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mIsFormCanClose);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_mTimeInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.RealNameVerifyData gen_to_be_invoked = (Galvaro.RealNameVerifyData)translator.FastGetCSObj(L, 1);
                // mTimeInfo and mPayInfo go through translator.Push rather than a primitive push,
                // so Lua receives them as wrapped C# values.
                translator.Push(L, gen_to_be_invoked.mTimeInfo);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_mPayInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.RealNameVerifyData gen_to_be_invoked = (Galvaro.RealNameVerifyData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.mPayInfo);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_mAge(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.RealNameVerifyData gen_to_be_invoked = (Galvaro.RealNameVerifyData)translator.FastGetCSObj(L, 1);
                // Setters are invoked with the receiver at slot 1 and the assigned value at slot
                // 2; returning 0 pushes nothing back.
                gen_to_be_invoked.mAge = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_mIsVerified(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.RealNameVerifyData gen_to_be_invoked = (Galvaro.RealNameVerifyData)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truthiness: only nil and false give false, so
                // assigning 0 or an empty string from Lua stores true.
                gen_to_be_invoked.mIsVerified = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_mIsFormCanClose(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.RealNameVerifyData gen_to_be_invoked = (Galvaro.RealNameVerifyData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mIsFormCanClose = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_mTimeInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.RealNameVerifyData gen_to_be_invoked = (Galvaro.RealNameVerifyData)translator.FastGetCSObj(L, 1);
                // GetObject converts slot 2 to RealNameTimeInfo before the cast. A value the
                // translator cannot convert reaches the cast or the assignment as an exception and
                // is reported as a Lua error.
                gen_to_be_invoked.mTimeInfo = (Galvaro.RealNameTimeInfo)translator.GetObject(L, 2, typeof(Galvaro.RealNameTimeInfo));
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_mPayInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.RealNameVerifyData gen_to_be_invoked = (Galvaro.RealNameVerifyData)translator.FastGetCSObj(L, 1);
                // Same conversion path as mTimeInfo, targeting RealNamePayInfo.
                gen_to_be_invoked.mPayInfo = (Galvaro.RealNamePayInfo)translator.GetObject(L, 2, typeof(Galvaro.RealNamePayInfo));
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }
    }
}
