/*
 * Procedure that loads the version-check scene, waits for a network connection, asks the server
 * for the app version, and then either moves on to ProcedurePrimaryPreload or sends the player
 * into an app update. OnUpdate drives a small step machine held in mCheckVersionStep:
 * CS_LOADINGSCENE polls the additive scene load and the connection, CS_CHECKVERSION sends the
 * request once, CS_DOWNLOADING waits, and CS_STEPNEXT changes state. The step out of
 * CS_DOWNLOADING is taken either by OnReceiveVersionInfo or by the cancel button of the update
 * prompt. OnReceiveVersionInfo handles the ApkVersionInfoEventArgs event, which is subscribed in
 * OnEnter and removed in OnLeave.
 */
using UnityEngine;
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Procedure;
using UnityGameFramework.Runtime;
using UnityEngine.SceneManagement;
using static Galvaro.GameEnumType;
using Galvaro.Net;
using Galvaro.SDK;

namespace Galvaro
{
    /// <summary>
    /// 版本检查流程。
    /// </summary>
    public class ProcedureCheckVersion : ProcedureBase
    {
        private AsyncOperation mLoadSceneAsync;

        private CHECKVERSION_STEPS mCheckVersionStep;
        private UICheckVersion mCheckVersionView;
        private bool mIsRemoveLoadingImage;
        private GameFramework.Network.INetworkChannel mDefaultNetworkChannel;
        private bool mIsSendVersionInfoRequest;

        /// <summary>
        /// Set once the network-failure message box has been shown, so ProcessLoadingScene, which
        /// runs every frame, does not open it again.
        /// </summary>
        private bool mCheckNetStatus;

        /// <summary>
        /// 进入流程。
        /// </summary>
        /// <param name="procedureOwner">流程持有者。</param>
        protected override void OnEnter(IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);
            AddEvents();

            GameEntry.GameData.ServerData.ServerVersion = (uint)GameEntry.Config.GetInt("Launch.Version");
            GameEntry.GameData.ServerData.GameType = GameEntry.Config.GetInt("Launch.GameType");
            GameEntry.GameData.ServerData.GameCode = GameEntry.Config.GetInt("Launch.GameCode");

            Log.Info("InitGameInfo GameType:{0} GameCode:{1}", GameEntry.GameData.ServerData.GameType, GameEntry.GameData.ServerData.GameCode);

            // The channel may already exist from an earlier procedure under this name; in that
            // case creating it is skipped.
            if (!GameEntry.Network.HasNetworkChannel("HrNetwork"))
            {
                mDefaultNetworkChannel = GameEntry.Network.CreateNetworkChannel("HrNetwork", Singleton<NetworkChannelHelper>.Instance);
            }

            mIsSendVersionInfoRequest = false;

            GameEntry.GameLogic.ReconnectLoginLogic.CheckConnectNet();

            mCheckVersionStep = CHECKVERSION_STEPS.CS_LOADINGSCENE;

            mCheckNetStatus = false;

            mLoadSceneAsync = SceneManager.LoadSceneAsync("GameAssets/Scenes/1_GameCheckVersion", LoadSceneMode.Additive);
        }

        /// <summary>
        /// 离开流程。
        /// </summary>
        /// <param name="procedureOwner">流程持有者。</param>
        /// <param name="isShutdown">是否是关闭状态。</param>
        protected override void OnLeave(IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            base.OnLeave(procedureOwner, isShutdown);
            RemoveEvents();
        }

        void AddEvents()
        {
            GameEntry.Event.Subscribe(ApkVersionInfoEventArgs.EventId, OnReceiveVersionInfo);
        }

        void RemoveEvents()
        {
            GameEntry.Event.Unsubscribe(ApkVersionInfoEventArgs.EventId, OnReceiveVersionInfo);
        }

        void OnReceiveVersionInfo(object sender, GameEventArgs e)
        {
            ApkVersionInfoEventArgs res = e as ApkVersionInfoEventArgs;
            if (res != null)
            {
                if (res.Result == 0)
                {
                    int latestVersion = res.LatestVersion;
                    int expireVersion = res.ExpireVersion;
                    string downloadUrl = res.DownloadUrl;

                    ApkVersionInfo vInfo = new ApkVersionInfo
                    {
                        LatestVersion = latestVersion,
                        ExpiredVersion = expireVersion,
                        DownloadUrl = downloadUrl
                    };

                    GameEntry.Update.SetApkVersionInfo(vInfo);
                    // There are three outcomes, decided by the installed version code. With
                    // LatestVersion 10 and ExpireVersion 5, a code of 10 or higher continues,
                    // codes 6 to 9 get an optional update prompt, and a code of 5 or lower goes
                    // straight to the update.
                    if (GameEntry.GameData.DeviceData.AndroidVersionCode >= latestVersion)
                    {
                        mCheckVersionStep = CHECKVERSION_STEPS.CS_STEPNEXT;
                    }
                    else if (expireVersion < GameEntry.GameData.DeviceData.AndroidVersionCode && GameEntry.GameData.DeviceData.AndroidVersionCode < latestVersion)
                    {
                        // mCheckVersionView is set at this point because the request behind this
                        // event is only sent after ProcessLoadingScene has found the view.
                        // Accepting the prompt starts the update; cancelling lets startup
                        // continue.
                        mCheckVersionView.ShowMessageBox(GameEntry.Localization.GetString("Pre.CheckVersion.HaveNewVersion"), MakeUpdateApkFile, CancelUpdateApkFile);
                    }
                    else
                    {
                        // No prompt is shown here: the installed version is at or below
                        // ExpireVersion, so the update starts directly and the step stays at
                        // CS_DOWNLOADING.
                        GameEntry.Update.CheckAndUpdateApkFile();
                    }
                }
                else
                {
                    // A failed version query does not block startup; the procedure continues as if
                    // no update were needed.
                    mCheckVersionStep = CHECKVERSION_STEPS.CS_STEPNEXT;
                }
            }
            else
            {
                Log.Error("OnReceiveVersionInfo Error!!!!");
            }
        }

        void MakeUpdateApkFile()
        {
            GameEntry.Update.CheckAndUpdateApkFile();
        }

        void CancelUpdateApkFile()
        {
            mCheckVersionStep = CHECKVERSION_STEPS.CS_STEPNEXT;
        }

        void ProcessLoadingScene(IFsm<IProcedureManager> procedureOwner)
        {
            // The view is looked up only after the additive scene has finished loading; until then
            // the method returns and retries next frame.
            if (!mLoadSceneAsync.isDone)
                return;

            if (!mIsRemoveLoadingImage)
            {
                Singleton<PlatformManager>.Instance.RemoveLoadingView();
                mIsRemoveLoadingImage = true;
            }

            // The view is cached and handed to the update component so that update prompts can use
            // it. If the view is not found, the method returns and tries again next frame.
            if (mCheckVersionView == null)
            {
                GameObject objView = GameObject.Find("CanvasCheckVersion/UICheckVersion");
                if (objView == null)
                {
                    Log.Error("Can't find the obj:UICheckVersion");
                    return;
                }

                mCheckVersionView = objView.GetComponent<UICheckVersion>();
                GameEntry.Update.SetCheckVersionView(mCheckVersionView);
            }

            // Until the channel connects, the step stays at CS_LOADINGSCENE and this check repeats
            // every frame.
            if (!Singleton<NetworkChannelHelper>.Instance.NetworkChannel.Connected)
            {
                // Only an RS_NETERROR status from the reconnect logic raises the dialog, and both
                // of its buttons quit the application.
                if (!mCheckNetStatus && GameEntry.GameLogic.ReconnectLoginLogic.GetCurrentRecconectStatus() == (int)RECONNECTION_STATUS.RS_NETERROR)
                {
                    //show message box
                    mCheckVersionView.ShowMessageBox(GameEntry.Localization.GetString("Pre.CheckVersion.NetworkConnectionFailed"), OnConnectNetFailed, OnConnectNetFailed);
                    mCheckNetStatus = true;
                }
                
                return;
            }

            mCheckVersionStep = CHECKVERSION_STEPS.CS_CHECKVERSION;
        }

        void OnConnectNetFailed()
        {
            Application.Quit();
        }

        void ProcessCheckVersion(IFsm<IProcedureManager> procedureOwner)
        {
            // The flag is reset in OnEnter, so the request goes out once per visit to this
            // procedure.
            if (!mIsSendVersionInfoRequest)
            {
                NetSenderHelper.SendGetStateUpdateInfoRequest();
                mIsSendVersionInfoRequest = true;
            }
            
            // From here the step machine idles until OnReceiveVersionInfo or CancelUpdateApkFile
            // sets CS_STEPNEXT.
            mCheckVersionStep = CHECKVERSION_STEPS.CS_DOWNLOADING;
        }

        void ProcessStepNext(IFsm<IProcedureManager> procedureOwner)
        {
            ChangeState<ProcedurePrimaryPreload>(procedureOwner);
        }

        void OnUnloadResourceFinishEvent(object sender, GameEventArgs e)
        {
            mCheckVersionStep = CHECKVERSION_STEPS.CS_STEPNEXT;
        }

        protected override void OnUpdate(IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);

            // Steps advance only through assignments to mCheckVersionStep. Each frame runs the
            // handler of the current step, and CS_DOWNLOADING does nothing while it waits for the
            // server reply or the update.
            switch (mCheckVersionStep)
            {
                case CHECKVERSION_STEPS.CS_LOADINGSCENE:
                    ProcessLoadingScene(procedureOwner);
                    break;
                case CHECKVERSION_STEPS.CS_CHECKVERSION:
                    ProcessCheckVersion(procedureOwner);
                    break;
                case CHECKVERSION_STEPS.CS_STEPNEXT:
                    ProcessStepNext(procedureOwner);
                    break;
                case CHECKVERSION_STEPS.CS_DOWNLOADING:
                    //do nothing
                    break;
                default:
                    break;
            }
        }
    }
}
