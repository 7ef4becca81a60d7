/*
 * Runs a login attempt against the game server during reconnect, with a per-attempt timeout and a
 * cap on attempts. The attempt count is kept in the FSM data key RECONNECT_TRYLOGINCOUNTS. This
 * lets it survive the trips through ReconnectNetState that each timeout triggers. The first update
 * either logs in, or sends control to ReconnectNetState to connect and come back. Later updates
 * wait for the login event handled by OnLoginSuccess. A success goes to
 * ReconnectRecoveryLogicPrepareState and a failure to ReconnectLoginFailedState. On timeout, a
 * count below the cap forces a reconnect and retry. Reaching the cap ends in failure.
 */
using System;
using GameFramework.Event;
using GameFramework.Fsm;
using UnityGameFramework.Runtime;
using static Galvaro.GameEnumType;

namespace Galvaro.Net
{
    public class ReconnectNetTryLoginState : ReconnectState
    {
        private bool mIsRunTryLoginLogic;
        /// <summary>
        /// The initializer is replaced in OnEnter with 3.5 seconds, the wait allowed per login
        /// attempt.
        /// </summary>
        private float mWaitLoginTime = 0.3f;
        private float mTempWaitingLoginTime;
        /// <summary>
        /// The initializer is replaced in OnEnter with 5, the number of attempts allowed before
        /// giving up.
        /// </summary>
        private int mTryLoginCounts = 3;
        private int mTempTryLoginCounts;
        private bool mReceiveLoginResponse;
        private int mLoginResult;

        protected override void OnEnter(IFsm<ReconnectNetAndLoginLogic> netStateOwner)
        {
            base.OnEnter(netStateOwner);
            Log.Debug("<color=#99ff00>ReconnectNetTryLoginState OnEnter! Time:{0}</color>", DateTime.Now);
            AddEvents();
            mIsRunTryLoginLogic = false;
            mReceiveLoginResponse = false;
            mLoginResult = 0;
            mWaitLoginTime = 3.5f;
            mTempWaitingLoginTime = 0f;
            mTryLoginCounts = 5;
            // Reads the count left by earlier entries; a fresh reconnect without the key starts
            // from 0.
            if (netStateOwner.HasData("RECONNECT_TRYLOGINCOUNTS")) {
                mTempTryLoginCounts = (int)netStateOwner.GetData<VarInt>("RECONNECT_TRYLOGINCOUNTS");
            } else {
                mTempTryLoginCounts = 0;
            }
            Log.Debug("ReconnectNetTryLoginState Current TryLoginCounts:{0} Time:{1}", mTempTryLoginCounts, DateTime.Now);
            netStateOwner.SetData<VarInt>("RECONNECT_CURSTATUS", (int)RECONNECT_STATUS.RECONNECT_STATE_TRYLOGIN);
            GameEntry.GameLogic.SeqLogic.EventSequence.ClearSequence();
        }

        protected override void OnUpdate(IFsm<ReconnectNetAndLoginLogic> netStateOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(netStateOwner, elapseSeconds, realElapseSeconds);
            // The first update runs once per entry and decides between logging in now and
            // reconnecting first.
            if (!mIsRunTryLoginLogic) {
                mIsRunTryLoginLogic = true;
                if (Singleton<NetworkChannelHelper>.Instance.NetworkChannel.Connected) {
                    TryLoginOnce(netStateOwner);
                    return;
                }
                Log.Debug("TryLogin but the net is not connected!");
                // TRYLOGIN as the next step makes ReconnectNetState return here once the channel
                // is connected.
                netStateOwner.SetData<VarInt>("CONNECTNET_NEXT_STEP", (int)RECONNECT_TYPE.RECONNECT_LOGIN_STATE_TRYLOGIN);
                ChangeState<ReconnectNetState>(netStateOwner);
                return;
            }
            if (mReceiveLoginResponse) {
                // mLoginResult comes from the login event's Param1; 0 is the only value treated as
                // success.
                if (mLoginResult == 0) {
                    ChangeState<ReconnectRecoveryLogicPrepareState>(netStateOwner);
                    return;
                }
                ChangeState<ReconnectLoginFailedState>(netStateOwner);
                return;
            }
            // The timer is reset in TryLoginOnce, so it measures the wait for the current attempt
            // only.
            mTempWaitingLoginTime += realElapseSeconds;
            if (mTempWaitingLoginTime >= mWaitLoginTime) {
                Log.Debug("TryLogin Time out! Check Try next! TryLoginCounts:{0} TeimWaitingLoginTime:{1} Time:{2}", mTempTryLoginCounts, mTempWaitingLoginTime, DateTime.Now);
                Singleton<UIMaskController>.Instance.HideMask("kGameServerLoginRequest");
                if (netStateOwner.HasData("RECONNECT_TRYLOGINCOUNTS")) {
                    // Example with the cap of 5: attempts 1 to 4 each time out and loop through a
                    // forced reconnect; when attempt 5 times out the stored count is 5, which
                    // meets the cap and ends in ReconnectLoginFailedState.
                    if ((int)netStateOwner.GetData<VarInt>("RECONNECT_TRYLOGINCOUNTS") >= mTryLoginCounts) {
                        GameEntry.Event.Fire(ReconnectAndLoginEventArgs.EventId, ReconnectAndLoginEventArgs.Create(
                            (int)RECONNECT_PROGRESS.RECONNECT_TRYLOGIN_FAILED, 0));
                        // Removing the count lets a later reconnect start again from zero
                        // attempts.
                        netStateOwner.RemoveData("RECONNECT_TRYLOGINCOUNTS");
                        netStateOwner.SetData<VarInt>("RECONNECT_CURSTATUS", (int)RECONNECT_STATUS.RECONNECT_STATE_TRYLOGIN);
                        ChangeState<ReconnectLoginFailedState>(netStateOwner);
                        return;
                    }
                } else {
                    // Without the key the cap cannot be checked, so the code logs an error and
                    // still retries.
                    Log.Error("Can't find the param:RECONNECT_TRYLOGINCOUNTS");
                }
                // RECONNECT_CN_OPEN_NET makes ReconnectNetState close and reopen the channel
                // before returning here for the next attempt.
                netStateOwner.SetData<VarInt>("RECONNECT_FORCERECONNECT", (int)RECONNECT_CON_NET_CONTROL.RECONNECT_CN_OPEN_NET);
                netStateOwner.SetData<VarInt>("CONNECTNET_NEXT_STEP", (int)RECONNECT_TYPE.RECONNECT_LOGIN_STATE_TRYLOGIN);
                ChangeState<ReconnectNetState>(netStateOwner);
            }
        }

        protected override void OnLeave(IFsm<ReconnectNetAndLoginLogic> netStateOwner, bool isShutdown)
        {
            base.OnLeave(netStateOwner, isShutdown);
            RemoveEvents();
        }

        private void AddEvents()
        {
            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_LOGIN_LOGINSUCCESS, OnLoginSuccess);
        }

        private void RemoveEvents()
        {
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_LOGIN_LOGINSUCCESS, OnLoginSuccess);
        }

        private void TryLoginOnce(IFsm<ReconnectNetAndLoginLogic> netStateOwner)
        {
            // The count is stored back into the FSM data at once, so the value checked on timeout
            // and read on re-entry includes this attempt.
            mTempTryLoginCounts++;
            mTempWaitingLoginTime = 0f;
            netStateOwner.SetData<VarInt>("RECONNECT_TRYLOGINCOUNTS", mTempTryLoginCounts);
            GameEntry.Event.Fire(ReconnectAndLoginEventArgs.EventId, ReconnectAndLoginEventArgs.Create(
                (int)RECONNECT_PROGRESS.RECONNECT_CHECKLOGIN, mTempTryLoginCounts));
            Log.Debug("TryLoginOnce!! CurrentTryCounts:{0} Time:{1}", mTempTryLoginCounts, DateTime.Now);
            GameEntry.GameLogic.LoginLogic.StartLogin();
            // Set right after StartLogin, the cached result becomes -1 and its tip text the
            // localized timeout message.
            GameEntry.GameData.ServerCacheData.LoginResult = -1;
            GameEntry.GameData.ServerCacheData.LoginResultTips = GameEntry.Localization.GetString("Common.UIReconnectForm.LoginTimeout");
        }

        /// <summary>
        /// Handles both outcomes despite its name: Param1 sets mLoginResult, which OnUpdate uses to
        /// pick the next state, while the cached LoginResult decides which progress event fires and
        /// whether the server address is saved.
        /// </summary>
        private void OnLoginSuccess(object sender, GameEventArgs e)
        {
            Log.Debug("ReconnectNetTryLoginState OnLoginSuccess! LoginResult:{0} Time:{1}", GameEntry.GameData.ServerCacheData.LoginResult, DateTime.Now);
            CommonEventArgs vfResultData = e as CommonEventArgs;
            mReceiveLoginResponse = true;
            mLoginResult = (int)vfResultData.Param1;
            if (GameEntry.GameData.ServerCacheData.LoginResult == 0) {
                // These steps run only when the cached result is 0, which means the value of -1
                // set in TryLoginOnce has been replaced.
                GameEntry.GameLogic.ReconnectLoginLogic.IsCheckBeatHeart = true;
                // Saves the IP from Item2 and the port from Item3 of the address in use, so the
                // settings keep the server that accepted this login.
                GameEntry.Setting.SetString("FrameworkSetting.ServerIP", GameEntry.GameData.ServerData.CurrentUsedIPInfo.Item2.ToString());
                GameEntry.Setting.SetInt("FrameworkSetting.ServerPort", GameEntry.GameData.ServerData.CurrentUsedIPInfo.Item3);
                GameEntry.Event.Fire(ReconnectAndLoginEventArgs.EventId, ReconnectAndLoginEventArgs.Create(
                  (int)RECONNECT_PROGRESS.RECONNECT_TRYLOGIN_SUCCESS, mTempTryLoginCounts));
                return;
            }
            GameEntry.Event.Fire(ReconnectAndLoginEventArgs.EventId, ReconnectAndLoginEventArgs.Create(
              (int)RECONNECT_PROGRESS.RECONNECT_TRYLOGIN_FAILED, mTempTryLoginCounts));
        }

    }
}
