/*
 * Runs the shared recharge flow. OnStart requires a complete handler, then RequestOrderID sends a
 * signed order request to the configured pay server and starts a timeout timer. Code outside the
 * class must pass each web response into OnReceiveWebResponse. That method matches the order
 * request by serial ID and hands every other serial to ProcessOtherWebResponse. A successful reply
 * stores the order ID in OrderID and mPayParamInfo and calls DoAfterGetOrderID, where subclasses
 * add their own steps and end with CallSDKPay. The platform's result comes back through
 * OnAndroidPaySuccessCallback.
 */
using DG.Tweening;
using GameFramework;
using GameFramework.Task;
using LitJson;
using System.Text;
using UnityEngine;
using UnityGameFramework.Runtime;
using Galvaro.SDK;
namespace Galvaro
{
    public class RechargeTask : TaskBase
    {
        private GameFrameworkAction<RechargeTask, string> m_CompleteAction = null;
        private GameFrameworkAction<RechargeTask, string> m_FailureAction = null;
        private GameFrameworkAction<RechargeTask, string> m_CancelAction = null;
        /// <summary>
        /// Serial ID of the order request, as returned by AddWebRequest; it is 0 after Clear.
        /// </summary>
        public int RequestOrderIDSerilID { get; set; }
        public string OrderID { get; set; } = string.Empty;
        /// <summary>
        /// Must be set through SetRechargeParamInfo before the task starts, because RequestOrderID
        /// reads its pay type, product fields and price.
        /// </summary>
        protected DoPaySingleItemInfo mPaySingleItemInfo;
        private GameTimer mTimerRequestOrderID;
        /// <summary>
        /// Shared with subclasses, which fill in channel-specific fields. The same object is
        /// cleared and reused rather than replaced.
        /// </summary>
        protected SDKPayParams mPayParamInfo = new SDKPayParams();
        //----------------------------------------------------------------------------------------
        public RechargeTask()
        {
            m_CompleteAction = null;
            m_FailureAction = null;
            m_CancelAction = null;
        }
        //----------------------------------------------------------------------------------------
        public override void Clear()
        {
            base.Clear();
            mPaySingleItemInfo = null;
            mPayParamInfo.Clear();
            OrderID = string.Empty;
            RequestOrderIDSerilID = 0;
            // The timer is stopped and unspawned so that no timeout stays pending after clearing.
            if (mTimerRequestOrderID != null)
            {
                mTimerRequestOrderID.StopTimer();
                GameEntry.Timer.UnspawnTimer(mTimerRequestOrderID.TimerID);
                mTimerRequestOrderID = null;
            }
        }
        //----------------------------------------------------------------------------------------
        public void SetRechargeParamInfo(DoPaySingleItemInfo rechargeItemInfo)
        {
            mPaySingleItemInfo = rechargeItemInfo;
        }
        //----------------------------------------------------------------------------------------
        public void SetCompleteAction(GameFrameworkAction<RechargeTask, string> completeAction)
        {
            m_CompleteAction = completeAction;
        }
        //---------------------------------------------------------------------------
        public void SetFailureAction(GameFrameworkAction<RechargeTask, string> failureAction)
        {
            m_FailureAction = failureAction;
        }
        //----------------------------------------------------------------------------------------
        public void SetCancelAction(GameFrameworkAction<RechargeTask, string> cancelAction)
        {
            m_CancelAction = cancelAction;
        }
        //----------------------------------------------------------------------------------------
        protected override void OnStart()
        {
            base.OnStart();
            // Without a complete handler the task fails immediately and no order is requested.
            if (m_CompleteAction == null)
            {
                OnFailure("Complete action is invalid.");
                return;
            }
            RequestOrderID();
        }
        //---------------------------------------------------------------------------
        private void RequestOrderID()
        {
            string androidID = GameEntry.GameData.DeviceData.AndroidID;
            string userID = GameEntry.GameData.PlayerData.UserID.ToString();
            string gameCode = GameEntry.GameData.ServerData.GameCode.ToString();
            string gameID = "0";
            string payType = mPaySingleItemInfo.PayChannelType;
            string productType = mPaySingleItemInfo.ProductType;
            string productID = mPaySingleItemInfo.ProductID;
            string channel = "0";
            string carrier = "0";
            string mobile = GameEntry.GameData.DeviceData.PhoneNum;
            string money = mPaySingleItemInfo.Price;
            string privateKey = "YOUR_PAY_SIGN_KEY";

            // 组签名
            StringBuilder signBuilder = new StringBuilder();
            signBuilder.Append(androidID);
            signBuilder.Append(userID);
            signBuilder.Append(gameCode);
            signBuilder.Append(gameID);
            signBuilder.Append(payType);
            signBuilder.Append(productType);
            signBuilder.Append(productID);
            signBuilder.Append(channel);
            signBuilder.Append(carrier);
            signBuilder.Append(mobile);
            signBuilder.Append(money);
            signBuilder.Append(privateKey);
            // The digest covers the eleven field values joined in this exact order with no
            // separators, followed by the key. Changing the order or any value changes the sign.
            string sign = GameUtils.EncryptWithMD5(signBuilder.ToString());

            string imsi = "0";
            string macAddress = GameEntry.GameData.DeviceData.MacAddress;
            string imei = GameEntry.GameData.DeviceData.IMSI;

            StringBuilder stringBuilder = new StringBuilder();
            string url = GameEntry.Config.GetString("PlatformConfig.PAY_REQUESTORDER_URL");
            // The query is appended directly to the configured URL, so any '?' separator must
            // already be part of that value.
            stringBuilder.Append(url);
            stringBuilder.Append("deviceid=");
            stringBuilder.Append(androidID);
            stringBuilder.Append("&userid=");
            stringBuilder.Append(userID);
            stringBuilder.Append("&gamecode=");
            stringBuilder.Append(gameCode);
            stringBuilder.Append("&gameid=");
            stringBuilder.Append(imsi);
            stringBuilder.Append("&paytype=");
            stringBuilder.Append(payType);
            stringBuilder.Append("&producttype=");
            stringBuilder.Append(productType);
            stringBuilder.Append("&productid=");
            stringBuilder.Append(productID);
            stringBuilder.Append("&channel=");
            stringBuilder.Append(channel);
            stringBuilder.Append("&carrier=");
            stringBuilder.Append(carrier);
            stringBuilder.Append("&mobile=");
            stringBuilder.Append(mobile);
            stringBuilder.Append("&money=");
            stringBuilder.Append(money);
            stringBuilder.Append("&mac=");
            stringBuilder.Append(macAddress);
            stringBuilder.Append("&imei=");
            stringBuilder.Append(imei);
            // The sign goes last and is not part of the string it was computed from.
            stringBuilder.Append("&sign=");
            stringBuilder.Append(sign);
            string postData = stringBuilder.ToString();
            Log.Debug("RequestOrderID : {0}", stringBuilder);
            // The request carries this task's SerialId through RechargeWebDataInfo. The returned
            // serial ID is what OnReceiveWebResponse later matches.
            RequestOrderIDSerilID = GameEntry.WebRequest.AddWebRequest(postData, RechargeWebDataInfo.Create(SerialId));
            int timeOut = GameEntry.Config.GetInt("GameConfig.PayTimeOut", 10);
            // The timeout is 10 when the config has no value. If the timer fires before a response
            // arrives, the task fails with a timeout message.
            mTimerRequestOrderID = GameEntry.Timer.SpawnTimer(timeOut, OnGetOrderIDTimerOut);
        }
        //------------------------------------------------
        public void OnReceiveWebResponse(int nSerialID, string strMessage)
        {
            if (nSerialID == RequestOrderIDSerilID)
            {
                ProcessGetOrderIDResponse(strMessage);
            }
            else
            {
                ProcessOtherWebResponse(nSerialID, strMessage);
            }
        }
        //------------------------------------------------
        public void OnAndroidPaySuccessCallback(int nResult, string strMessage)
        {
            Log.Info(string.Format("OnAndroidPaySuccessCallback nResult : {0}, strMessage : {1}", nResult, strMessage));
            // The platform reports 0 for success, 1 for failure and 2 for cancel, which map to
            // complete, failure and cancel.
            if (nResult == 0)
            {
                OnComplete(GameEntry.Localization.GetString("Pay.RechargeSuccess"));
            }
            else if (nResult == 1)
            {
                OnFailure(GameEntry.Localization.GetString("Pay.RechargeDefeated"));
            }
            else if (nResult == 2)
            {
                OnCancel(GameEntry.Localization.GetString("Pay.RechargeCancel"));
            }
            else
            {
                // Any other code is only logged, and the task keeps running.
                Log.Error("OnAndroidPaySuccessCallback Result:{0}", nResult);
            }
        }
        //---------------------------------------------------------------------------
        private void ProcessGetOrderIDResponse(string strMessage)
        {
            // The timer is released before parsing so it cannot fail the task after a reply has
            // arrived.
            if (mTimerRequestOrderID != null)
            {
                mTimerRequestOrderID.StopTimer();
                GameEntry.Timer.UnspawnTimer(mTimerRequestOrderID.TimerID);
                mTimerRequestOrderID = null;
            }

            JsonData jsonData = JsonMapper.ToObject(strMessage);
            if (jsonData != null)
            {
                int iStatus = UnityExtention.GetInt(jsonData["status"]);
                // Only status 1 together with a message key counts as success; the message value
                // is the order ID.
                if (iStatus == 1)
                {
                    if (jsonData.ContainsKey("message"))
                    {
                        OrderID = UnityExtention.GetString(jsonData["message"]);
                        mPayParamInfo.OrderID = OrderID;
                        // Hands control to the subclass step. In this base class the hook does
                        // nothing, so the flow stops here.
                        DoAfterGetOrderID();
                    }
                    else
                    {
                        Log.Error("RechargeSuccess! invalid message!");
                        OnFailure(GameEntry.Localization.GetString("Pay.GetOrderIDError"));
                    }
                }
                else
                {
                    Log.Error("Recharge Response Error! Status:{0}", iStatus);
                    OnFailure(GameEntry.Localization.GetString("Pay.GetOrderIDError"));
                }
            }
            else
            {
                Log.Error("GetOrderID Error! Content:{0}", strMessage);
                OnFailure(GameEntry.Localization.GetString("Pay.GetOrderIDError"));
            }
        }
        //---------------------------------------------------------------------------
        private void OnGetOrderIDTimerOut()
        {
            Log.Error("OnGetOrderIDTimeOut!");
            // The timer is also released here, so a later response finds mTimerRequestOrderID null
            // and skips stopping it.
            GameEntry.Timer.UnspawnTimer(mTimerRequestOrderID.TimerID);
            mTimerRequestOrderID = null;
            OnFailure(GameEntry.Localization.GetString("Pay.GetOrderIDTimeout"));
        }
        /// <summary>
        /// Called for responses whose serial is not the order request; subclasses compare it with
        /// their own request serial.
        /// </summary>
        protected virtual void ProcessOtherWebResponse(int nSerialID, string strMessage) { }
        /// <summary>
        /// Called once the order ID is stored; subclasses continue from here toward CallSDKPay.
        /// </summary>
        protected virtual void DoAfterGetOrderID() { }
        //---------------------------------------------------------------------------
        protected void CallSDKPay()
        {
            // Writes this task's SerialId into the parameters before handing them to the platform
            // manager.
            mPayParamInfo.TaskSerialID = SerialId;
            PlatformManager.Instance.Pay(mPayParamInfo);
        }
        //----------------------------------------------------------------------------------------
        protected override void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(elapseSeconds, realElapseSeconds);
        }
        //----------------------------------------------------------------------------------------
        protected override void OnComplete(string reason)
        {
            base.OnComplete(reason);
            // Unlike failure and cancel, the handler is called without a null check. OnStart fails
            // the task when the handler is missing.
            m_CompleteAction(this, reason);
        }
        //----------------------------------------------------------------------------------------
        protected override void OnFailure(string reason)
        {
            base.OnFailure(reason);
            if (m_FailureAction != null)
            {
                m_FailureAction(this, reason);
            }
        }
        //----------------------------------------------------------------------------------------
        protected override void OnCancel(string reason)
        {
            base.OnCancel(reason);

            if (m_CancelAction != null)
            {
                m_CancelAction(this, reason);
            }
        }
    }
}
