/*
 * Fallback connection state that dials literal IP addresses directly, with no DNS lookup. On entry
 * it closes the channel and builds a candidate list. For connect types 3 or 4 the list holds only
 * the matching debug address. Otherwise it holds the backup IP (overridden by the ServerIP setting
 * when present), followed by the default proxy address. Each unstarted update connects to the head
 * of the list under a 30-second timeout. A timeout or channel error drops the head and returns to
 * the unstarted step. Success leads to NetStateConnectedState. After three attempts, or once the
 * list is empty, the state moves to NetStateConnectFailedState.
 */
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using UnityEngine;
using UnityGameFramework.Runtime;
using NetworkConnectedEventArgs = UnityGameFramework.Runtime.NetworkConnectedEventArgs;
using NetworkErrorEventArgs = UnityGameFramework.Runtime.NetworkErrorEventArgs;

namespace Galvaro.Net
{
    /// <summary>
    /// 最后的一个稻草状态 这个状态通过ip来直连 直到连接成功
    /// </summary>
    public class NetStateConnectTheLastStrawState : NetStateBase
    {
        /// <summary>
        /// Counts the Connect calls made since entry. Once it reaches MAX_TRY_COUNTS the state
        /// fails, however many candidates remain.
        /// </summary>
        private int mTryConnectCounts = 0;
        private INetworkChannel mNetworkChannel = null;
        /// <summary>
        /// Timeout timer for the attempt in flight; it is null when no timer was spawned or after
        /// StopConnectTimeoutTimer has cleared it.
        /// </summary>
        private GameTimer mConnectTimer = null;
        private const int MAX_TRY_COUNTS = 3;

        // 通过代理解析IP直连的集合
        private List<Tuple<IPAddress, int>> mLisTempTryConnect = new List<Tuple<IPAddress, int>>();
        /// <summary>
        /// Drives OnUpdate. UNSTART starts the next attempt, CONNECTING waits for a channel event
        /// or the timer, and CONNECTSUCCESS and CONNECTFAILED change state.
        /// </summary>
        private GameEnumType.TRYCONNECT_STEP_STATUS mTryConnectStepStatus = GameEnumType.TRYCONNECT_STEP_STATUS.TSS_UNSTART;

        protected override void OnEnter(IFsm<NetStateManager> netStateOwner)
        {
            base.OnEnter(netStateOwner);
            Log.Info("NetStateConnectTheLastStrawState OnEnter!");

            // OnLeave unsubscribes these handlers, so they only react while this state is active.
            AddEvents();
            mNetworkChannel = netStateOwner.Owner.NetworkChannel;
            // Closes whatever the previous state left open, so the first attempt starts on a
            // closed channel.
            mNetworkChannel.Close();

            mTryConnectStepStatus = GameEnumType.TRYCONNECT_STEP_STATUS.TSS_UNSTART;
            // Status, counter and list are reset on each entry because the fields keep their
            // values from any earlier entry of this same object.
            mTryConnectCounts = 0;

            // 清空列表
            mLisTempTryConnect.Clear();

            // 添加备用ip
            if (GameEntry.Setting.HasSetting("FrameworkSetting.ServerIP"))
            {
                // The setting replaces any backup IP already held in server data; the port still
                // comes from BackupsPort.
                GameEntry.GameData.ServerData.BackupsIP = GameEntry.Setting.GetString("FrameworkSetting.ServerIP");
            }
           
           // Debug connect types end OnEnter early, so the backup and default proxy entries are
           // never added. If the debug IP fails to parse, the list stays empty and the first
           // update reports failure.
           if(GameEntry.GameData.ServerData.ConnectType == 3)
           {
                IPAddress debugServerIP = null;
                // The server version is read from config, with 0 as the default value passed to
                // GetInt.
                GameEntry.GameData.ServerData.ServerVersion = (uint)GameEntry.Config.GetInt("Launch.Debug.ServerVersion1", 0);
                try
                {
                    debugServerIP = IPAddress.Parse(GameEntry.GameData.ServerData.DebugServerIP1);
                }
                catch (Exception e)
                {
                    Log.Error("ResolveAsync e:{0}", e.ToString());
                }

                if (debugServerIP != null)
                {
                    mLisTempTryConnect.Add(new Tuple<IPAddress, int>(debugServerIP, GameEntry.GameData.ServerData.DebugServerPort1));
                }
                return;
           } else if (GameEntry.GameData.ServerData.ConnectType == 4)
           {
                IPAddress debugServerIP = null;
                GameEntry.GameData.ServerData.ServerVersion = (uint)GameEntry.Config.GetInt("Launch.Debug.ServerVersion2", 0);
                try
                {
                    debugServerIP = IPAddress.Parse(GameEntry.GameData.ServerData.DebugServerIP2);
                }
                catch (Exception e)
                {
                    Log.Error("ResolveAsync e:{0}", e.ToString());
                }

                if (debugServerIP != null)
                {
                    mLisTempTryConnect.Add(new Tuple<IPAddress, int>(debugServerIP, GameEntry.GameData.ServerData.DebugServerPort2));
                }
                return;
            } 
           
            // Order matters here. When both the backup and the default proxy parse, the backup is
            // attempted first, and the default proxy only after the backup times out or errors.
            if (!string.IsNullOrEmpty(GameEntry.GameData.ServerData.BackupsIP))
            {
                IPAddress server = null;
                try
                {
                    Log.Debug("Parse BackpuIP:{0}", GameEntry.GameData.ServerData.BackupsIP);
                    // IPAddress.Parse accepts only literal addresses, so a hostname here throws
                    // and is logged and skipped rather than resolved.
                    server = IPAddress.Parse(GameEntry.GameData.ServerData.BackupsIP);
                }
                catch (Exception e)
                {
                    Log.Error("ResolveAsync e:{0}", e.ToString());
                }

                if (server != null)
                {
                    mLisTempTryConnect.Add(new Tuple<IPAddress, int>(server, GameEntry.GameData.ServerData.BackupsPort));
                }
            }

            // 添加默认的备用
            IPAddress serverDefaultIPInfo = null;
            try
            {
                // The default proxy is always attempted. A null or malformed key throws into the
                // catch below and adds nothing.
                serverDefaultIPInfo = IPAddress.Parse(GameEntry.GameData.ServerData.DefaultProxyIPInfo.Key);
            }
            catch (Exception e)
            {
                Log.Error("ResolveAsync e:{0}", e.ToString());
            }

            if (serverDefaultIPInfo != null)
            {
                mLisTempTryConnect.Add(new Tuple<IPAddress, int>(serverDefaultIPInfo, GameEntry.GameData.ServerData.DefaultProxyIPInfo.Value));
            }
        }

        protected override void OnUpdate(IFsm<NetStateManager> netStateOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(netStateOwner, elapseSeconds, realElapseSeconds);
            Log.Debug("NetStateConnectTheLastStrawState OnUpdate StepStatus[{0}] TryCounts[{1}] LisTempTryCount[{2}]", mTryConnectStepStatus, mTryConnectCounts, mLisTempTryConnect.Count);
            // CONNECTING has no case, so while an attempt is in flight an update only logs.
            // Progress then comes from the event handlers or the timeout.
            switch (mTryConnectStepStatus)
            {
                case GameEnumType.TRYCONNECT_STEP_STATUS.TSS_UNSTART:
                    UpdateTryConnnect();
                    break;

                case GameEnumType.TRYCONNECT_STEP_STATUS.TSS_CONNECTSUCCESS:
                    // 准备进入服务器
                    ChangeState<NetStateConnectedState>(netStateOwner);
                    break;

                case GameEnumType.TRYCONNECT_STEP_STATUS.TSS_CONNECTFAILED:
                    ChangeState<NetStateConnectFailedState>(netStateOwner);
                    break;
            }
        }

        /// <summary>
        /// 尝试连接的流程
        /// </summary>
        private void UpdateTryConnnect()
        {
            Log.Debug("NetStateConnectTheLastStrawState UpdateTryConnect StepStatus[{0}] TryCounts[{1}] LisTempTryCount[{2}]", mTryConnectStepStatus, mTryConnectCounts, mLisTempTryConnect.Count);
            if (mTryConnectStepStatus == GameEnumType.TRYCONNECT_STEP_STATUS.TSS_CONNECTING)
            {
                // 不处理
            }
            else
            {
                // 未开始尝试连接
                if (mTryConnectCounts < MAX_TRY_COUNTS && mLisTempTryConnect.Count > 0)
                {
                    Log.Debug("<color=#FF4040>NetStateConnectTheLastStrawState TryConnect IP:{0} </color>", mLisTempTryConnect[0]);
                    // Closed before each attempt, so a new Connect never starts on a channel still
                    // open from the previous one.
                    mNetworkChannel.Close();
                    // CONNECTING is set before Connect, so an error event raised during the call
                    // already finds the attempt in flight.
                    mTryConnectStepStatus = GameEnumType.TRYCONNECT_STEP_STATUS.TSS_CONNECTING;
                    // The URL slot is empty because these candidates come from literal IPs, not
                    // resolved hostnames.
                    GameEntry.GameData.ServerData.CurrentUsedIPInfo = new Tuple<string, IPAddress, int>(string.Empty, mLisTempTryConnect[0].Item1, mLisTempTryConnect[0].Item2);
                    mNetworkChannel.Connect(mLisTempTryConnect[0].Item1, mLisTempTryConnect[0].Item2);

                    // After 30 seconds without a connected event, the callback treats the attempt
                    // like an error and moves on to the next candidate.
                    mConnectTimer = GameEntry.Timer.SpawnTimer(30, ConnectTimeOutCallback);
                    mTryConnectCounts++;
                }
                else
                {
                    // 失败
                    Log.Debug("<color=#FF4040>NetStateConnectTheLastStrawState Connect failed! </color>");
                    // The next update switches to NetStateConnectFailedState.
                    mTryConnectStepStatus = GameEnumType.TRYCONNECT_STEP_STATUS.TSS_CONNECTFAILED;
                }
            }
        }

        private void ConnectTimeOutCallback()
        {
            this.SetReconnect();
        }

        /// <summary>
        /// Shared by the timeout and error paths. It closes the channel, returns to UNSTART so the
        /// next update retries, and drops the failed head so that retry uses the following
        /// candidate. The attempt counter is not reset, so retries stay bounded by MAX_TRY_COUNTS.
        /// </summary>
        private void SetReconnect()
        {
            mNetworkChannel.Close();
            mTryConnectStepStatus = GameEnumType.TRYCONNECT_STEP_STATUS.TSS_UNSTART;
            if (mLisTempTryConnect.Count > 0)
            {
                Log.Debug("OnConnectTimeOut! IP:{0}", mLisTempTryConnect[0]);
                mLisTempTryConnect.RemoveAt(0);
            }
        }

        protected override void OnLeave(IFsm<NetStateManager> netStateOwner, bool isShutdown)
        {
            base.OnLeave(netStateOwner, isShutdown);
            // Stops a pending timeout, so it cannot close the channel or drop a candidate after
            // the machine has left this state.
            StopConnectTimeoutTimer();
            RemoveEvents();
        }


        #region 事件监听
        private void AddEvents()
        {
            GameEntry.Event.Subscribe(NetworkConnectedEventArgs.EventId, OnNetworkConnected);
            GameEntry.Event.Subscribe(NetworkErrorEventArgs.EventId, OnNetworkError);
        }

        private void RemoveEvents()
        {
            GameEntry.Event.Unsubscribe(NetworkConnectedEventArgs.EventId, OnNetworkConnected);
            GameEntry.Event.Unsubscribe(NetworkErrorEventArgs.EventId, OnNetworkError);
        }

        private void OnNetworkError(object sender, GameEventArgs e)
        {
            NetworkErrorEventArgs ne = (NetworkErrorEventArgs)e;
            // Network events are raised for every channel, so events from other channels are
            // ignored.
            if (ne.NetworkChannel != mNetworkChannel)
            {
                return;
            }

            Log.Error("Last OnNetworkError!!! mTryConnectStepStatus:{0}", mTryConnectStepStatus);
            // Errors outside an attempt, such as after success, leave the candidate list
            // untouched.
            if (mTryConnectStepStatus == GameEnumType.TRYCONNECT_STEP_STATUS.TSS_CONNECTING)
            {
                // The timer is stopped first so it cannot fire later and drop a second candidate
                // for the same failure.
                this.StopConnectTimeoutTimer();
                this.SetReconnect();
            }
        }

        private void OnNetworkConnected(object sender, GameEventArgs e)
        {
            NetworkConnectedEventArgs ne = (NetworkConnectedEventArgs)e;
            if (ne.NetworkChannel != mNetworkChannel)
            {
                return;
            }

            // Only the status is set here; the switch to NetStateConnectedState happens on the
            // next OnUpdate.
            mTryConnectStepStatus = GameEnumType.TRYCONNECT_STEP_STATUS.TSS_CONNECTSUCCESS;
            this.StopConnectTimeoutTimer();

            Log.Info("NetStateTryConnectState Network channel '{0}' connected, local address '{1}', remote address '{2}'.", ne.NetworkChannel.Name, ne.NetworkChannel.Socket.LocalEndPoint.ToString(), ne.NetworkChannel.Socket.RemoteEndPoint.ToString());
        }

        private void StopConnectTimeoutTimer()
        {
            // Does nothing when there is no timer or it has already stopped. Otherwise it stops
            // the timer, hands it back through UnspawnTimer, and clears the field.
            if (mConnectTimer != null && !mConnectTimer.Stop)
            {
                mConnectTimer.StopTimer(false);
                GameEntry.Timer.UnspawnTimer(mConnectTimer.TimerID);
                mConnectTimer = null;
            }
        }
        #endregion
    }
}
