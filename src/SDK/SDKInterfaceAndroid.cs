/*
 * Implements SDKInterface on Android by calling Java methods on the current Unity activity. The
 * constructor fetches that activity once, and every call goes through SDKCall. SDKCall logs any
 * exception and returns the default value, so a failed call looks like null, 0 or false to the
 * caller. Most identity getters cache their first non-empty or non-zero result in a field. Pay
 * sends its parameters to Java as one JSON string and returns the Java result code as text.
 */
using LitJson;
using UnityGameFramework.Runtime;
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Galvaro.SDK
{
    public class SDKInterfaceAndroid : SDKInterface
    {
        /// <summary>
        /// SDK相关信息
        /// </summary>
        private AndroidJavaObject jo;
        /// <summary>
        /// Cached answers from Java; null or empty means not fetched yet, so an empty reply is
        /// fetched again on the next call.
        /// </summary>
        private String mDeviceID;
        private String mIMEIID;
        private String mPhoneNum;
        private String mMacAddress;
        private String mWXAppID;
        private String mPackageName;
        private String mTDString;
        private String mChannelName;
        /// <summary>
        /// For the int caches, 0 means not fetched, so a Java value of 0 is requested again on
        /// every call.
        /// </summary>
        private int mAdWallKey = 0;
        private String mAndroidVersionName = string.Empty;
        private int mAndroidVersionCode = 0;

        public SDKInterfaceAndroid()
        {
            // The using block disposes only the UnityPlayer class handle; the activity object is
            // kept in jo for the lifetime of this instance.
            using (AndroidJavaClass jcUnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                jo = jcUnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            }
        }

        public override string GetDeviceId()
        {
            // Fetch-once pattern shared by the string getters: Java is called only while the
            // cached field is null or empty.
            if (string.IsNullOrEmpty(mDeviceID))
            {
                mDeviceID = SDKCall<string>("GetAndroidID");
            }
            return mDeviceID;
        }

        public override string GetImsi()
        {
            if (string.IsNullOrEmpty(mIMEIID))
            {
                mIMEIID = SDKCall<string>("GetIMSI");
            }
            return mIMEIID;
        }

        public override string GetPhoneNum()
        {
            if (string.IsNullOrEmpty(mPhoneNum))
            {
                mPhoneNum = SDKCall<string>("GetPhoneNum");
            }
            return mPhoneNum;
        }

        public override string GetMacAddress()
        {
            if (string.IsNullOrEmpty(mMacAddress))
            {
                mMacAddress = SDKCall<string>("GetAndroidID");
            }
            return mMacAddress;
        }

        public override string GetWXAppID()
        {
            if (string.IsNullOrEmpty(mWXAppID))
            {
                mWXAppID = SDKCall<string>("GetWXAppID");
            }
            return mWXAppID;
        }

        public override string GetPackageName()
        {
            if (string.IsNullOrEmpty(mPackageName))
            {
                mPackageName = SDKCall<string>("GetPackageName");
            }
            return mPackageName;
        }

        public override string GetTDString()
        {
            if (string.IsNullOrEmpty(mTDString))
            {
                mTDString = SDKCall<string>("GetTDString");
            }
            return mTDString;
        }

        public override string GetChannelName()
        {
            if (string.IsNullOrEmpty(mChannelName))
            {
                mChannelName = SDKCall<string>("GetChannelName");
            }
            return mChannelName;
        }
        public override void ThirdPartRealNameVerify()
        {
            SDKCall("SDKRealNameVerify");
        }
        public override void ThirdPartLogout()
        {
            SDKCall("SDKLogout");
        }

        public override int GetAdWallKey()
        {
            // Same caching as the strings, using 0 as the not-fetched marker.
            if (mAdWallKey == 0)
            {
                mAdWallKey = SDKCall<int>("GetAdWallkey");
            }
            return mAdWallKey;
        }

        public override int GetVersionCode()
        {
            if (mAndroidVersionCode == 0)
            {
                mAndroidVersionCode = SDKCall<int>("GetVersionCode");
            }
            return mAndroidVersionCode;

        }

        public override string GetVersionName()
        {
            if (string.IsNullOrEmpty(mAndroidVersionName))
            {
                mAndroidVersionName = SDKCall<string>("GetVersionName");
            }
            return mAndroidVersionName;
        }

        /// <summary>
        /// The int code is returned as text, e.g. 0 becomes "0". If the Java call throws, SDKCall
        /// yields 0, so that case also returns "0".
        /// </summary>
        public override string Pay(SDKPayParams data)
        {
            string param = EncodePayParams(data);
            int payResultCode = SDKCall<int>("DoPay", param);
            return payResultCode.ToString();
        }

        #region 调用JAVA
        /// <summary>
        /// Wraps jo.Call so that any exception is logged and default(T) is returned: null for
        /// string, 0 for int and long, false for bool.
        /// </summary>
        private T SDKCall<T>(string method, params object[] param)
        {
            try
            {
                return jo.Call<T>(method, param);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return default(T);
        }

        /// <summary>
        /// Variant for Java methods with no return value; exceptions are logged and swallowed, so
        /// callers get no failure signal.
        /// </summary>
        private void SDKCall(string method, params object[] param)
        {
            try
            {
                jo.Call(method, param);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Builds a flat JSON object with 16 lowercase keys, taking each value from SDKPayParams,
        /// and serialises it with LitJson. The keys are all distinct, so no Add call throws.
        /// </summary>
        private string EncodePayParams(SDKPayParams data)
        {
            Dictionary<string, object> jsonKV = new Dictionary<string, object>();
            jsonKV.Add("taskserialid", data.TaskSerialID);
            jsonKV.Add("paychanneltype", data.PayChannelType);
            jsonKV.Add("appid", data.AppId);
            jsonKV.Add("partnerid", data.PartnerId);
            jsonKV.Add("prepayid", data.PrepayId);
            jsonKV.Add("noncestr", data.NonceStr);
            jsonKV.Add("timestamp", data.TimeStamp);
            jsonKV.Add("package", data.Package);
            jsonKV.Add("sign", data.Sign);
            jsonKV.Add("orderid", data.OrderID);
            jsonKV.Add("goodid", data.GoodID);
            jsonKV.Add("productid", data.ProductID);
            jsonKV.Add("price", data.Price);
            jsonKV.Add("producttype", data.ProductType);
            jsonKV.Add("userid", data.UserID);
            jsonKV.Add("aliseller", data.Aliseller);
            return JsonMapper.ToJson(jsonKV);
        }
        #endregion

        public override void RemoveLoadingView()
        {
            SDKCall("RemoveLoadingView");
        }

        /// <summary>
        /// Unlike the identity getters, this and the calls below are not cached and query Java on
        /// every call.
        /// </summary>
        public override int GetNotchInScreen()
        {
            return SDKCall<int>("GetNotchInScreen");
        }

        /// <summary>
        /// 检查某些权限
        /// </summary>
        /// <param name="nPermission">权限枚举</param>
        /// <returns>是不是获得权限</returns>
        public override bool CheckPermission(int nPermission)
        {
            // A failed call yields false, the same as a denied permission.
            return SDKCall<bool>("CheckPermission", nPermission);
        }

        /// <summary>
        /// 请求某项程序权限
        /// </summary>
        /// <param name="nPermission">权限枚举</param>
        public override void RequestPermission(int nPermission)
        {
            SDKCall("RequestPermission", nPermission);
        }

        /// <summary>
        /// 安装Apk，界面的逻辑判断
        /// </summary>
        /// <param name="strApkDir">APK的路径</param>
        /// <param name="nNeedSize">磁盘的空间</param>
        /// <returns>游戏空间判断的结果</returns>
        public override int InstallApk(string strApkDir, int nNeedSize)
        {
            return SDKCall<int>("InstallApk", strApkDir, nNeedSize);
        }

        /// <summary>
        /// 获取内存信息相关的接口
        /// </summary>
        public override long GetAvailableInternalMemorySize()
        {
            // These memory queries return 0 if the Java call fails.
            return SDKCall<long>("GetAvailableInternalMemorySize");
        }

        public override long GetTotalInternalMemorySize()
        {
            return SDKCall<long>("GetTotalInternalMemorySize");
        }

        public override long GetAvailableExternalMemorySize()
        {
            return SDKCall<long>("GetAvailableExternalMemorySize");
        }

        public override long GetTotalExternalMemorySize()
        {
            return SDKCall<long>("GetTotalExternalMemorySize");
        }

        public override void SDKLogin(string strParam)
        {
            SDKCall("SDKLogin", strParam);
        }
    }
}
