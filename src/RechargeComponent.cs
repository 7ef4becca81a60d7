/*
 * Tracks recharge tasks that are still in flight, keyed by serial id, and routes payment results
 * to them. DoRecharge builds a task for the pay channel and registers completion, failure and
 * cancel callbacks; each callback removes the task and shows its reason as a tip. Native pay
 * callbacks and web-request success events find their task by serial id in the list. Web responses
 * are decoded as UTF-8 and handed to the task. Start must run to subscribe to the web request
 * events.
 */
using System.Collections.Generic;
using UnityGameFramework.Runtime;
using GameFramework;
using GameFramework.Event;

namespace Galvaro
{
    public class RechargeComponent : GameFrameworkComponent
    {
        /// <summary>
        /// Tasks waiting for a result; each one stays here from DoRecharge until one of its three
        /// callbacks removes it.
        /// </summary>
        private List<RechargeTask> mLisRechargeTask = new List<RechargeTask>();

        private EventComponent m_EventComponent = null;

        protected override void Awake()
        {
            base.Awake();
        }

        private void Start()
        {
            m_EventComponent = UnityGameFramework.Runtime.GameEntry.GetComponent<EventComponent>();
            if (m_EventComponent == null)
            {
                Log.Fatal("Event component is invalid.");
                return;
            }

            m_EventComponent.Subscribe(WebRequestStartEventArgs.EventId, OnWebRequestStart);
            m_EventComponent.Subscribe(WebRequestSuccessEventArgs.EventId, OnWebRequestSuccess);
            m_EventComponent.Subscribe(WebRequestFailureEventArgs.EventId, OnWebRequestFailure);
        }

        public void DoRecharge(DoPaySingleItemInfo payItemInfo)
        {
            payItemInfo.PayChannelType = "0019"; //台湾本地测试，只有发布了苹果支付才能继续下去

            // Each recognised channel code creates its own task type, wires it to the same three
            // callbacks and adds it to the pending list; any other code returns without creating a
            // task.
            if (payItemInfo.PayChannelType == "0071")
            {
                RechargeWXTask RechargeTask = GameEntry.Task.GenerateTask<RechargeWXTask>();
                RechargeTask.SetRechargeParamInfo(payItemInfo);
                RechargeTask.SetCompleteAction(TaskCompleteCallback);
                RechargeTask.SetFailureAction(TaskFailureCallback);
                RechargeTask.SetCancelAction(TaskCancelCallback);
                mLisRechargeTask.Add(RechargeTask);
            }
            else if (payItemInfo.PayChannelType == "0001")
            {
                RechargeAliPayTask RechargeTask = GameEntry.Task.GenerateTask<RechargeAliPayTask>();
                RechargeTask.SetRechargeParamInfo(payItemInfo);
                RechargeTask.SetCompleteAction(TaskCompleteCallback);
                RechargeTask.SetFailureAction(TaskFailureCallback);
                RechargeTask.SetCancelAction(TaskCancelCallback);
                mLisRechargeTask.Add(RechargeTask);
            }
            else if (payItemInfo.PayChannelType == "0019") //苹果支付
            {
                RechargeThirdpartyTask RechargeTask = GameEntry.Task.GenerateTask<RechargeThirdpartyTask>();
                RechargeTask.SetRechargeParamInfo(payItemInfo);
                RechargeTask.SetCompleteAction(TaskCompleteCallback);
                RechargeTask.SetFailureAction(TaskFailureCallback);
                RechargeTask.SetCancelAction(TaskCancelCallback);
                mLisRechargeTask.Add(RechargeTask);
            }
            else
            {
                return;
            }
        }

        public void OnAndroidPayCallBack(int nTaskSerialID, int nResult, string strMsg)
        {
            // The first task whose serial id matches receives the native result; an unknown id is
            // silently ignored.
            foreach (RechargeTask task in mLisRechargeTask)
            {
                if (task.SerialId == nTaskSerialID)
                {
                    Log.Debug("OnAndroidPayCallBack Result:{0} Msg:{1}", nResult, strMsg);
                    task.OnAndroidPaySuccessCallback(nResult, strMsg);
                    break;
                }
            }
        }

        /// <summary>
        /// Completion, failure and cancel all drop the task and show the reason; they differ only
        /// in which setter registered them on the task.
        /// </summary>
        private void TaskCompleteCallback(RechargeTask task, string strReason)
        {
            RemoveTask(task);
            GameEntry.UI.ShowUITips(strReason);
        }

        private void TaskFailureCallback(RechargeTask task, string strReason)
        {
            RemoveTask(task);
            GameEntry.UI.ShowUITips(strReason);
        }

        private void TaskCancelCallback(RechargeTask task, string strReason)
        {
            RemoveTask(task);
            GameEntry.UI.ShowUITips(strReason);
        }

        private void RemoveTask(RechargeTask task)
        {
            // Matching is by serial id. The loop breaks right after Remove because the list was
            // changed during enumeration, and continuing would throw.
            foreach (RechargeTask _task in mLisRechargeTask)
            {
                if (_task.SerialId == task.SerialId)
                {
                    mLisRechargeTask.Remove(task);
                    break;
                }
            }
        }
        private void OnWebRequestStart(object sender, GameEventArgs e)
        {
            WebRequestStartEventArgs ne = e as WebRequestStartEventArgs;
            // This only logs the request URI, and only when it belongs to a pending recharge task.
            foreach (RechargeTask task in mLisRechargeTask)
            {
                if (task.SerialId == ne.SerialId)
                {
                    Log.Debug("Recharge WebReq:{0}", ne.WebRequestUri);
                    break;
                }
            }
        }

        private void OnWebRequestSuccess(object sender, GameEventArgs e)
        {
            WebRequestSuccessEventArgs ne = e as WebRequestSuccessEventArgs;
            // Responses without RechargeWebDataInfo user data are ignored.
            RechargeWebDataInfo DataInfo = ne.UserData as RechargeWebDataInfo;
            if (DataInfo != null)
            {
                int nSerialID = DataInfo.SerialID;

                foreach (RechargeTask task in mLisRechargeTask)
                {
                    if (task.SerialId == nSerialID)
                    {
                        Log.Debug("Recharge Response Success WebReq:{0}", ne.WebRequestUri);
                        // The response bytes are decoded as UTF-8 text before the task receives
                        // them.
                        var str = new System.Text.UTF8Encoding().GetString(ne.GetWebResponseBytes());

                        task.OnReceiveWebResponse(ne.SerialId, str);

                        break;
                    }
                }

                // The tag goes back to the reference pool after handling, whether or not a task
                // matched.
                ReferencePool.Release(DataInfo);
            }
        }
        private void OnWebRequestFailure(object sender, GameEventArgs e)
        {
            // Failures are only logged; the task stays in the pending list.
            Log.Debug("OnWebRequestFailure");
        }
    }
}
