/*
 * Coordinates reconnecting the network and logging in again. InitLogic builds the reconnect FSM,
 * starts it in the idle state, and subscribes to missed heartbeats, while StartLogic and StopLogic
 * toggle the close, error, message-box and reconnect-login subscriptions. Callers pick a reconnect
 * model and write RECONNECT_IDLE_NEXT_STATE into the FSM data. Drops, errors and enough missed
 * heartbeats go through CheckReconnectStateAndFireReconnectEvent, which queues a start-reconnect
 * event only while the FSM is idle; that event closes any live connection and restarts login with
 * recovery. OnReconnectEnterIdleState shows failure boxes, whose buttons retry or return to login.
 * InitLogic must run first, since every other method uses the FSM.
 */
using System;
using System.Collections.Generic;
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Localization;
using UnityEngine;
using UnityGameFramework.Runtime;
using VarInt = UnityGameFramework.Runtime.VarInt;

namespace Galvaro.Net
{
    public class ReconnectNetAndLoginLogic : ILogic
    {
        /// <summary>
        /// Miss counts below this value are only logged. At 2 by default, the connection is closed,
        /// provided IsCheckBeatHeart is true.
        /// </summary>
        public int MissBeatHeartCount { get; set; } = 2;
        /// <summary>
        /// This is reset to false on every close or error of the main channel, so heartbeat-driven
        /// closing stays off until something sets it again.
        /// </summary>
        public bool IsCheckBeatHeart { get; set; } = false;
        private GameEnumType.RECONNECT_MODEL mReconnectModel;
        /// <summary>
        /// Set just before a self-initiated Close so OnNetworkClosed can tell it from a drop and
        /// skip the automatic reconnect. It is cleared after each closed event.
        /// </summary>
        private bool mIsActiveCloseNet = false;
        /// <summary>
        /// Serial ids of the reconnect form and the three failure message boxes. A null value means
        /// no such box is waiting for its close event.
        /// </summary>
        private int? 
            mReconnectSerialID,
            mLoginFailedMBSerialID,
            mRecoveryFailedMBSerialID,
            mReconnectNetFailedMBSerialID;

        private IFsmManager mFsmManager;
        private IFsm<ReconnectNetAndLoginLogic> mReconnectNetFsm;

        public void InitLogic()
        {
            mFsmManager = GameFramework.GameFrameworkEntry.GetModule<IFsmManager>();

            List<FsmState<ReconnectNetAndLoginLogic>> stateList = new List<FsmState<ReconnectNetAndLoginLogic>>();
            stateList.Add(new ReconnectIdleState());
            stateList.Add(new ReconnectNetToLoginPrepareState());
            stateList.Add(new ReconnectNetNotLoginPrepareState());
            stateList.Add(new ReconnectNetState());
            stateList.Add(new ReconnectNetNotConnectedState());
            stateList.Add(new ReconnectNetTryLoginState());
            stateList.Add(new ReconnectLoginFailedState());
            stateList.Add(new ReconnectRecoveryLogicPrepareState());
            stateList.Add(new ReconnectRecoveryLogicRoomState());

            mReconnectNetFsm = mFsmManager.CreateFsm(this, stateList);
            // RECONNECT_CURSTATUS starts at 1 and is the value GetCurrentRecconectStatus returns.
            mReconnectNetFsm.SetData<VarInt>("RECONNECT_CURSTATUS", 1);
            mReconnectNetFsm.Start<ReconnectIdleState>();

            // The heartbeat subscription is made once here, not in StartLogic, so StopLogic does
            // not remove it and missed heartbeats are still handled while stopped.
            GameEntry.Event.Subscribe(NetworkMissHeartBeatEventArgs.EventId, OnNetworkMissHeartBeat);
        }

        public void StartLogic()
        {
            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_COMMONBOX_CLOSE, OnMessageBoxClose);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_START_RECONNECTLOGIN, OnReconnectLogin);
            GameEntry.Event.Subscribe(NetworkClosedEventArgs.EventId, OnNetworkClosed);
            GameEntry.Event.Subscribe(NetworkErrorEventArgs.EventId, OnNetworkError);
        }

        public void StopLogic()
        {
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_COMMONBOX_CLOSE, OnMessageBoxClose);
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_START_RECONNECTLOGIN, OnReconnectLogin);
            GameEntry.Event.Unsubscribe(NetworkClosedEventArgs.EventId, OnNetworkClosed);
            GameEntry.Event.Unsubscribe(NetworkErrorEventArgs.EventId, OnNetworkError);
        }


        public void CheckConnectNet()
        {
            // This only sets the model and the idle-next-state key. No mask or form is shown,
            // unlike CheckConnectNetAndStartLogin.
            mReconnectModel = GameEnumType.RECONNECT_MODEL.RM_CONNECTNET_ONLY;
            mReconnectNetFsm.SetData<VarInt>("RECONNECT_IDLE_NEXT_STATE", 1);
        }

        //开始检查重连
        public void CheckConnectNetAndStartLogin(bool bReconnect, bool bRecovery)
        {
            // Force-closing first clears any stacked masks before the single TryLogin mask, which
            // OnReconnectEnterIdleState hides.
            Singleton<UIMaskController>.Instance.ForceCloseMask();
            Singleton<UIMaskController>.Instance.ShowMask("TryLogin");

            // Only reconnect plus recovery selects the recovery model; the other three
            // combinations give RM_CHECKNET_LOGIN. For example, (false, true) checks the net and
            // logs in, yet still opens the reconnect form below.
            if (bReconnect)
            {
                if (bRecovery)
                {
                    mReconnectModel = GameEnumType.RECONNECT_MODEL.RM_RECONNECTNET_RECOVERY;
                }
                else
                {
                    mReconnectModel = GameEnumType.RECONNECT_MODEL.RM_CHECKNET_LOGIN;
                }
            }
            else
            {
                mReconnectModel = GameEnumType.RECONNECT_MODEL.RM_CHECKNET_LOGIN;
            }

            mReconnectNetFsm.SetData<VarInt>("RECONNECT_IDLE_NEXT_STATE", (int)GameEnumType.RECONNECT_STATUS.RS_NETTOLOGIN_PREPARE);

            if (bRecovery)
            {
                // The failure branches close the form with this stored id. Without bRecovery, the
                // id keeps its previous value.
                mReconnectSerialID = UIExtension.OpenUIForm(GameEntry.UI, Constant.UIFormID.UIReconnectForm, null);
            }
        }

        public int GetCurrentRecconectStatus()
        {
            return mReconnectNetFsm.GetData<VarInt>("RECONNECT_CURSTATUS");
        }

        public void OnReconnectEnterIdleState(int nReconnectStatus)
        {
            Log.Debug("OnReconnectEnterIdleState!!!!!!!!!!!!!!!!!!nReconnectStatus {0}", nReconnectStatus);
            Singleton<UIMaskController>.Instance.HideMask("TryLogin");

            switch (nReconnectStatus)
            {
                case (int)GameEnumType.RECONNECT_STATUS.RS_NET_REQ_TIMEOUT:
                    // On a timeout, the connect-failed box appears only when IsCheckVersion is
                    // true. Otherwise only the mask is hidden.
                    if (GameEntry.GameData.ContextData.IsCheckVersion)
                    {
                        if (UIExtension.HasUIForm(GameEntry.UI, Constant.UIFormID.UIReconnectForm))
                        {
                            GameEntry.UI.CloseUIForm(mReconnectSerialID.Value);
                        }

                        // The box id is kept so OnMessageBoxClose can match its close: button 0
                        // retries with recovery, and button 1 queues a return to login.
                        mReconnectNetFailedMBSerialID = UIExtension.OpenUIForm(GameEntry.UI, Constant.UIFormID.UIMessageBoxForm,
                            new object[] { GameEntry.Localization.GetString("Network.ConnectFailed"), null, null, 2 });
                    }
                    break;
                case (int)GameEnumType.RECONNECT_STATUS.RS_LOGIN_FAILED:
                    if (UIExtension.HasUIForm(GameEntry.UI, Constant.UIFormID.UIReconnectForm))
                    {
                        GameEntry.UI.CloseUIForm(mReconnectSerialID.Value);
                    }

                    // This shows the tip cached by the login response handler. Closing this box
                    // with any button returns to login.
                    mLoginFailedMBSerialID = UIExtension.OpenUIForm(GameEntry.UI, Constant.UIFormID.UIMessageBoxForm, new object[] { GameEntry.GameData.ServerCacheData.LoginResultTips, null, null, 1 });
                    break;
                case (int)GameEnumType.RECONNECT_STATUS.RS_RECOVERY_FAILED:
                    if (UIExtension.HasUIForm(GameEntry.UI, Constant.UIFormID.UIReconnectForm))
                    {
                        GameEntry.UI.CloseUIForm(mReconnectSerialID.Value);
                    }

                    mRecoveryFailedMBSerialID = UIExtension.OpenUIForm(GameEntry.UI, Constant.UIFormID.UIMessageBoxForm, new object[] { GameEntry.Localization.GetString("Network.ConnectFailed"), null, null, 2 });
                    break;
                case (int)GameEnumType.RECONNECT_STATUS.RS_LOGIN_SUCC:
                    Singleton<UIMaskController>.Instance.ForceCloseMask();
                    break;
                default:
                    // Any other status resets the model to unknown.
                    mReconnectModel = GameEnumType.RECONNECT_MODEL.RM_UNKNOW;
                    break;
            }
        }

        public void CloseNetwork(bool bReconnectLogin = false)
        {
            // The close is marked active only when there was a connection to close, so the
            // following closed event is not treated as a drop.
            if (Singleton<NetworkChannelHelper>.Instance.NetworkChannel.Connected)
            {
                mIsActiveCloseNet = true;
                Singleton<NetworkChannelHelper>.Instance.NetworkChannel.Close();
            }

            if (bReconnectLogin)
            {
                // The reconnect check is called directly here, because the active-close flag makes
                // OnNetworkClosed skip it.
                CheckReconnectStateAndFireReconnectEvent();
            }
        }

        private void OnMessageBoxClose(object sender, GameEventArgs e)
        {
            LuaCSharpEventArgs luaCSE = e as LuaCSharpEventArgs;

            if (luaCSE != null)
            {
                // These checks form an else-if chain: while a recovery-failed id is pending,
                // closes of the other two boxes are not examined. Each matched id is cleared so
                // its box is handled once.
                if (mRecoveryFailedMBSerialID != null)
                {
                    if (luaCSE.Param1 == mRecoveryFailedMBSerialID.Value)
                    {
                        if (luaCSE.Param2 == 0)
                        {
                            CheckConnectNetAndStartLogin(true, true);
                        }
                        else if (luaCSE.Param2 == 1)
                        {
                            GameEntry.GameLogic.SeqLogic.EventSequence.AddOneEvent(CommonEventArgs.Create(LuaEventID.EVENT_RETURN_LOGIN, null, 0, 0, 0));
                        }

                        mRecoveryFailedMBSerialID = null;
                    }
                    
                } else if (mLoginFailedMBSerialID != null)
                {
                    // Here the nullable id is compared to an int directly. Any button on the
                    // login-failed box returns to login.
                    if (luaCSE.Param1 == mLoginFailedMBSerialID)
                    {
                        GameEntry.GameLogic.SeqLogic.EventSequence.AddOneEvent(CommonEventArgs.Create(LuaEventID.EVENT_RETURN_LOGIN, null, 0, 0, 0));
                        mLoginFailedMBSerialID = null;
                    }
                }
                else if (mReconnectNetFailedMBSerialID != null)
                {
                    if (luaCSE.Param1 == mReconnectNetFailedMBSerialID.Value)
                    {
                        if (luaCSE.Param2 == 0)
                        {
                            CheckConnectNetAndStartLogin(true, true);
                        }
                        else if (luaCSE.Param2 == 1)
                        {
                            GameEntry.GameLogic.SeqLogic.EventSequence.AddOneEvent(CommonEventArgs.Create(LuaEventID.EVENT_RETURN_LOGIN, null, 0, 0, 0));
                        }
                        mReconnectNetFailedMBSerialID = null;
                    }
                }
            }
        }

        private void OnReconnectLogin(object sender, GameEventArgs e)
        {
            CommonEventArgs commE = e as CommonEventArgs;
            if (commE != null)
            {
                // Closing first marks the close as active, so the resulting closed event does not
                // queue a second reconnect.
                if (Singleton<NetworkChannelHelper>.Instance.NetworkChannel.Connected)
                {
                    CloseNetwork(false);
                }

                CheckConnectNetAndStartLogin(true, true);
            }
        }

        private void OnNetworkMissHeartBeat(object sender, GameEventArgs e)
        {
            NetworkMissHeartBeatEventArgs ne = (NetworkMissHeartBeatEventArgs)e;
            // Events from channels other than the main one are ignored, as in the closed and error
            // handlers.
            if (ne.NetworkChannel != Singleton<NetworkChannelHelper>.Instance.NetworkChannel)
            {
                return;
            }

            Log.Info("Network channel '{0}' miss heart beat '{1}' times.", ne.NetworkChannel.Name, ne.MissCount.ToString());

            // With MissBeatHeartCount at 2, a first miss only logs, and the second closes the
            // network and queues a reconnect.
            if (ne.MissCount < MissBeatHeartCount)
            {
                return;
            }

            if (!IsCheckBeatHeart)
                return;

            CloseNetwork(true);
        }

        private void OnNetworkClosed(object sender, GameEventArgs e)
        {
            NetworkClosedEventArgs ne = (NetworkClosedEventArgs)e;
            if (ne.NetworkChannel != Singleton<NetworkChannelHelper>.Instance.NetworkChannel)
            {
                return;
            }

            IsCheckBeatHeart = false;

            // A close not started by CloseNetwork counts as a drop and may queue a reconnect. The
            // flag is cleared afterwards either way.
            if (!mIsActiveCloseNet)
            {
                CheckReconnectStateAndFireReconnectEvent();
            }

            mIsActiveCloseNet = false;
        }

        private void OnNetworkError(object sender, GameEventArgs e)
        {
            NetworkErrorEventArgs ne = (NetworkErrorEventArgs)e;
            if (ne.NetworkChannel != Singleton<NetworkChannelHelper>.Instance.NetworkChannel)
            {
                return;
            }

            IsCheckBeatHeart = false;
            // Errors always attempt to queue a reconnect, with no active-close check.
            CheckReconnectStateAndFireReconnectEvent();
        }

        private void CheckReconnectStateAndFireReconnectEvent()
        {
            // The event is queued only when LoginLogic allows login and the FSM is in its idle
            // state, so a reconnect already under way is not restarted. OnReconnectLogin handles
            // the queued event.
            if (GameEntry.GameLogic.LoginLogic.IsCanRunLoginLogic() && mReconnectNetFsm.CurrentState.GetType() == typeof(ReconnectIdleState))
            {
                GameEntry.GameLogic.SeqLogic.EventSequence.AddOneEvent(CommonEventArgs.Create(LuaEventID.EVENT_START_RECONNECTLOGIN, null, 0, 0, 0));
            }
        }
    }
}
