/*
 * Receives native SDK callbacks as JSON strings on a Unity component and turns them into game-side
 * calls. InitCallback creates or finds one persistent GameObject named "(sdk_callback)" that
 * carries this component, and each handler parses its JSON with LitJson before forwarding it.
 * Generic events go to PlatformManager.HandleEvent. Login handlers send result 0 to
 * PlatformManager.OnLoginSuccess and any other code, with a localized tip, to OnLoginFailed. Pay
 * results are split into success, cancel and failure, and permission results are fired through the
 * game event system.
 */
using System;
using UnityEngine;
using UnityGameFramework.Runtime;
using GameFramework.Event;
using LitJson;

namespace Galvaro.SDK
{
    public class SDKCallback : MonoBehaviour
    {
        /// <summary>
        /// Cached component returned by InitCallback; it is only assigned inside the lock.
        /// </summary>
        private static SDKCallback _instance;

        /// <summary>
        /// Guards the check-and-create in InitCallback so two concurrent callers cannot each build
        /// a callback object.
        /// </summary>
        private static System.Object _lock = new System.Object();

        /// <summary>
        /// 初始化回调函数
        /// </summary>
        public static SDKCallback InitCallback()
        {
            Log.Debug("Callback->InitCallback");
            lock (_lock)
            {
                // Unity's overloaded null check also treats a destroyed component as null, so a
                // destroyed instance is recreated or fetched again here.
                if(_instance == null)
                {
                    // Looks the object up by its fixed name first, so an existing one is reused
                    // rather than duplicated.
                    GameObject sdkGameObject = GameObject.Find("(sdk_callback)");
                    if(sdkGameObject == null)
                    {
                        sdkGameObject = new GameObject("(sdk_callback)");
                        // Keeps the object alive across scene loads, so callbacks still have a
                        // receiver after the scene changes.
                        UnityEngine.Object.DontDestroyOnLoad(sdkGameObject);
                        _instance = sdkGameObject.AddComponent<SDKCallback>();
                    }
                    else
                    {
                        _instance = sdkGameObject.GetComponent<SDKCallback>();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 事件分发
        /// </summary>
        public void HandleEvent(string jsonData)
        {
            Log.Debug("from android, HandleEvent:{0}", jsonData);

            // The whole payload is passed on; PlatformManager reads its "eventid" and acts only on
            // the pay event.
            PlatformManager.Instance.HandleEvent(jsonData);
        }

        /// <summary>
        /// 微信登录结果
        /// </summary>
        public void OnWXLoginResult(string jsonData)
        {
            Log.Debug("OnWXLoginResult :{0}", jsonData);

            JsonData jasonMap = JsonMapper.ToObject(jsonData);
            if (null != jasonMap)
            {
                int result = jasonMap["result"].GetInt();
                // Result 0 is success. This payload carries a code and no openid, so the openid
                // argument is empty and the code goes in the token argument.
                if (result == 0)
                {
                    string code = jasonMap["code"].GetString();
                    string appid = jasonMap["appid"].GetString();
                    PlatformManager.Instance.OnLoginSuccess(appid, string.Empty, code);
                }
                else
                {
                    // Fallback text for any code other than 1 or 2; for example, result 5 yields
                    // "unkonw 5".
                    string tips = "unkonw " + result;
                    if (result == 1)
                    {
                        tips = GameEntry.Localization.GetString("LoginTip.LoginFailureForWX");
                    }
                    else if (result == 2)
                    {
                        tips = GameEntry.Localization.GetString("LoginTip.LoginCancel");
                    }

                    // OnLoginFailed only shows the tip in the UI and does not use the numeric
                    // result.
                    PlatformManager.Instance.OnLoginFailed(result, tips);
                }
            }
        }

        /// <summary>
        /// QQ登录结果
        /// </summary>
        public void OnQQLoginResult(string jsonData)
        {
            Log.Debug("OnQQLoginResult :{0}", jsonData);

            JsonData jasonMap = JsonMapper.ToObject(jsonData);
            if (null != jasonMap)
            {
                int result = jasonMap["result"].GetInt();
                if (result == 0)
                {
                    string openid = jasonMap["openid"].GetString();
                    string token = jasonMap["token"].GetString();
                    string appid = jasonMap["appid"].GetString();
                    // Unlike the WeChat path, openid and token are supplied directly.
                    PlatformManager.Instance.OnLoginSuccess(appid, openid, token);
                }
                else
                {
                    string tips = "unkonw " + result;
                    if (result == 1)
                    {
                        tips = GameEntry.Localization.GetString("LoginTip.LoginFailureForQQ");
                    }
                    else if (result == 2)
                    {
                        tips = GameEntry.Localization.GetString("LoginTip.LoginCancel");
                    }

                    PlatformManager.Instance.OnLoginFailed(result, tips);
                }
            }
        }

        /// <summary>
        /// SDK登录结果
        /// </summary>
        public void OnSDKLoginResult(string jsonData)
        {
            Log.Debug("OnSDKLoginResult :{0}", jsonData);

            JsonData jasonMap = JsonMapper.ToObject(jsonData);
            if (null != jasonMap)
            {
                int result = jasonMap["result"].GetInt();
                if (result == 0)
                {
                    string appid = jasonMap["appid"].GetString();
                    string account = jasonMap["account"].GetString();
                    string session = jasonMap["session"].GetString();
                    // account and session fill the openid and token arguments of the shared login
                    // callback.
                    PlatformManager.Instance.OnLoginSuccess(appid, account, session);
                }
                else
                {
                    // Every nonzero code gets the same localized message here, with no per-code
                    // text.
                    PlatformManager.Instance.OnLoginFailed(result, GameEntry.Localization.GetString("LoginTip.SDKLoginFailed"));
                }
            }
        }


        /// <summary>
        /// SDK支付结果
        /// </summary>
        public void OnSDKPayResult(string jsonData)
        {
            Log.Debug("OnSDKPayResult :{0}", jsonData);

            JsonData jasonMap = JsonMapper.ToObject(jsonData);
            if (null != jasonMap)
            {
                int result = jasonMap["result"].GetInt();
                // 0 means success and 2 means cancel; every other value, including negatives,
                // counts as failure. All three PlatformManager handlers only log.
                if (result == 0)
                {
                    PlatformManager.Instance.OnPaySuccess();
                }
                else if(2 == result)
                {
                    PlatformManager.Instance.OnPayCancel();
                }
                else
                {
                    PlatformManager.Instance.OnPayFaield();
                }
            }
        }

        /// <summary>
        /// 请求权限
        /// </summary>
        public void OnPermissionResult(string jsonData)
        {
            Log.Debug("from android, OnPermission:{0}", jsonData);

            JsonData jsonMap = JsonMapper.ToObject(jsonData);
            if (null != jsonMap)
            {
                // Both keys must be present; otherwise nothing is fired and an error is logged.
                if(jsonMap.ContainsKey("permissiontype") && jsonMap.ContainsKey("permissionresult"))
                {
                    int permissiontype = jsonMap["permissiontype"].GetInt();
                    int permissionresult = jsonMap["permissionresult"].GetInt();

                    // The permission type and result are passed as the two integer arguments after
                    // the empty string, followed by a trailing 0, and listeners for
                    // EVENT_PERMISSION_REQUEST_RESULT read them from there.
                    CommonEventArgs args = CommonEventArgs.Create(LuaEventID.EVENT_PERMISSION_REQUEST_RESULT, string.Empty, permissiontype, permissionresult, 0);
                    GameEntry.Event.Fire(args.Id, args);
                }
                else 
                {
                    Log.Error("OnPermission jasonMap is not Contains Key permissiontype or permissionresult");
                }
            }
            else 
            {
                Log.Error("OnPermission jasonMap is null");
            }
        }
    }
}
