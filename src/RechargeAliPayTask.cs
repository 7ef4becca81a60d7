/*
 * Adds an Alipay step to the recharge flow. Once the base task has an order ID, this class builds
 * a request from a platform-specific format string in the config and sends it with a timeout
 * timer. The raw response text becomes the seller value, and then CallSDKPay runs. A response
 * stops the timer, and a timeout unspawns the timer and fails the task. Responses reach this class
 * only through ProcessOtherWebResponse, which the base calls for serial IDs other than its own
 * order request.
 */
using DG.Tweening;
using LitJson;
using System.Text;
using UnityEngine;
using UnityGameFramework.Runtime;
namespace Galvaro
{
    public class RechargeAliPayTask : RechargeTask
    {
        public int RequestGetAliPayOrderSerialID { get; set; }
        private GameTimer mRequestAliPayOrderTimer;

        //---------------------------------------------------------------------------
        public override void Clear()
        {
            base.Clear();
            RequestGetAliPayOrderSerialID = 0;
            // The timer is stopped and returned so that no timeout stays pending after clearing.
            if (mRequestAliPayOrderTimer != null)
            {
                mRequestAliPayOrderTimer.StopTimer();
                GameEntry.Timer.UnspawnTimer(mRequestAliPayOrderTimer.TimerID);
                mRequestAliPayOrderTimer = null;
            }
        }
        //---------------------------------------------------------------------------
        protected override void DoAfterGetOrderID()
        {
            RequestAliPayOrder();
        }
        //---------------------------------------------------------------------------
        private void RequestAliPayOrder()
        {
            string url;
            // Any platform other than Android uses the iOS URL key.
            if (Application.platform == RuntimePlatform.Android)
            {
                url = GameEntry.Config.GetString("PlatformConfig.ALIPAY_GW_REQUESTORDER_ANDROID_URL");
            }
            else
            {
                url = GameEntry.Config.GetString("PlatformConfig.ALIPAY_GW_REQUESTORDER_IOS_URL");
            }
            // With no configured URL, nothing is sent and no timer starts, so the task neither
            // completes nor fails here.
            if (string.IsNullOrEmpty(url))
            {
                return;
            }

            string userID = GameEntry.GameData.PlayerData.UserID.ToString();
            // The format placeholders are filled in order: {0} user ID, {1} order ID, {2} product
            // name, {3} product ID, {4} price.
            string postData = string.Format(url, userID, mPayParamInfo.OrderID, mPaySingleItemInfo.ProductName, mPaySingleItemInfo.ProductID, mPaySingleItemInfo.Price);

            int timeOut = GameEntry.Config.GetInt("GameConfig.PayTimeOut", 10);
            mRequestAliPayOrderTimer = GameEntry.Timer.SpawnTimer(timeOut, OnGetAliOrderTimeOut);
            RequestGetAliPayOrderSerialID = GameEntry.WebRequest.AddWebRequest(postData, RechargeWebDataInfo.Create(SerialId));
        }
        //-----------------------------------------------------------------------------------
        protected override void ProcessOtherWebResponse(int nSerialID, string strMessage)
        {
            if (nSerialID == RequestGetAliPayOrderSerialID)
            {
                ProcessGetAliPayOrderResponse(strMessage);
            }
        }
        //-----------------------------------------------------------------------------------
        private void ProcessGetAliPayOrderResponse(string strMessage)
        {
            Log.Info("ProcessGetAliPayOrderResponse " + strMessage);
            if (mRequestAliPayOrderTimer != null)
            {
                mRequestAliPayOrderTimer.StopTimer();
                GameEntry.Timer.UnspawnTimer(mRequestAliPayOrderTimer.TimerID);
                mRequestAliPayOrderTimer = null;
            }

            // The response body is stored without any parsing.
            mPayParamInfo.Aliseller = strMessage;

            mPayParamInfo.PayChannelType = "0001";
            CallSDKPay();
        }
        //---------------------------------------------------------------------------
        private void OnGetAliOrderTimeOut()
        {
            GameEntry.Timer.UnspawnTimer(mRequestAliPayOrderTimer.TimerID);
            mRequestAliPayOrderTimer = null;
            OnFailure(GameEntry.Localization.GetString("Pay.AlipayGetOrderTimeout"));
        }
        //----------------------------------------------------------------------------------------
    }
}
