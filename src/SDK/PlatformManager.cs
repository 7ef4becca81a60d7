#if USE_FLATBUFFERS
using Google.FlatBuffers;
#endif
using LitJson;
using UnityEngine;
using GameFramework.Event;
using GameFramework.Network;
using UnityGameFramework.Runtime;
using ProtoBuf;
using UnityEngine.UI;
using System.Text;
using DG.Tweening;
using Galvaro;

namespace Galvaro.SDK
{
    public class PlatformManager : Singleton<PlatformManager>
    {
        public override void Dispose()
        {

        }

        /* 
        * 处理安卓平台的事件分发
        */
        public void HandleEvent(string json)
        {
            JsonData jsonMap = JsonMapper.ToObject(json);

            if (null != jsonMap)
            {
                int nEventID = jsonMap["eventid"].GetInt();
                if ((int)SDKEvent.SDKEvent_Pay == nEventID)
                {
                    ProcessAndroidPayResult(jsonMap);
                }
            }
        }

        void ProcessAndroidPayResult(JsonData jsonMap)
        {
            int taskserialid = -1;
            if (jsonMap.ContainsKey("taskserialid"))
            {
                taskserialid = jsonMap["taskserialid"].GetInt();
            }

            int result = -1;
            if (jsonMap.ContainsKey("payresult"))
            {
                result = jsonMap["payresult"].GetInt();
            }

            string strErrorMsg = string.Empty;
            if (jsonMap.ContainsKey("errormsg"))
            {
                strErrorMsg = jsonMap["errormsg"].GetString();
            }

            GameEntry.Recharge.OnAndroidPayCallBack(taskserialid, result, strErrorMsg);
        }

        public string GetDeviceId()
        {
            return SDKInterface.Instance.GetDeviceId();
        }

        public string GetImsi()
        {
            return SDKInterface.Instance.GetImsi();
        }

        public string GetPhoneNum()
        {
            return SDKInterface.Instance.GetPhoneNum();
        }

        public string GetMacAddress()
        {
            return SDKInterface.Instance.GetMacAddress();
        }

        public string GetWXAppID()
        {
            return SDKInterface.Instance.GetWXAppID();
        }

        public string GetPackageName()
        {
            return SDKInterface.Instance.GetPackageName();
        }

        public string GetTDString()
        {
            return SDKInterface.Instance.GetTDString();
        }

        public string GetChannelName()
        {
            return SDKInterface.Instance.GetChannelName();
        }

        public int GetAdWallKey()
        {
            return SDKInterface.Instance.GetAdWallKey();
        }

        public int GetVersionCode()
        {
            return SDKInterface.Instance.GetVersionCode();
        }

        public string GetVersionName()
        {
            return SDKInterface.Instance.GetVersionName();
        }

        public int InstallApk(string strApkDir, int nNeedSize)
        {
            return SDKInterface.Instance.InstallApk(strApkDir, nNeedSize);
        }

        public void SDKLogin(string strParam)
        {
            SDKInterface.Instance.SDKLogin(strParam);
        }

        public void Pay(SDKPayParams payParams)
        {
            SDKInterface.Instance.Pay(payParams);
        }

        public bool CheckHasPermission(int nPermission)
        {
            return SDKInterface.Instance.CheckPermission(nPermission);
        }

        public int RequestPermission(int nPermission)
        {
            SDKInterface.Instance.RequestPermission(nPermission);
            return nPermission;
        }

        public long GetAvailableInternalMemorySize()
        {
            return SDKInterface.Instance.GetAvailableInternalMemorySize();
        }

        public long GetTotalInternalMemorySize()
        {
            return SDKInterface.Instance.GetTotalInternalMemorySize();
        }

        public long GetAvailableExternalMemorySize()
        {
            return SDKInterface.Instance.GetAvailableExternalMemorySize();
        }

        public long GetTotalExternalMemorySize()
        {
            return SDKInterface.Instance.GetTotalExternalMemorySize();
        }

        public void RemoveLoadingView()
        {
            SDKInterface.Instance.RemoveLoadingView();
        }

        public int GetNotchInScreen()
        {
            return SDKInterface.Instance.GetNotchInScreen();
        }

        public void ThirdPartRealNameVerify()
        {
            SDKInterface.Instance.ThirdPartRealNameVerify();
        }

        public void ThirdPartLogout()
        {
            SDKInterface.Instance.ThirdPartLogout();
        }

        /// <summary>
        /// 第三方登录成功回调
        /// </summary>
        public delegate void LoginSuccessHandler(string strAppID, string strOpenID, string strTokenOrCode);

        public void OnLoginSuccess(string strAppID, string strOpenID, string strToken)
        {
            GameEntry.GameLogic.LoginLogic.ThirdPartLoginSuccessCallback(strAppID, strOpenID, strToken);            
        }

        public void OnLoginFailed(int nResult, string strTips)
        {
            GameEntry.UI.ShowUITips(strTips);
        }

        public void OnPaySuccess()
        {
            Log.Debug("Pay OnPaySuccess!");
        }

        public void OnPayFaield() 
        {
            Log.Debug("Pay OnPayFaield!");
        }
        public void OnPayCancel()
        {
            Log.Debug("Pay OnPayCancel!");
        }

        /// <summary>
        /// 是否需要第三方登录平台
        /// </summary>
        public bool IsNeedThirdpartyLogin()
        {
            GameConfig.DTAPKConfig? APKConfig = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTAPKConfigTableReader>().GetInfoN((uint)Constant.DTAPKConfig.TDStringMapDTKey(GameEntry.GameData.DeviceData.TDString));
            if (APKConfig != null)
            {
                if (APKConfig.Value.ThirdpartyLogin == (int)ThirdPartyLogin.YES)
                    return true;
            }
            else
            {
                Log.Error("Can't find the tdstring's config key {0}", GameEntry.GameData.DeviceData.TDString);
            }
            return false;
        }
    }
}
