/*
 * First-stage connection state that reaches the server through hostnames. On entry it may reuse
 * addresses already resolved into shared server data, preferring ones not yet used. If there are
 * none, it starts asynchronous DNS lookups for every proxy URL, and later updates fold the
 * finished lookups into the candidate list while attempts run. Each unstarted update dials the
 * head candidate under a 30-second timeout and records it as used; a timeout or error drops the
 * head. A connected event leads to NetStateConnectedState. After five attempts the state hands
 * over to NetStateConnectTheLastStrawState.
 */
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using UnityGameFramework.Runtime;
using NetworkConnectedEventArgs = UnityGameFramework.Runtime.NetworkConnectedEventArgs;
using NetworkErrorEventArgs = UnityGameFramework.Runtime.NetworkErrorEventArgs;

namespace Galvaro.Net
{
    public class NetStateTryConnectState : NetStateBase
    {
        /// <summary>
        /// Counts attempts, including the 1-second waits made when no candidate was available; it
        /// is compared against MAX_TRY_COUNTS.
        /// </summary>
        private int mTryConnectCounts = 0;
        private INetworkChannel mNetworkChannel = null;
        private GameTimer mConnectTimer = null;
        private const int MAX_TRY_COUNTS = 5;

        // 需解析的urlInfo集合
        private List<KeyValuePair<string, int>> mLisNeedParseUrl = new List<KeyValuePair<string, int>>();
        /// <summary>
        /// Lookup tasks keyed by URL and port; each entry is removed once its task has finished.
        /// </summary>
        private Dictionary<KeyValuePair<string, int>, Task<IPAddress[]>> mDicResolveTask = new Dictionary<KeyValuePair<string, int>,
                Task<IPAddress[]>>();
        /// <summary>
        /// Candidates stored as URL, address and port; the head is what the next attempt dials.
        /// </summary>
        private List<Tuple<string, IPAddress, int>> mLisTempTryConnect = new List<Tuple<string, IPAddress, int>> ();
        private GameEnumType.TRYCONNECT_STEP_STATUS mTryConnectStepStatus = GameEnumType.TRYCONNECT_STEP_STATUS.TSS_UNSTART;

        protected override void OnEnter(IFsm<NetStateManager> netStateOwner)
        {
            base.OnEnter(netStateOwner);
            Log.Info("<color=#00EEEE>NetStateTryConnectState OnEnter!</color>");

            AddEvents();
            mNetworkChannel = netStateOwner.Owner.NetworkChannel;

            mTryConnectStepStatus = GameEnumType.TRYCONNECT_STEP_STATUS.TSS_UNSTART;

            // Must run before StartResolveUrl, which walks the URL list this call fills.
            PrepareParseUrl();
            StartResolveUrl();
        }

        public void StartResolveUrl()
        {
            mDicResolveTask.Clear();
            foreach(var item in mLisNeedParseUrl)
            {
                Log.Debug("<color=#FF4040>StartResolveUrl:{0}</color>", item);
                // Each key must be an absolute URI because the Uri constructor throws otherwise.
                // The port comes from the pair's value, not from the URI.
                var uri = new Uri(item.Key);
                mDicResolveTask.Add(item, ResolveAsync(uri));
            }
        }

        /// <summary>
        /// A SocketException from DNS is logged and yields null, which UpdateCheckResolve reports
        /// as a parse failure.
        /// </summary>
        private async Task<IPAddress[]> ResolveAsync(Uri uri)
        {
            // DnsSafeHost gives the bare host, for example without IPv6 brackets, in the form Dns
            // accepts.
            var host = uri.DnsSafeHost;

            IPAddress[] hostAddresses = null;

            SocketException dnsException = null;
            try
            {
                hostAddresses = (await Dns.GetHostEntryAsync(host)).AddressList;
            }
            catch (SocketException ex)
            {
                dnsException = ex;
            }

            if (dnsException != null)
            {
                Log.Error("ResolveAsync uri:{0} e:{1}", uri.ToString(), dnsException.ToString());
            }

            return hostAddresses;
        }

        // 准备解析的IP
        private void PrepareParseUrl()
        {
            mLisNeedParseUrl.Clear();
            mLisTempTryConnect.Clear();
            // 如果资源里已经解析到IP了，直接用
            if (GameEntry.GameData.ServerData.ParsedUrlIPInfo.Count > 0)
            {
                // 拿到没有尝试过连接的IPInfo
                mLisTempTryConnect = GameEntry.GameData.ServerData.ParsedUrlIPInfo.Where((a) =>
                {
                    return !GameEntry.GameData.ServerData.AlreadyUsedIP.Contains(a);
                }).ToList();
                // 如果没有IPInfo可连接，则从已经尝试过的IPInfo里拿一个尝试一下
                if (mLisTempTryConnect.Count == 0)
                {
                    mLisTempTryConnect.AddRange(GameEntry.GameData.ServerData.ParsedUrlIPInfo);
                    GameEntry.GameData.ServerData.AlreadyUsedIP.Clear();
                }
                // Returning here leaves the URL list empty, so StartResolveUrl starts no lookups.
                return;
            }

            // 如果资源里没有解析到IP，把地址集合里的Url需要解析
            mLisNeedParseUrl.AddRange(GameEntry.GameData.ServerData.ProxyUrlInfo);
        }

        protected override void OnUpdate(IFsm<NetStateManager> netStateOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(netStateOwner, elapseSeconds, realElapseSeconds);
            switch (mTryConnectStepStatus)
            {
                case GameEnumType.TRYCONNECT_STEP_STATUS.TSS_UNSTART:
                    UpdateTryConnnect();
                    // Connect runs before the resolve check, so on the first uncached update the
                    // list may still be empty and a 1-second wait is scheduled instead.
                    UpdateCheckResolve();
                    break;
                case GameEnumType.TRYCONNECT_STEP_STATUS.TSS_CONNECTING:
                    // Lookups keep being polled during an attempt, so addresses resolved meanwhile
                    // join the list for later attempts.
                    UpdateCheckResolve();
                    break;
                case GameEnumType.TRYCONNECT_STEP_STATUS.TSS_CONNECTSUCCESS:
                    ChangeState<NetStateConnectedState>(netStateOwner);
                    break;
                case GameEnumType.TRYCONNECT_STEP_STATUS.TSS_GOTOGETSTRAW:
                    ChangeState<NetStateConnectTheLastStrawState>(netStateOwner);
                    break;
            }
        }

        /// <summary>
        /// 尝试连接的流程
        /// </summary>
        private void UpdateTryConnnect()
        {
            if (mTryConnectStepStatus == GameEnumType.TRYCONNECT_STEP_STATUS.TSS_CONNECTING)
            {
                // 不处理
            }
            else
            {
                // 未开始尝试连接
                if (mTryConnectCounts < MAX_TRY_COUNTS)
                {
                    // 从已用IP中拿一个重新试
                    if (mLisTempTryConnect.Count <= 0 && GameEntry.GameData.ServerData.AlreadyUsedIP.Count > 0)
                    {
                        mLisTempTryConnect.Add(GameEntry.GameData.ServerData.AlreadyUsedIP[0]);
                        GameEntry.GameData.ServerData.AlreadyUsedIP.RemoveAt(0);
                    }

                    if (mLisTempTryConnect.Count > 0)
                    {
                        Log.Debug("<color=#FF4040>TryConnect Url:{0} IP:{1} Port:{2}</color>", mLisTempTryConnect[0].Item1, mLisTempTryConnect[0].Item2,
                            mLisTempTryConnect[0].Item3);
                        mNetworkChannel.Close();
                        
                        GameEntry.GameData.ServerData.CurrentUsedIPInfo = mLisTempTryConnect[0];
                        mNetworkChannel.Connect(mLisTempTryConnect[0].Item2, mLisTempTryConnect[0].Item3);

                        // Marked as used before the outcome is known, so later lookups or entries
                        // skip it until every cached address has been used.
                        GameEntry.GameData.ServerData.AlreadyUsedIP.Add(mLisTempTryConnect[0]);

                        mConnectTimer = GameEntry.Timer.SpawnTimer(30, ConnectTimeOutCallback);
                    }
                    else
                    {
                        Log.Debug("TryConnect Error! mLisTempTryConnect's count is 0");
                        // Nothing to dial yet, so a 1-second timer waits for lookups and its
                        // callback returns to UNSTART. This wait still counts as an attempt; with
                        // no cache and slow DNS, five such waits reach the limit and the
                        // last-straw state follows.
                        mConnectTimer = GameEntry.Timer.SpawnTimer(1f, ConnectTimeOutCallback, false);
                    }
                    // Both branches enter CONNECTING and count one attempt; only the timer
                    // callback or a channel event leaves this step.
                    mTryConnectStepStatus = GameEnumType.TRYCONNECT_STEP_STATUS.TSS_CONNECTING;
                    mTryConnectCounts++;
                }
                else
                {
                    // 最后一个稻草
                    mTryConnectStepStatus = GameEnumType.TRYCONNECT_STEP_STATUS.TSS_GOTOGETSTRAW;
                }
            }
        }

        /// <summary>
        /// Polls the lookup tasks without blocking; Result is read only from completed tasks. Each
        /// new address is added once to the shared parsed cache, and added to the candidates if it
        /// was never used. Finished or null tasks are collected and removed after the loop, because
        /// the dictionary cannot change while it is being enumerated.
        /// </summary>
        private void UpdateCheckResolve()
        {
            var donwKeys = new List<KeyValuePair<string, int>>();
            foreach (var item in mDicResolveTask)
            {
                if (item.Value != null)
                {
                    if (item.Value.GetAwaiter().IsCompleted)
                    {
                        var dnsResult = item.Value.Result;
                        if (dnsResult == null)
                        {
                            Log.Warning("ParseUrl Error!");
                        }
                        else
                        {
                            for (var i = 0; i < dnsResult.Length; ++i)
                            {
                                var temp = new Tuple<string, IPAddress, int>(item.Key.Key, dnsResult[i], item.Key.Value);
                                // Tuples compare by value, so the same URL, address and port from
                                // a repeated lookup is not added twice.
                                if (!GameEntry.GameData.ServerData.ParsedUrlIPInfo.Contains(temp))
                                {
                                    Log.Debug("<color=#FF4040>UpdateCheckResolve ParsedUrlIP:{0}</color>", dnsResult[i]);
                                    GameEntry.GameData.ServerData.ParsedUrlIPInfo.Add(temp);
                                    if (!GameEntry.GameData.ServerData.AlreadyUsedIP.Contains(temp))
                                    {
                                        mLisTempTryConnect.Add(temp);
                                    }
                                }
                            }
                        }
                        donwKeys.Add(item.Key);
                    }
                }
                else
                {
                    donwKeys.Add(item.Key);
                }
            }
            foreach(var item in donwKeys)
            {
                mDicResolveTask.Remove(item);
            }
        }

        /// <summary>
        /// Shared by the timer and OnNetworkError. It closes the channel, returns to UNSTART and
        /// drops the head candidate, so the next update dials the one after it.
        /// </summary>
        private void ConnectTimeOutCallback()
        {
            mNetworkChannel.Close();
            mTryConnectStepStatus = GameEnumType.TRYCONNECT_STEP_STATUS.TSS_UNSTART;

            if (mLisTempTryConnect.Count > 0)
            {
                Log.Warning("OnConnectTimeOut! IP:{0}", mLisTempTryConnect[0]);
                mLisTempTryConnect.RemoveAt(0);
            }
            // When this runs from an error event, stopping the timer keeps the timeout from firing
            // afterwards and dropping a second candidate.
            this.StopConnectTimeoutTimer();
        }

        protected override void OnLeave(IFsm<NetStateManager> netStateOwner, bool isShutdown)
        {
            base.OnLeave(netStateOwner, isShutdown);
            // Stops a pending timeout, so it cannot reset status or close the channel after this
            // state is left.
            this.StopConnectTimeoutTimer();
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

        private void OnNetworkConnected(object sender, GameEventArgs e)
        {
            NetworkConnectedEventArgs ne = (NetworkConnectedEventArgs)e;
            // Network events are raised for every channel, so events from other channels are
            // ignored.
            if (ne.NetworkChannel != mNetworkChannel)
            {
                return;
            }

            // Only the status is set here; the switch to NetStateConnectedState happens on the
            // next OnUpdate.
            mTryConnectStepStatus = GameEnumType.TRYCONNECT_STEP_STATUS.TSS_CONNECTSUCCESS;
            this.StopConnectTimeoutTimer();

            Log.Info("<color=#00EEEE>NetStateTryConnectState Network channel '{0}' connected, local address '{1}', remote address '{2}'.</color>", ne.NetworkChannel.Name, ne.NetworkChannel.Socket.LocalEndPoint.ToString(), ne.NetworkChannel.Socket.RemoteEndPoint.ToString());
        }

        private void OnNetworkError(object sender, GameEventArgs e)
        {
            NetworkErrorEventArgs ne = (NetworkErrorEventArgs)e;
            if (ne.NetworkChannel != mNetworkChannel)
            {
                return;
            }

            // Errors outside an attempt are ignored, so they do not drop a candidate.
            if (mTryConnectStepStatus == GameEnumType.TRYCONNECT_STEP_STATUS.TSS_CONNECTING)
            {
                ConnectTimeOutCallback();
            }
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
