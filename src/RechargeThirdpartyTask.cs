/*
 * Finishes the recharge flow without an extra server call. Once the base task has the order ID,
 * this class copies the user ID, price, product ID, product type and product name into the SDK
 * parameters, sets a fixed channel code and calls CallSDKPay.
 */
using DG.Tweening;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

namespace Galvaro
{
    public class RechargeThirdpartyTask : RechargeTask
    {
        public int RequestGetPayOrderSerialID { get; set; }
        private GameTimer mRequestPayOrderTimer = null;

        //---------------------------------------------------------------------------
        public override void Clear()
        {
            base.Clear();
            // Resets the request serial and, if a timer is held, stops and returns it, as the
            // other recharge subclasses do.
            RequestGetPayOrderSerialID = 0;
            if (mRequestPayOrderTimer != null)
            {
                mRequestPayOrderTimer.StopTimer();
                GameEntry.Timer.UnspawnTimer(mRequestPayOrderTimer.TimerID);
                mRequestPayOrderTimer = null;
            }
        }
        //---------------------------------------------------------------------------
        protected override void DoAfterGetOrderID()
        {
            // The order ID is already in mPayParamInfo from the base response handling.
            mPayParamInfo.PayChannelType = "0019";
            mPayParamInfo.UserID = GameEntry.GameData.PlayerData.UserID.ToString();
            mPayParamInfo.Price = mPaySingleItemInfo.Price.ToString();
            mPayParamInfo.ProductID = mPaySingleItemInfo.ProductID.ToString();
            mPayParamInfo.ProductType = mPaySingleItemInfo.ProductType.ToString();
            mPayParamInfo.GoodID = mPaySingleItemInfo.ProductName;
            CallSDKPay();
        }
        //-----------------------------------------------------------------------------------
        protected void ThirdpartyPay()
        {

        }
        //-----------------------------------------------------------------------------------
    }
}
