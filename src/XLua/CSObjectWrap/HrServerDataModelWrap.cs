#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;
using System.Collections.Generic;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class HrServerDataModelWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Galvaro.ServerDataModel);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 20, 20);
			
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "GameType", _g_get_GameType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GameCode", _g_get_GameCode);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ConnectType", _g_get_ConnectType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ProxyUrlInfo", _g_get_ProxyUrlInfo);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ParsedUrlIPInfo", _g_get_ParsedUrlIPInfo);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AlreadyUsedIP", _g_get_AlreadyUsedIP);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DefaultProxyIPInfo", _g_get_DefaultProxyIPInfo);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "BackupsIP", _g_get_BackupsIP);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "BackupsPort", _g_get_BackupsPort);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ServerVersion", _g_get_ServerVersion);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ADWall", _g_get_ADWall);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "BindPhoneNumber", _g_get_BindPhoneNumber);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "RealNameData", _g_get_RealNameData);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrentUsedIPInfo", _g_get_CurrentUsedIPInfo);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DebugServerIP1", _g_get_DebugServerIP1);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DebugServerPort1", _g_get_DebugServerPort1);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DebugServerVersion1", _g_get_DebugServerVersion1);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DebugServerIP2", _g_get_DebugServerIP2);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DebugServerPort2", _g_get_DebugServerPort2);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DebugServerVersion2", _g_get_DebugServerVersion2);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "GameType", _s_set_GameType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "GameCode", _s_set_GameCode);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ConnectType", _s_set_ConnectType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ProxyUrlInfo", _s_set_ProxyUrlInfo);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ParsedUrlIPInfo", _s_set_ParsedUrlIPInfo);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AlreadyUsedIP", _s_set_AlreadyUsedIP);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DefaultProxyIPInfo", _s_set_DefaultProxyIPInfo);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "BackupsIP", _s_set_BackupsIP);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "BackupsPort", _s_set_BackupsPort);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ServerVersion", _s_set_ServerVersion);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ADWall", _s_set_ADWall);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "BindPhoneNumber", _s_set_BindPhoneNumber);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "RealNameData", _s_set_RealNameData);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CurrentUsedIPInfo", _s_set_CurrentUsedIPInfo);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DebugServerIP1", _s_set_DebugServerIP1);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DebugServerPort1", _s_set_DebugServerPort1);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DebugServerVersion1", _s_set_DebugServerVersion1);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DebugServerIP2", _s_set_DebugServerIP2);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DebugServerPort2", _s_set_DebugServerPort2);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DebugServerVersion2", _s_set_DebugServerVersion2);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					Galvaro.ServerDataModel gen_ret = new Galvaro.ServerDataModel();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to Hr.ServerDataModel constructor!");
            
        }
        
		
        
		
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_GameType(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.GameType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_GameCode(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.GameCode);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_ConnectType(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ConnectType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_ProxyUrlInfo(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.ProxyUrlInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_ParsedUrlIPInfo(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.ParsedUrlIPInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_AlreadyUsedIP(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.AlreadyUsedIP);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_DefaultProxyIPInfo(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.DefaultProxyIPInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_BackupsIP(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.BackupsIP);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_BackupsPort(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.BackupsPort);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_ServerVersion(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushuint(L, gen_to_be_invoked.ServerVersion);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_ADWall(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ADWall);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_BindPhoneNumber(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.BindPhoneNumber);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_RealNameData(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.RealNameData);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_CurrentUsedIPInfo(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.CurrentUsedIPInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_DebugServerIP1(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.DebugServerIP1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_DebugServerPort1(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.DebugServerPort1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_DebugServerVersion1(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.DebugServerVersion1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_DebugServerIP2(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.DebugServerIP2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_DebugServerPort2(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.DebugServerPort2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_DebugServerVersion2(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.DebugServerVersion2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_GameType(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.GameType = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_GameCode(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.GameCode = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_ConnectType(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ConnectType = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_ProxyUrlInfo(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ProxyUrlInfo = (System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, int>>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, int>>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_ParsedUrlIPInfo(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ParsedUrlIPInfo = (System.Collections.Generic.List<System.Tuple<string, System.Net.IPAddress, int>>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<System.Tuple<string, System.Net.IPAddress, int>>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_AlreadyUsedIP(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AlreadyUsedIP = (System.Collections.Generic.List<System.Tuple<string, System.Net.IPAddress, int>>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<System.Tuple<string, System.Net.IPAddress, int>>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_DefaultProxyIPInfo(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                System.Collections.Generic.KeyValuePair<string, int> gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.DefaultProxyIPInfo = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_BackupsIP(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.BackupsIP = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_BackupsPort(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.BackupsPort = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_ServerVersion(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ServerVersion = LuaAPI.xlua_touint(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_ADWall(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ADWall = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_BindPhoneNumber(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.BindPhoneNumber = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_RealNameData(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.RealNameData = (Galvaro.RealNameVerifyData)translator.GetObject(L, 2, typeof(Galvaro.RealNameVerifyData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_CurrentUsedIPInfo(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.CurrentUsedIPInfo = (System.Tuple<string, System.Net.IPAddress, int>)translator.GetObject(L, 2, typeof(System.Tuple<string, System.Net.IPAddress, int>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_DebugServerIP1(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.DebugServerIP1 = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_DebugServerPort1(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.DebugServerPort1 = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_DebugServerVersion1(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.DebugServerVersion1 = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_DebugServerIP2(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.DebugServerIP2 = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_DebugServerPort2(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.DebugServerPort2 = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_DebugServerVersion2(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.ServerDataModel gen_to_be_invoked = (Galvaro.ServerDataModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.DebugServerVersion2 = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
