/*
 * Adds a signature step for WX payment to the recharge flow. After the base task gets an order ID,
 * this class requests a signature from a configured URL formatted with the WX app ID and the order
 * ID, guarded by a timeout timer. A reply routed through ProcessOtherWebResponse stops the timer.
 * It then either fails the task or copies the returned payment fields into mPayParamInfo and calls
 * CallSDKPay. A timeout unspawns the timer and fails the task.
 */
using DG.Tweening;
using GameConfig;
using Galvaro;
using Galvaro.SDK;
using LitJson;
using System.Text;
using UnityEngine;
using UnityGameFramework.Runtime;
namespace Galvaro
{
    public class RechargeWXTask : RechargeTask
    {
        public int RequestGetSignSerialID { get; set; } = 0;
        /// <summary>
        /// Holds a timer only while the signature request is pending; it is set back to null on
        /// clearing, on a reply and on a timeout.
        /// </summary>
        private GameTimer mRequestGetSignTimer { get; set; }

        //---------------------------------------------------------------------------
        public override void Clear()
        {
            base.Clear();
            RequestGetSignSerialID = 0;
            if (mRequestGetSignTimer != null)
            {
                mRequestGetSignTimer.StopTimer();
                GameEntry.Timer.UnspawnTimer(mRequestGetSignTimer.TimerID);
                mRequestGetSignTimer = null;
            }
        }
        //---------------------------------------------------------------------------
        protected override void DoAfterGetOrderID()
        {
            RequestSign();
        }
        //---------------------------------------------------------------------------
        private void RequestSign()
        {
            string url = GameEntry.Config.GetString("PlatformConfig.WXPAY_GW_GETSIGN_URL");
            string strWXAppID = PlatformManager.Instance.GetWXAppID();
            // The configured URL is a format string: {0} takes the app ID and {1} the order ID.
            url = string.Format(url, strWXAppID, mPayParamInfo.OrderID);
            Log.Debug("RequestSign Url:{0}", url);
            // The 600 fallback applies only when the config lacks the key. The base order request
            // reads the same key with a fallback of 10.
            int timeOut = GameEntry.Config.GetInt("GameConfig.PayTimeOut", 600);
            mRequestGetSignTimer = GameEntry.Timer.SpawnTimer(timeOut, OnGetSignTimeOut);
            RequestGetSignSerialID = GameEntry.WebRequest.AddWebRequest(url, RechargeWebDataInfo.Create(SerialId));
        }
        //-----------------------------------------------------------------------------------
        protected override void ProcessOtherWebResponse(int nSerialID, string strMessage)
        {
            if (nSerialID == RequestGetSignSerialID)
            {
                ProcessGetSignResponse(strMessage);
            }
        }
        //-----------------------------------------------------------------------------------
        private void ProcessGetSignResponse(string strMessage)
        {
            // The timer is released first, so a late timeout cannot fail the task after the reply.
            if (mRequestGetSignTimer != null)
            {
                mRequestGetSignTimer.StopTimer();
                GameEntry.Timer.UnspawnTimer(mRequestGetSignTimer.TimerID);
                mRequestGetSignTimer = null;
            }

            JsonData jsonData = JsonMapper.ToObject(strMessage);
            if (jsonData != null)
            {
                // The presence of retcode alone marks an error, whatever its value, and the SDK is
                // not called.
                if (jsonData.ContainsKey("retcode"))
                {
                    Log.Error("ProcessGetSignResponse Erorr! error retcode! {0}", UnityExtention.GetString(jsonData["retcode"]));
                    OnFailure(GameEntry.Localization.GetString("Pay.WXPayGetSignatureError"));
                    return;
                }

                // Each field is copied only when present. A missing field leaves the parameter at
                // its current value, which after Clear is whatever SDKPayParams.Clear left.
                if (jsonData.ContainsKey("appid"))
                {
                    mPayParamInfo.AppId = UnityExtention.GetString(jsonData["appid"]);
                }
                if (jsonData.ContainsKey("partnerid"))
                {
                    mPayParamInfo.PartnerId = UnityExtention.GetString(jsonData["partnerid"]);
                }
                if (jsonData.ContainsKey("prepayid"))
                {
                    mPayParamInfo.PrepayId = UnityExtention.GetString(jsonData["prepayid"]);
                }
                if (jsonData.ContainsKey("noncestr"))
                {
                    mPayParamInfo.NonceStr = UnityExtention.GetString(jsonData["noncestr"]);
                }
                if (jsonData.ContainsKey("timestamp"))
                {
                    mPayParamInfo.TimeStamp = UnityExtention.GetString(jsonData["timestamp"]);
                }
                if (jsonData.ContainsKey("package"))
                {
                    mPayParamInfo.Package = UnityExtention.GetString(jsonData["package"]);
                }
                if (jsonData.ContainsKey("sign"))
                {
                    mPayParamInfo.Sign = UnityExtention.GetString(jsonData["sign"]);
                }
                // The SDK is called even when some expected fields were absent from the reply.
                mPayParamInfo.PayChannelType = "0071";
                CallSDKPay();
            }
            else
            {
                Log.Error("ProcessGetSignResponse Error! error response msg");
                OnFailure(GameEntry.Localization.GetString("Pay.WXPayGetSignatureError"));
            }
        }
        //---------------------------------------------------------------------------
        private void OnGetSignTimeOut()
        {
            Log.Error("OnGetSignTimeOut");
            GameEntry.Timer.UnspawnTimer(mRequestGetSignTimer.TimerID);
            mRequestGetSignTimer = null;
            OnFailure(GameEntry.Localization.GetString("Pay.WXPayGetSignatureTimeout"));
        }
        //----------------------------------------------------------------------------------------
    }
}
