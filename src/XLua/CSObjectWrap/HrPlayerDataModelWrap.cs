/*
 * Binds PlayerDataModel to Lua through xLua. __Register builds a method table, a getter table and
 * a setter table for the type, plus a constructor; each static callback here is what Lua runs when
 * a script calls a method or reads or writes a property. Every callback takes the model from stack
 * slot 1 and its arguments from slot 2 onward, calls the C# member, pushes any result and returns
 * the number of values pushed. Exceptions from the model are caught and raised as Lua errors
 * through ReportError, so scripts see them as ordinary errors.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class HrPlayerDataModelWrap
    {
        /// <summary>
        /// Relative stack positions of the method, getter and setter tables that
        /// BeginObjectRegister leaves on the Lua stack. Each RegisterFunc call adds one callback to
        /// the table at one of these positions.
        /// </summary>
        private const int MethodIndex = -3;
        private const int GetterIndex = -2;
        private const int SetterIndex = -1;

        public static void __Register(IntPtr L)
        {
            // Translator bound to this Lua state; it converts between Lua values and C# objects.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(Galvaro.PlayerDataModel);
            // The 14, 25 and 11 equal the number of RegisterFunc calls in the method, getter and
            // setter groups below. Adding or removing a member means changing both the count and
            // the group.
            Utils.BeginObjectRegister(type, L, translator, 0, 14, 25, 11, -1);

            // Lua names match the C# member names, so scripts call these with colon syntax, such
            // as model:AddItemCount(id, n), which passes the model as slot 1.
            Utils.RegisterFunc(L, MethodIndex, "SetPlayerServerBasicDataInfo", _m_SetPlayerServerBasicDataInfo);
            Utils.RegisterFunc(L, MethodIndex, "SetPlayerServerItemInfo", _m_SetPlayerServerItemInfo);
            Utils.RegisterFunc(L, MethodIndex, "AddItemCount", _m_AddItemCount);
            Utils.RegisterFunc(L, MethodIndex, "SetItemCount", _m_SetItemCount);
            Utils.RegisterFunc(L, MethodIndex, "GetItemCount", _m_GetItemCount);
            Utils.RegisterFunc(L, MethodIndex, "GetPlayerAircraftInfo", _m_GetPlayerAircraftInfo);
            Utils.RegisterFunc(L, MethodIndex, "SetPlayerAircraftInfo", _m_SetPlayerAircraftInfo);
            Utils.RegisterFunc(L, MethodIndex, "SetPlayerServerAircraftDataInfo", _m_SetPlayerServerAircraftDataInfo);
            Utils.RegisterFunc(L, MethodIndex, "UpgradePlayerAircraftAttribute", _m_UpgradePlayerAircraftAttribute);
            Utils.RegisterFunc(L, MethodIndex, "ClearSpecialGameinfo", _m_ClearSpecialGameinfo);
            Utils.RegisterFunc(L, MethodIndex, "InitGameSpecialGameInfo", _m_InitGameSpecialGameInfo);
            Utils.RegisterFunc(L, MethodIndex, "AddSpecialGameInfo", _m_AddSpecialGameInfo);
            Utils.RegisterFunc(L, MethodIndex, "GetGameSpecialData", _m_GetGameSpecialData);
            Utils.RegisterFunc(L, MethodIndex, "SetGameSpecialData", _m_SetGameSpecialData);

            // Every property gets a getter. The read-only ones, UserID, BetValue, AircraftID and
            // the aircraft stats, have no entry in the setter group.
            Utils.RegisterFunc(L, GetterIndex, "UserID", _g_get_UserID);
            Utils.RegisterFunc(L, GetterIndex, "NickName", _g_get_NickName);
            Utils.RegisterFunc(L, GetterIndex, "AvatarIndex", _g_get_AvatarIndex);
            Utils.RegisterFunc(L, GetterIndex, "Money", _g_get_Money);
            Utils.RegisterFunc(L, GetterIndex, "SecondMoney", _g_get_SecondMoney);
            Utils.RegisterFunc(L, GetterIndex, "VIPLevel", _g_get_VIPLevel);
            Utils.RegisterFunc(L, GetterIndex, "VIPLeftEffectiveDays", _g_get_VIPLeftEffectiveDays);
            Utils.RegisterFunc(L, GetterIndex, "VIPExp", _g_get_VIPExp);
            Utils.RegisterFunc(L, GetterIndex, "Redpacket", _g_get_Redpacket);
            Utils.RegisterFunc(L, GetterIndex, "NewGuideProgress", _g_get_NewGuideProgress);
            Utils.RegisterFunc(L, GetterIndex, "GunIndex", _g_get_GunIndex);
            Utils.RegisterFunc(L, GetterIndex, "MaxGunIndex", _g_get_MaxGunIndex);
            Utils.RegisterFunc(L, GetterIndex, "BetValue", _g_get_BetValue);
            Utils.RegisterFunc(L, GetterIndex, "AircraftID", _g_get_AircraftID);
            Utils.RegisterFunc(L, GetterIndex, "MoveSpeed", _g_get_MoveSpeed);
            Utils.RegisterFunc(L, GetterIndex, "AttackLevel", _g_get_AttackLevel);
            Utils.RegisterFunc(L, GetterIndex, "Attack", _g_get_Attack);
            Utils.RegisterFunc(L, GetterIndex, "HPLevel", _g_get_HPLevel);
            Utils.RegisterFunc(L, GetterIndex, "HP", _g_get_HP);
            Utils.RegisterFunc(L, GetterIndex, "FireSpeedLevel", _g_get_FireSpeedLevel);
            Utils.RegisterFunc(L, GetterIndex, "FireSpeed", _g_get_FireSpeed);
            Utils.RegisterFunc(L, GetterIndex, "MoneyFireSpeed", _g_get_MoneyFireSpeed);
            Utils.RegisterFunc(L, GetterIndex, "BulletSpeed", _g_get_BulletSpeed);
            Utils.RegisterFunc(L, GetterIndex, "InvincibleTime", _g_get_InvincibleTime);
            Utils.RegisterFunc(L, GetterIndex, "AircraftAssetPath", _g_get_AircraftAssetPath);

            // Only the 11 writable properties are registered as setters; the other properties have
            // no setter here.
            Utils.RegisterFunc(L, SetterIndex, "NickName", _s_set_NickName);
            Utils.RegisterFunc(L, SetterIndex, "AvatarIndex", _s_set_AvatarIndex);
            Utils.RegisterFunc(L, SetterIndex, "Money", _s_set_Money);
            Utils.RegisterFunc(L, SetterIndex, "SecondMoney", _s_set_SecondMoney);
            Utils.RegisterFunc(L, SetterIndex, "VIPLevel", _s_set_VIPLevel);
            Utils.RegisterFunc(L, SetterIndex, "VIPLeftEffectiveDays", _s_set_VIPLeftEffectiveDays);
            Utils.RegisterFunc(L, SetterIndex, "VIPExp", _s_set_VIPExp);
            Utils.RegisterFunc(L, SetterIndex, "Redpacket", _s_set_Redpacket);
            Utils.RegisterFunc(L, SetterIndex, "NewGuideProgress", _s_set_NewGuideProgress);
            Utils.RegisterFunc(L, SetterIndex, "GunIndex", _s_set_GunIndex);
            Utils.RegisterFunc(L, SetterIndex, "MaxGunIndex", _s_set_MaxGunIndex);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // Makes __CreateInstance the constructor that Lua calls through the class table.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Shared helper for callbacks that need only the model. It finds the translator and reads
        /// the object in slot 1, the same two steps that some callbacks write out inline.
        /// </summary>
        private static Galvaro.PlayerDataModel GetModel(IntPtr L)
        {
            return (Galvaro.PlayerDataModel)ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
        }

        /// <summary>
        /// Raises a Lua error whose message is "c# exception:" followed by the exception's ToString
        /// text, which includes type, message and stack trace.
        /// </summary>
        private static int ReportError(IntPtr L, Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }

        /// <summary>
        /// Exactly one value on the stack means a call with no constructor arguments, which creates
        /// and pushes a new model. Any other count falls through to the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    Galvaro.PlayerDataModel model = new Galvaro.PlayerDataModel();
                    translator.Push(L, model);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Galvaro.PlayerDataModel constructor!");
        }

        /// <summary>
        /// The translator converts slot 2 to PlayerServerBasicData and hands it to the model whole.
        /// The callback returns 0 because the method gives Lua no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetPlayerServerBasicDataInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.PlayerDataModel model = (Galvaro.PlayerDataModel)translator.FastGetCSObj(L, 1);
                Galvaro.PlayerServerBasicData basicData = (Galvaro.PlayerServerBasicData)translator.GetObject(L, 2, typeof(Galvaro.PlayerServerBasicData));
                model.SetPlayerServerBasicDataInfo(basicData);
                return 0;
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
        }

        /// <summary>
        /// Slot 2 must convert to a Dictionary&lt;int, long&gt; holding every goods ID; otherwise
        /// the model throws partway and Lua receives the error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetPlayerServerItemInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.PlayerDataModel model = (Galvaro.PlayerDataModel)translator.FastGetCSObj(L, 1);
                Dictionary<int, long> itemInfo = (Dictionary<int, long>)translator.GetObject(L, 2, typeof(Dictionary<int, long>));
                model.SetPlayerServerItemInfo(itemInfo);
                return 0;
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
        }

        /// <summary>
        /// The goods ID comes from slot 2 as an integer and the amount from slot 3 as a 64-bit
        /// integer, so counts beyond the int range survive the crossing.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddItemCount(IntPtr L)
        {
            try
            {
                Galvaro.PlayerDataModel model = GetModel(L);
                int goodsID = LuaAPI.xlua_tointeger(L, 2);
                long addCount = LuaAPI.lua_toint64(L, 3);
                model.AddItemCount(goodsID, addCount);
                return 0;
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
        }

        /// <summary>
        /// Same argument layout as AddItemCount, but the value replaces the count instead of adding
        /// to it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetItemCount(IntPtr L)
        {
            try
            {
                Galvaro.PlayerDataModel model = GetModel(L);
                int goodsID = LuaAPI.xlua_tointeger(L, 2);
                long itemCount = LuaAPI.lua_toint64(L, 3);
                model.SetItemCount(goodsID, itemCount);
                return 0;
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
        }

        /// <summary>
        /// Pushes the count as a 64-bit integer and returns 1, the single Lua result; an unknown ID
        /// gives 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetItemCount(IntPtr L)
        {
            try
            {
                Galvaro.PlayerDataModel model = GetModel(L);
                int goodsID = LuaAPI.xlua_tointeger(L, 2);
                long count = model.GetItemCount(goodsID);
                LuaAPI.lua_pushint64(L, count);
                return 1;
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
        }

        /// <summary>
        /// When no config entry matches, the model returns null and the push hands Lua nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetPlayerAircraftInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.PlayerDataModel model = (Galvaro.PlayerDataModel)translator.FastGetCSObj(L, 1);
                int aircraftID = LuaAPI.xlua_tointeger(L, 2);
                Galvaro.PlayerAircraftInfo aircraftInfo = model.GetPlayerAircraftInfo(aircraftID);
                translator.Push(L, aircraftInfo);
                return 1;
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
        }

        /// <summary>
        /// Slot 3 is converted to PlayerAircraftInfo. For aircraft other than 630301, the model
        /// reads it and then overwrites its stat fields with config values.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetPlayerAircraftInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.PlayerDataModel model = (Galvaro.PlayerDataModel)translator.FastGetCSObj(L, 1);
                int aircraftID = LuaAPI.xlua_tointeger(L, 2);
                Galvaro.PlayerAircraftInfo aircraftInfo = (Galvaro.PlayerAircraftInfo)translator.GetObject(L, 3, typeof(Galvaro.PlayerAircraftInfo));
                model.SetPlayerAircraftInfo(aircraftID, aircraftInfo);
                return 0;
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
        }

        /// <summary>
        /// Slot 2 carries the three equipment levels; the model looks up the stat values in config
        /// by its current AircraftID.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetPlayerServerAircraftDataInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.PlayerDataModel model = (Galvaro.PlayerDataModel)translator.FastGetCSObj(L, 1);
                Galvaro.PlayerServerAircraftData equipInfo = (Galvaro.PlayerServerAircraftData)translator.GetObject(L, 2, typeof(Galvaro.PlayerServerAircraftData));
                model.SetPlayerServerAircraftDataInfo(equipInfo);
                return 0;
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
        }

        /// <summary>
        /// Three integer arguments in slots 2 to 4, in the order attribute type, level, value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UpgradePlayerAircraftAttribute(IntPtr L)
        {
            try
            {
                Galvaro.PlayerDataModel model = GetModel(L);
                int attrType = LuaAPI.xlua_tointeger(L, 2);
                int level = LuaAPI.xlua_tointeger(L, 3);
                int attrValue = LuaAPI.xlua_tointeger(L, 4);
                model.UpgradePlayerAircraftAttribute(attrType, level, attrValue);
                return 0;
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
        }

        /// <summary>
        /// Needs only the model, so it uses GetModel and pushes no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ClearSpecialGameinfo(IntPtr L)
        {
            try
            {
                GetModel(L).ClearSpecialGameinfo();
                return 0;
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
        }

        /// <summary>
        /// Same conversion as SetPlayerServerItemInfo, and the dictionary must hold every goods ID.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_InitGameSpecialGameInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Galvaro.PlayerDataModel model = (Galvaro.PlayerDataModel)translator.FastGetCSObj(L, 1);
                Dictionary<int, long> gameInfo = (Dictionary<int, long>)translator.GetObject(L, 2, typeof(Dictionary<int, long>));
                model.InitGameSpecialGameInfo(gameInfo);
                return 0;
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
        }

        /// <summary>
        /// Unlike AddItemCount, this path has no 1000 cap on Drink or Hot.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddSpecialGameInfo(IntPtr L)
        {
            try
            {
                Galvaro.PlayerDataModel model = GetModel(L);
                int goodsID = LuaAPI.xlua_tointeger(L, 2);
                long addValue = LuaAPI.lua_toint64(L, 3);
                model.AddSpecialGameInfo(goodsID, addValue);
                return 0;
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
        }

        /// <summary>
        /// Returns one 64-bit integer, which is 0 for an unknown ID.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetGameSpecialData(IntPtr L)
        {
            try
            {
                Galvaro.PlayerDataModel model = GetModel(L);
                int goodsID = LuaAPI.xlua_tointeger(L, 2);
                long specialData = model.GetGameSpecialData(goodsID);
                LuaAPI.lua_pushint64(L, specialData);
                return 1;
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
        }

        /// <summary>
        /// Overwrites one count; the value in slot 3 is read as a 64-bit integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetGameSpecialData(IntPtr L)
        {
            try
            {
                Galvaro.PlayerDataModel model = GetModel(L);
                int goodsID = LuaAPI.xlua_tointeger(L, 2);
                long specialData = LuaAPI.lua_toint64(L, 3);
                model.SetGameSpecialData(goodsID, specialData);
                return 0;
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
        }

        /// <summary>
        /// Each getter reads the model in slot 1, pushes one value and returns 1 after the try
        /// block; if anything throws, the catch returns the Lua error instead. UserID goes out as
        /// an unsigned 64-bit value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_UserID(IntPtr L)
        {
            try
            {
                LuaAPI.lua_pushuint64(L, GetModel(L).UserID);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the nickname kept in the model itself, not in m_PlayerData.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NickName(IntPtr L)
        {
            try
            {
                LuaAPI.lua_pushstring(L, GetModel(L).NickName);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// Pushed with the plain integer push because AvatarIndex is int.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AvatarIndex(IntPtr L)
        {
            try
            {
                LuaAPI.xlua_pushinteger(L, GetModel(L).AvatarIndex);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// The 64-bit push keeps large balances from being narrowed.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Money(IntPtr L)
        {
            try
            {
                LuaAPI.lua_pushint64(L, GetModel(L).Money);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// Same 64-bit push as Money.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_SecondMoney(IntPtr L)
        {
            try
            {
                LuaAPI.lua_pushint64(L, GetModel(L).SecondMoney);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// The VIP values are int and use the plain integer push.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_VIPLevel(IntPtr L)
        {
            try
            {
                LuaAPI.xlua_pushinteger(L, GetModel(L).VIPLevel);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// Plain integer push, the same as VIPLevel.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_VIPLeftEffectiveDays(IntPtr L)
        {
            try
            {
                LuaAPI.xlua_pushinteger(L, GetModel(L).VIPLeftEffectiveDays);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// Plain integer push, the same as VIPLevel.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_VIPExp(IntPtr L)
        {
            try
            {
                LuaAPI.xlua_pushinteger(L, GetModel(L).VIPExp);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// 64-bit push, matching the long Redpacket property.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Redpacket(IntPtr L)
        {
            try
            {
                LuaAPI.lua_pushint64(L, GetModel(L).Redpacket);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// Plain integer push of the progress value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_NewGuideProgress(IntPtr L)
        {
            try
            {
                LuaAPI.xlua_pushinteger(L, GetModel(L).NewGuideProgress);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// GunIndex is uint, so it uses the unsigned integer push.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GunIndex(IntPtr L)
        {
            try
            {
                LuaAPI.xlua_pushuint(L, GetModel(L).GunIndex);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// Unsigned push, the same as GunIndex.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MaxGunIndex(IntPtr L)
        {
            try
            {
                LuaAPI.xlua_pushuint(L, GetModel(L).MaxGunIndex);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// Read-only value; no setter exists for it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_BetValue(IntPtr L)
        {
            try
            {
                LuaAPI.xlua_pushinteger(L, GetModel(L).BetValue);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// Read-only value; the stat getters that follow all depend on it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AircraftID(IntPtr L)
        {
            try
            {
                LuaAPI.xlua_pushinteger(L, GetModel(L).AircraftID);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// Reads the stack-based value for aircraft 630301 and the config speed for every other
        /// aircraft.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MoveSpeed(IntPtr L)
        {
            try
            {
                LuaAPI.xlua_pushinteger(L, GetModel(L).MoveSpeed);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// For 630301 this is 1000 plus the truncated per-time value; otherwise it is the stored
        /// level.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AttackLevel(IntPtr L)
        {
            try
            {
                LuaAPI.xlua_pushinteger(L, GetModel(L).AttackLevel);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// For 630301 this is the stack count; otherwise it is the base attack times the truncated
        /// factor.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Attack(IntPtr L)
        {
            try
            {
                LuaAPI.xlua_pushinteger(L, GetModel(L).Attack);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// For 630301 this is the stack count divided by 5; otherwise it is the stored level.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_HPLevel(IntPtr L)
        {
            try
            {
                LuaAPI.xlua_pushinteger(L, GetModel(L).HPLevel);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// Same value for every aircraft, with no special case.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_HP(IntPtr L)
        {
            try
            {
                LuaAPI.xlua_pushinteger(L, GetModel(L).HP);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// Same value for every aircraft, with no special case.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FireSpeedLevel(IntPtr L)
        {
            try
            {
                LuaAPI.xlua_pushinteger(L, GetModel(L).FireSpeedLevel);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// FireSpeed is a float and goes out as a Lua number, so an interval of 0 reaches Lua as
        /// infinity.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FireSpeed(IntPtr L)
        {
            try
            {
                LuaAPI.lua_pushnumber(L, GetModel(L).FireSpeed);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// Float value pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MoneyFireSpeed(IntPtr L)
        {
            try
            {
                LuaAPI.lua_pushnumber(L, GetModel(L).MoneyFireSpeed);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// Always pushes 500.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_BulletSpeed(IntPtr L)
        {
            try
            {
                LuaAPI.xlua_pushinteger(L, GetModel(L).BulletSpeed);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// Float constant pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_InvincibleTime(IntPtr L)
        {
            try
            {
                LuaAPI.lua_pushnumber(L, GetModel(L).InvincibleTime);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// Each read from Lua reopens the config file through the property.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AircraftAssetPath(IntPtr L)
        {
            try
            {
                LuaAPI.lua_pushstring(L, GetModel(L).AircraftAssetPath);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 1;
        }

        /// <summary>
        /// Each setter reads the new value from slot 2, writes it through the model property and
        /// returns 0 because it pushes no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NickName(IntPtr L)
        {
            try
            {
                GetModel(L).NickName = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 0;
        }

        /// <summary>
        /// Integer read from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_AvatarIndex(IntPtr L)
        {
            try
            {
                GetModel(L).AvatarIndex = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 0;
        }

        /// <summary>
        /// The 64-bit read matches the long Money property.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Money(IntPtr L)
        {
            try
            {
                GetModel(L).Money = LuaAPI.lua_toint64(L, 2);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 0;
        }

        /// <summary>
        /// 64-bit read, the same as Money.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_SecondMoney(IntPtr L)
        {
            try
            {
                GetModel(L).SecondMoney = LuaAPI.lua_toint64(L, 2);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 0;
        }

        /// <summary>
        /// Integer read, forwarded to SetVIPLevel through the property.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_VIPLevel(IntPtr L)
        {
            try
            {
                GetModel(L).VIPLevel = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 0;
        }

        /// <summary>
        /// Integer read, forwarded through the property setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_VIPLeftEffectiveDays(IntPtr L)
        {
            try
            {
                GetModel(L).VIPLeftEffectiveDays = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 0;
        }

        /// <summary>
        /// Integer read, forwarded through the property setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_VIPExp(IntPtr L)
        {
            try
            {
                GetModel(L).VIPExp = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 0;
        }

        /// <summary>
        /// 64-bit read, matching the long Redpacket property.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Redpacket(IntPtr L)
        {
            try
            {
                GetModel(L).Redpacket = LuaAPI.lua_toint64(L, 2);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 0;
        }

        /// <summary>
        /// Integer read, forwarded to SetNewbieGuideProgress through the property.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NewGuideProgress(IntPtr L)
        {
            try
            {
                GetModel(L).NewGuideProgress = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 0;
        }

        /// <summary>
        /// Unsigned read to match the uint property.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_GunIndex(IntPtr L)
        {
            try
            {
                GetModel(L).GunIndex = LuaAPI.xlua_touint(L, 2);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 0;
        }

        /// <summary>
        /// Unsigned read, the same as GunIndex; nothing compares it with GunIndex.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_MaxGunIndex(IntPtr L)
        {
            try
            {
                GetModel(L).MaxGunIndex = LuaAPI.xlua_touint(L, 2);
            }
            catch (Exception e)
            {
                return ReportError(L, e);
            }
            return 0;
        }
    }
}
