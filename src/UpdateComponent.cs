/*
 * Runs the in-game APK update on top of the check-version UI. Callers first set the view and the
 * version info. CheckAndUpdateApkFile then checks free storage, obtains a platform permission, and
 * hands off to ApkFileInfo to fetch the manifest and then the slices. Each stage reports back
 * through callbacks, and failures show a message box offering either a restart from the manifest
 * or quitting. When all slices succeed, the slice folder goes to the platform installer, and its
 * result code picks the final message.
 */
using GameFramework.Event;
using GameFramework.Resource;
using GameFramework;
using UnityGameFramework.Runtime;
using UnityEngine;
using LitJson;
using UnityEngine.UI;
using System;
using GameFramework.Procedure;
using Galvaro.SDK;
using Random = UnityEngine.Random;

namespace Galvaro
{
    public class UpdateComponent : GameFrameworkComponent
    {
        private EventComponent mEventComponent;

        private UICheckVersion mCheckVersionView;

        /// <summary>
        /// Counter returned by RequestPermission. Permission result events carry it in Param1, so
        /// replies to other requests are ignored.
        /// </summary>
        private int mCurPermissionRequest;
        
        public ApkVersionInfo ApkVersion   { get; set; } = new ApkVersionInfo();
        private ApkFileInfo mApkFileInfo = new ApkFileInfo();
        
        /// <summary>
        /// Copied from ApkVersionInfo.DownloadUrl in SetApkVersionInfo; DownloadApkManifestFile
        /// refuses to start while it is empty or whitespace.
        /// </summary>
        public string RemoteUrl {get; set;} = string.Empty;
        
        /// <summary>
        /// 200 * 1024 * 1024 = 209,715,200 bytes. It is used both as the free-space threshold
        /// checked before downloading and as the value passed to InstallApk.
        /// </summary>
        public int APK_SIZE_LIMIT = 200 * 1024 * 1024;
        
       
        /// <summary>
        /// Looks up the framework's event component at startup; a missing one is logged as fatal.
        /// </summary>
        void Start()
        {
            mEventComponent = UnityGameFramework.Runtime.GameEntry.GetComponent<EventComponent>();
            if (mEventComponent == null)
            {
                Log.Fatal("Event component is invalid.");
                return;
            }
        }

        public void SetCheckVersionView(UICheckVersion checkVersionView)
        {
            mCheckVersionView = checkVersionView;
        }

        /// <summary>
        /// Must be called before CheckAndUpdateApkFile, since the manifest URL and the target
        /// version both come from here.
        /// </summary>
        public void SetApkVersionInfo(ApkVersionInfo versionInfo)
        {
            ApkVersion = versionInfo;
            RemoteUrl = versionInfo.DownloadUrl;
        }

        /// <summary>
        /// Subscribes first so the permission reply cannot be missed. The update is refused only
        /// when external and internal free space are both at or below the limit; either one above
        /// it lets the flow continue.
        /// </summary>
        public void CheckAndUpdateApkFile()
        {
            GameEntry.Event.Subscribe(LuaEventID.EVENT_PERMISSION_REQUEST_RESULT, OnPermissionRequestResult);

            if (Singleton<PlatformManager>.Instance.GetAvailableExternalMemorySize() <= APK_SIZE_LIMIT
                && Singleton<PlatformManager>.Instance.GetAvailableInternalMemorySize() <= APK_SIZE_LIMIT)
            {
                mCheckVersionView.ShowMessageBox(GameEntry.Localization.GetString("Pre.UpdateFile.StorageNotEnough")
                    , ExitGame, ExitGame);
                return;
            }
            
            CheckPermissionRequest();
        }

        private void OnPermissionRequestResult(object sender, GameEventArgs e)
        {
            CommonEventArgs args = e as CommonEventArgs;
            if (args == null)
            {
                Log.Error("CommonEventArgs is invalid!");
                return;
            }
            
            int nRequestCounter = (int) args.Param1;
            int nPermissionResult = (int) args.Param2;
            // Result 0 starts the manifest download and drops the subscription. Result 1 shows a
            // message whose actions either ask again through CheckPermissionRequest or quit. Other
            // values are only logged.
            if (mCurPermissionRequest == nRequestCounter)
            {
                if (nPermissionResult == 0)
                {
                    DownloadApkManifestFile();
                    GameEntry.Event.Unsubscribe(LuaEventID.EVENT_PERMISSION_REQUEST_RESULT, OnPermissionRequestResult);
                }
                else if (nPermissionResult == 1)
                {
                    mCheckVersionView.ShowMessageBox(GameEntry.Localization.GetString("Pre.UpdateFile.PermissionCancel")
                        , CheckPermissionRequest, ExitGame);
                }
                else
                {
                    Log.Error("nPermissionResult is error! {0}", nPermissionResult);
                }
            }
        }

        private GameEnumType.APK_CHECKVERSION_STATUS CheckApkVersion()
        {
            
            return GameEnumType.APK_CHECKVERSION_STATUS.ACS_NO_NEEDUPDATE;
        }

        private void DownloadApkManifestFile()
        {
            if (string.IsNullOrEmpty(RemoteUrl) || string.IsNullOrWhiteSpace(RemoteUrl))
            {
                Log.Error("UpdateManager DownApkManifestFile Error! empty mRemoteUrl");
                return;
            }
            
            Log.Debug("DownloadApkManifestFile RemoteUrl:{0}", RemoteUrl);
            // Init runs on every attempt; the failure and finish paths call Release before any
            // retry, which keeps one set of subscriptions active at a time.
            mApkFileInfo.Init();
            mApkFileInfo.RemoteUrl = RemoteUrl;
            mApkFileInfo.RemoteVersion = ApkVersion.LatestVersion;
            mApkFileInfo.StartDownloadApkAssetsFile(DownloadApkAssetsFileProgress, DownloadApkAssetsFileFinished);
        }

        private void DownloadApkAssetsFileProgress(int nCurSize)
        {
            Log.Debug("DownloadApkAssetsFileProgress CurSize:{0}", nCurSize);
        }

        /// <summary>
        /// On success the slice stage starts on the same ApkFileInfo, whose LisApkSliceFiles has
        /// just been filled. On failure the handlers are detached before the retry is offered.
        /// </summary>
        private void DownloadApkAssetsFileFinished(GameEnumType.DOWNLOAD_FILE_RESULT result)
        {
            if (result == GameEnumType.DOWNLOAD_FILE_RESULT.DFR_SUCCESS)
            {
                mApkFileInfo.StartDownloadApkSliceFiles(DownloadApkSliceFileProgress, DownloadApkSliceFileFinished);
            }
            else
            {
                mApkFileInfo.Release();
                mCheckVersionView.ShowMessageBox(GameEntry.Localization.GetString("Pre.UpdateFile.UpdateFileFailed")
                    , AgainDownloadApkAssetsFile, ExitGame);
            }
        }
        
        private void DownloadApkSliceFileProgress(int nCurSize, int nTotalSize, int nCurFiles, int nTotalFiles)
        {
            // Only byte counts reach the view; file counts go only to the log.
            mCheckVersionView.UpdateLoadingInfo(nCurSize, nTotalSize, GameEnumType.LOAD_TIP_TYPE.LTT_DOWNLOAD);
            Log.Debug("DownloadApkSliceFileProgress CurSize:{0} TotalSize:{1} CurFiles:{2} TotalFiles:{3}", nCurSize, nTotalSize, nCurFiles, nTotalFiles);
        }

        private void DownloadApkSliceFileFinished(GameEnumType.DOWNLOAD_FILE_RESULT result)
        {
            // Released before branching, so a retry through AgainDownloadApkAssetsFile starts with
            // fresh subscriptions.
            mApkFileInfo.Release();
            if (result == GameEnumType.DOWNLOAD_FILE_RESULT.DFR_SUCCESS)
            {
                ReadyInstallApk();
            }
            else
            {
                mCheckVersionView.ShowMessageBox(GameEntry.Localization.GetString("Pre.UpdateFile.UpdateFileFailed")
                    , AgainDownloadApkAssetsFile, ExitGame);
            }
        }

        private void ReadyInstallApk()
        {
            // Hands the slice folder and the size limit to the platform installer. Codes 1, 2, 3
            // and any other nonzero value each pick a localized message key, and only code 1
            // offers no retry. Code 0 shows the success message with an action that calls this
            // method again and fills the loading bar.
            int nResult = Singleton<PlatformManager>.Instance.InstallApk(mApkFileInfo.LocalApkAssetSliceDir, APK_SIZE_LIMIT);
            Log.Info("==ckp==DownloadApkSliceFile ReadyInstallApk!!!!! LocalApkAssetSliceDir:{0},nResult:{1}", mApkFileInfo.LocalApkAssetSliceDir, nResult);

            switch (nResult)
            {
                case 1:
                    mCheckVersionView.ShowMessageBox(GameEntry.Localization.GetString("Pre.UpdateFile.StorageNotEnough")
                        , ExitGame, ExitGame);
                    break;
                case 2:
                    mCheckVersionView.ShowMessageBox(GameEntry.Localization.GetString("Pre.UpdateFile.ComBineFileFailed")
                        , AgainDownloadApkAssetsFile, ExitGame);
                    break;
                case 3:
                    mCheckVersionView.ShowMessageBox(GameEntry.Localization.GetString("Pre.UpdateFile.CanNotFindAPK")
                        , AgainDownloadApkAssetsFile, ExitGame);
                    break;
                case 0:
                    mCheckVersionView.ShowMessageBox(GameEntry.Localization.GetString("Pre.UpdateFile.DownloadSuccess")
                        , ReadyInstallApk, ExitGame);
                    mCheckVersionView.UpdateLoadingInfo(1, 1, GameEnumType.LOAD_TIP_TYPE.LTT_DOWNLOADFINISH);
                    break;
                default:
                    mCheckVersionView.ShowMessageBox(GameEntry.Localization.GetString("Pre.UpdateFile.UnknownError")
                        , AgainDownloadApkAssetsFile, ExitGame);
                    break;
            }
        }

        private void CheckPermissionRequest()
        {
            // The permission id is passed through as given. If the permission is missing, the
            // request counter is stored and the flow resumes in OnPermissionRequestResult;
            // otherwise the manifest download starts at once.
            if (!Singleton<PlatformManager>.Instance.CheckHasPermission(3))
            {
                mCurPermissionRequest = Singleton<PlatformManager>.Instance.RequestPermission(3);
            }
            else
            {
                DownloadApkManifestFile();
            }
        }

        /// <summary>
        /// Retry action for message boxes: restarts the whole chain from the manifest download,
        /// which builds fresh slice entries from the parsed manifest.
        /// </summary>
        private void AgainDownloadApkAssetsFile()
        {
            DownloadApkManifestFile();
        }

        private void ExitGame()
        {
            Application.Quit();
        }
    }
}
