/*
 * Procedure that fills the server data from the launch config, makes sure the HrNetwork channel
 * exists, and starts a connection through the reconnect logic. It then waits for the first
 * NetStateEventArgs event before switching to ProcedureCheckVersion. The event handler only sets
 * mNetStateReceive and OnUpdate polls that flag, so the state change happens on the next OnUpdate
 * after the event.
 */
using static Galvaro.GameEnumType;
using Galvaro.Net;
using UnityEngine;
using UnityEngine.UI;
using UnityGameFramework.Runtime;
using UnityEngine.SceneManagement;
using GameFramework.Fsm;
using GameFramework.Procedure;
using GameFramework.Event;
using System;
using DG.Tweening;
using Galvaro.SDK;
using GameFramework;

namespace Galvaro
{
    public class ProcedureLaunchConnectNet : ProcedureBase
    {
        private bool mNetStateReceive;
        private GameFramework.Network.INetworkChannel mDefaultNetworkChannel;

        protected override void OnEnter(IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);
            AddEvents();

            // Launch.Version is read as an int and cast to uint, so a negative value wraps around
            // to a large number.
            GameEntry.GameData.ServerData.ServerVersion = (uint)GameEntry.Config.GetInt("Launch.Version");
            GameEntry.GameData.ServerData.GameType = GameEntry.Config.GetInt("Launch.GameType");
            GameEntry.GameData.ServerData.GameCode = GameEntry.Config.GetInt("Launch.GameCode");

            Log.Info("InitGameInfo ServerVersion:{0} GameType:{1} GameCode:{2}", GameEntry.GameData.ServerData.ServerVersion, GameEntry.GameData.ServerData.GameType, GameEntry.GameData.ServerData.GameCode);

            if (!GameEntry.Network.HasNetworkChannel("HrNetwork"))
            {
                mDefaultNetworkChannel = GameEntry.Network.CreateNetworkChannel("HrNetwork", Singleton<NetworkChannelHelper>.Instance);
            }

            GameEntry.GameLogic.ReconnectLoginLogic.CheckConnectNet();

            // Cleared on every entry so that a flag left over from an earlier visit does not
            // trigger an immediate switch.
            mNetStateReceive = false;
        }

        protected override void OnUpdate(IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);

            if (mNetStateReceive)
            {
                ChangeState<ProcedureCheckVersion>(procedureOwner);
            }
        }

        protected override void OnLeave(IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            base.OnLeave(procedureOwner, isShutdown);
            RemoveEvents();
        }

        void AddEvents()
        {
            GameEntry.Event.Subscribe(NetStateEventArgs.EventId, OnNetworkConnected);
        }

        void RemoveEvents()
        {
            GameEntry.Event.Unsubscribe(NetStateEventArgs.EventId, OnNetworkConnected);
        }

        void OnNetworkConnected(object sender, GameEventArgs e)
        {
            // NetState is not read, so any network state event, whatever its value, lets the
            // procedure move on.
            mNetStateReceive = true;
        }
    }
}
