/*
 * Downloads an APK delivered as a JSON manifest plus slice files. StartDownloadApkAssetsFile
 * fetches the manifest, and OnApkAssetFileDownloadSuccess parses it into LisApkSliceFiles.
 * StartDownloadApkSliceFiles then keeps matching local files and queues the rest through each
 * ApkSliceFileInfo. Every download shares the framework's global download events, so the handlers
 * tell the manifest from slices by serial ID and forward slice events to the entry that owns them.
 * Init must run before any download starts so no event is missed, and Release detaches the
 * handlers; results reach the caller only through the callbacks stored by the two Start methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LitJson;
using GameFramework;
using GameFramework.Event;

using UnityEngine;
using UnityGameFramework.Runtime;
using Path = System.IO.Path;

namespace  Galvaro
{
    public class ApkFileInfo
    {
        /// <summary>
        /// Callbacks stored by the two Start methods and invoked from the event handlers, so the
        /// matching Start method must run before its downloads can raise events.
        /// </summary>
        private Action<int> mActionDownloadAssetsFileProgress;
        private Action<GameEnumType.DOWNLOAD_FILE_RESULT> mActionDownloadAssetsFileFinished;
        private Action<int, int, int, int> mActionDownloadApkFileProgress;
        private Action<GameEnumType.DOWNLOAD_FILE_RESULT> mActionDownloadApkFileFinished;
        
        /// <summary>
        /// Path segments are appended to this by plain concatenation, so it has to end with a
        /// separator; the caller sets it before StartDownloadApkAssetsFile.
        /// </summary>
        public string RemoteUrl { get; set; } = string.Empty;
        public int RemoteVersion { get; set; }
        
        public string RemoteApkAssetFileUrl { get; set; } = string.Empty;
        public string LocalApkAssetFileDir { get; set; } = string.Empty;
        public string LocalApkAssetFilePath { get; set; } = string.Empty;
        /// <summary>
        /// Set equal to LocalApkAssetFileDir, so the manifest and every slice land in one folder,
        /// which UpdateComponent later hands to the installer.
        /// </summary>
        public string LocalApkAssetSliceDir { get; set; } = string.Empty;
        public string DownloadUrl { get; set; } = string.Empty;

        /// <summary>
        /// Filled from the manifest's 'assets' object and empty until OnApkAssetFileDownloadSuccess
        /// runs, so slice downloads can only start after the manifest has succeeded.
        /// </summary>
        public List<ApkSliceFileInfo> LisApkSliceFiles { get; private set; } = new List<ApkSliceFileInfo>();

        /// <summary>
        /// Serial number returned by AddDownload for the manifest; each handler compares the event
        /// against it first so manifest events never reach the slice list.
        /// </summary>
        public int ApkAssetDownloadSerialID { get; set; }

        /// <summary>
        /// Each call adds one set of subscriptions, so it has to be paired with Release before
        /// being called again.
        /// </summary>
        public void Init()
        {
            GameEntry.Event.Subscribe(DownloadStartEventArgs.EventId, OnDownloadStart);
            GameEntry.Event.Subscribe(DownloadUpdateEventArgs.EventId, OnDownloadUpdate);
            GameEntry.Event.Subscribe(DownloadSuccessEventArgs.EventId, OnDownloadSuccess);
            GameEntry.Event.Subscribe(DownloadFailureEventArgs.EventId, OnDownloadFailure);
        }
        
        public void Release()
        {
            GameEntry.Event.Unsubscribe(DownloadStartEventArgs.EventId, OnDownloadStart);
            GameEntry.Event.Unsubscribe(DownloadUpdateEventArgs.EventId, OnDownloadUpdate);
            GameEntry.Event.Unsubscribe(DownloadSuccessEventArgs.EventId, OnDownloadSuccess);
            GameEntry.Event.Unsubscribe(DownloadFailureEventArgs.EventId, OnDownloadFailure);
        }

        /// <summary>
        /// Derives the manifest URL and local path from RemoteUrl and RemoteVersion. Example:
        /// RemoteVersion 12 gives RemoteUrl + "ApkAssets/12/apk_assets_info.json", saved as
        /// AppPath/ApkAssets/apk_assets_info.json.
        /// </summary>
        public void StartDownloadApkAssetsFile(Action<int> downloadAssetsFileProgress, Action<GameEnumType.DOWNLOAD_FILE_RESULT> downloadAssetsFileFinished)
        {
            mActionDownloadAssetsFileProgress = downloadAssetsFileProgress;
            mActionDownloadAssetsFileFinished = downloadAssetsFileFinished;
            
            RemoteApkAssetFileUrl = RemoteUrl + "ApkAssets/" + RemoteVersion + "/" + "apk_assets_info.json";
            LocalApkAssetFileDir = Path.Combine(AssetUtility.AppPath, "ApkAssets");
            LocalApkAssetSliceDir = LocalApkAssetFileDir;
            LocalApkAssetFilePath = Path.Combine(LocalApkAssetFileDir, "apk_assets_info.json");
            Log.Debug("RemoteApkAssetFileUrl:{0} LocalApkAssetFileDir:{1} LocalApkAssetFilePath:{2}", RemoteApkAssetFileUrl, LocalApkAssetFileDir, LocalApkAssetFilePath);
            
            // The folder has to exist before the deletes and the download write into it.
            FileUtils.CheckDirAndCreateWhenNeeded(LocalApkAssetFileDir);

            // Removing the old manifest and the '.download' path beside it makes the fetch start
            // from nothing, so a manifest left by an earlier version is not parsed by mistake.
            FileUtils.DeleteFile(LocalApkAssetFilePath);
            FileUtils.DeleteFile(LocalApkAssetFilePath + ".download");
            
            // Only queues the download; the outcome arrives later through OnDownloadSuccess or
            // OnDownloadFailure.
            ApkAssetDownloadSerialID = GameEntry.Download.AddDownload(LocalApkAssetFilePath, RemoteApkAssetFileUrl);
        }

        /// <summary>
        /// Runs after the manifest has been parsed, because the local check matches files against
        /// slice MD5s. It has to finish before the loop that lets each slice decide whether to
        /// download.
        /// </summary>
        public void StartDownloadApkSliceFiles(Action<int, int, int, int> downloadApkSliceFileProgress, Action<GameEnumType.DOWNLOAD_FILE_RESULT> downloadApkSliceFileFinished)
        {
            mActionDownloadApkFileProgress = downloadApkSliceFileProgress;
            mActionDownloadApkFileFinished = downloadApkSliceFileFinished;
            
            CheckAlreadyExistApkSliceFiles();
            DownloadNeedUpdateApkSliceFiles();
        }

        private void CheckAlreadyExistApkSliceFiles()
        {
            // First pass deletes every '.apktemp' and '.json' file the helper returns with its
            // last argument true; the manifest is already in memory by now, so its file is no
            // longer needed.
            string[] arrTempFiles = FileUtils.GetSpecifyFilesInFolder(LocalApkAssetFileDir, new[] { ".apktemp", ".json" }, true);
            foreach (var strTempFilePath in arrTempFiles)
            {
                FileUtils.DeleteFile(strTempFilePath);
            }
            
            // Second pass hashes each remaining '.apktemp' file. A hash equal to some slice's
            // RemoteMD5 marks that slice DFS_LATEST, so StartDownload skips the network for it; a
            // hash that matches no slice gets the file removed.
            arrTempFiles = FileUtils.GetSpecifyFilesInFolder(LocalApkAssetFileDir, new[] { ".apktemp" }, false);
            for (int index = 0; index < arrTempFiles.Length; ++index)
            {
                string strTempFilePath = arrTempFiles[index];
                string strMD5 = FileUtils.BuildFileMd5(strTempFilePath);
                // A null hash skips the file and leaves it on disk untouched.
                if (strMD5 != null)
                {
                    ApkSliceFileInfo info = GetSliceFileInfoByMD5(strMD5);
                    if (info != null)
                    {
                        info.DownloadFileStatus = GameEnumType.DOWNLOAD_FILE_STATUS.DFS_LATEST;
                        Log.Debug("CheckAlreadyExistApkSliceFiles keep {0}", strTempFilePath);
                    }
                    else
                    {
                        FileUtils.DeleteDir(strTempFilePath);
                        Log.Debug("CheckAlreadyExistApkSliceFiles DeleteDir:{0}", strTempFilePath);
                    }
                }
            }
        }

        /// <summary>
        /// Every slice is started, including those already marked DFS_LATEST. Those verify their
        /// local file at once and can report a result before this loop ends.
        /// </summary>
        private void DownloadNeedUpdateApkSliceFiles()
        {
            foreach (var sliceFile in LisApkSliceFiles)
            {
                sliceFile.StartDownload(OnDownloadSliceFileResult, LocalApkAssetSliceDir);
            }
        }

        /// <summary>
        /// Linear search that returns the first slice whose RemoteMD5 equals the hash, or null; two
        /// slices with the same MD5 always resolve to the first.
        /// </summary>
        private ApkSliceFileInfo GetSliceFileInfoByMD5(string strMD5)
        {
            foreach (var sliceFile in LisApkSliceFiles)
            {
                if (sliceFile.RemoteMD5 == strMD5)
                {
                    return sliceFile;
                }
            }

            return null;
        }
        
        private void OnDownloadStart(object sender, GameEventArgs e)
        {
            DownloadStartEventArgs args = e as DownloadStartEventArgs;
            Log.Debug("OnDownloadStart DownloadUri:{0} DownloadPath:{1}", args.DownloadUri, args.DownloadPath);
        }

        /// <summary>
        /// Any update whose serial is not the manifest's is treated as slice progress. The matching
        /// slice's CurrentSize is refreshed, then sizes and finished-file counts are summed over
        /// all slices. Example: slices of 100 and 300 bytes, the first at 100 and DFS_LATEST and
        /// the second updated to 50, report (150, 400, 1, 2).
        /// </summary>
        private void OnDownloadUpdate(object sender, GameEventArgs e)
        {
            DownloadUpdateEventArgs args = e as DownloadUpdateEventArgs;
            if (ApkAssetDownloadSerialID == args.SerialId)
            {
                // Manifest progress is forwarded as the raw current length, with no total.
                mActionDownloadAssetsFileProgress(args.CurrentLength); 
                return;
            }
            
            int nCurSize = 0;
            int nTotalSize = 0;
            int nCurFiles = 0;
            int nTotalFiles = LisApkSliceFiles.Count; 

            foreach (var sliceFile in LisApkSliceFiles)
            {   
                if (sliceFile.DownloadSerialID == args.SerialId)
                {
                    sliceFile.CurrentSize = args.CurrentLength;
                }
                
                nCurSize += sliceFile.CurrentSize;
                nTotalSize += sliceFile.Size;
                if (sliceFile.DownloadFileStatus == GameEnumType.DOWNLOAD_FILE_STATUS.DFS_LATEST)
                {
                    nCurFiles += 1;
                }
            }
            mActionDownloadApkFileProgress(nCurSize, nTotalSize, nCurFiles, nTotalFiles);
        }

        /// <summary>
        /// Success of the manifest triggers parsing. Success of a slice goes to that slice, which
        /// checks the MD5 and decides for itself whether to retry.
        /// </summary>
        private void OnDownloadSuccess(object sender, GameEventArgs e)
        {
            DownloadSuccessEventArgs args = e as DownloadSuccessEventArgs;
            if (args.SerialId == ApkAssetDownloadSerialID)
            {
                OnApkAssetFileDownloadSuccess();
                return;
            }
            
            foreach (var sliceFile in LisApkSliceFiles)
            {
                if (sliceFile.DownloadSerialID == args.SerialId)
                {
                    sliceFile.OnDownloadSuccess();
                    break;
                }
            }
        }

        /// <summary>
        /// Logs every failure, then routes it. A manifest failure is reported at once as
        /// DFR_FAILED_UNKNOWREASON with no retry here, while a slice failure goes to that slice's
        /// retry logic.
        /// </summary>
        private void OnDownloadFailure(object sender, GameEventArgs e)
        {
            DownloadFailureEventArgs args = e as DownloadFailureEventArgs;
            Log.Error("Download failure, download serial id '{0}', download path '{1}', download uri '{2}', error message '{3}'.",
                args.SerialId.ToString(), args.DownloadPath, args.DownloadUri, args.ErrorMessage);
            
            if (args.SerialId == ApkAssetDownloadSerialID)
            {
                mActionDownloadAssetsFileFinished(GameEnumType.DOWNLOAD_FILE_RESULT.DFR_FAILED_UNKNOWREASON);
                return;
            }
            
            foreach (var sliceFile in LisApkSliceFiles)
            {
                if (sliceFile.DownloadSerialID == args.SerialId)
                {
                    sliceFile.OnDownloadFailed();
                }
            }
        }

        /// <summary>
        /// Expects an object whose 'assets' member maps each slice file name to an object with
        /// optional 'size', 'compressed' and 'md5' fields. Missing fields keep the ApkSliceFileInfo
        /// defaults of 0, false and an empty string.
        /// </summary>
        private void OnApkAssetFileDownloadSuccess()
        {
            Log.Debug("OnApkAssetFileDownloadSuccess!!!!!");
            if (File.Exists(LocalApkAssetFilePath))
            {
                using (FileStream fs = new FileStream(LocalApkAssetFilePath, FileMode.Open, FileAccess.ReadWrite))
                {
                    byte[] bytes = new byte[fs.Length];
                    fs.Read(bytes, 0, bytes.Length);
                
                    string str = Encoding.UTF8.GetString(bytes);
                    
                    JsonData jsonData = JsonMapper.ToObject(str);
                    if (jsonData != null)
                    {
                        if (jsonData.ContainsKey("assets"))
                        {
                            JsonData assetsData = jsonData["assets"];
                            // Cleared before refilling, so a repeated manifest download replaces
                            // the slices instead of appending duplicates.
                            LisApkSliceFiles.Clear();
                            foreach (var key in assetsData.Keys)
                            {
                                ApkSliceFileInfo sliceFileInfo = new ApkSliceFileInfo();
                                JsonData itemJsonData = assetsData[key];
                                if (itemJsonData.ContainsKey("size"))
                                {
                                    sliceFileInfo.Size = itemJsonData["size"].GetInt();
                                }
                                if (itemJsonData.ContainsKey("compressed"))
                                {
                                    sliceFileInfo.Compress = itemJsonData["compressed"].GetBool();
                                }
                                if (itemJsonData.ContainsKey("md5"))
                                {
                                    sliceFileInfo.RemoteMD5 = itemJsonData["md5"].GetString();
                                }
                                // The JSON key becomes the file name, which is used both in the
                                // slice URL and as the local file name.
                                sliceFileInfo.FileName = key;
                                sliceFileInfo.RemoteUrl = RemoteUrl;
                                sliceFileInfo.RemoteVersion = RemoteVersion;
                                LisApkSliceFiles.Add(sliceFileInfo);
                            }
                            // Success is reported only after every entry has been added, so the
                            // caller starts slice downloads against the full list.
                            mActionDownloadAssetsFileFinished(GameEnumType.DOWNLOAD_FILE_RESULT.DFR_SUCCESS);
                        }
                        else
                        {
                            Log.Error("json data does't containkey 'assets'!");
                            mActionDownloadAssetsFileFinished(GameEnumType.DOWNLOAD_FILE_RESULT.DFR_FAILED_INVALIDDATA);
                        }
                    }
                    else
                    {
                        Log.Error("OnApkAssetFileDownloadFailed! can't parse string to json! {0}", str);
                        mActionDownloadAssetsFileFinished(GameEnumType.DOWNLOAD_FILE_RESULT.DFR_FAILED_INVALIDDATA);
                    }
                }
            }
            else
            {
                Log.Error("OnApkAssetFileDownloadFailed! can't find the apk file!");
                mActionDownloadAssetsFileFinished(GameEnumType.DOWNLOAD_FILE_RESULT.DFR_FAILED_FILENOTEXISTS);
            }
        }

        /// <summary>
        /// Each slice calls this when it reaches a final state, and every slice is then classified:
        /// DAS_SUCCESS with DFS_LATEST counts as done, DAS_FAILED as failed, and anything else as
        /// pending. The final callback fires only when nothing is pending. Example: three slices,
        /// two done and one failed, give 2 + 1 == 3, so DFR_FAILED_UNKNOWREASON is reported; with
        /// one still pending, nothing is reported. The result argument is not read.
        /// </summary>
        private void OnDownloadSliceFileResult(GameEnumType.DOWNLOAD_FILE_RESULT result)
        {
            int nFailedCounts = 0;
            int nSuccessCounts = 0;
            int nDownloadingCounts = 0;
            
            foreach (var sliceFile in LisApkSliceFiles)
            {
                if (sliceFile.DownloadActionStatus == GameEnumType.DOWNLOAD_ACTION_STATUS.DAS_SUCCESS
                    && sliceFile.DownloadFileStatus == GameEnumType.DOWNLOAD_FILE_STATUS.DFS_LATEST)
                {
                    ++nSuccessCounts;
                }
                else if (sliceFile.DownloadActionStatus == GameEnumType.DOWNLOAD_ACTION_STATUS.DAS_FAILED)
                {
                    ++nFailedCounts;
                }
                else
                {
                    ++nDownloadingCounts;
                }
            }

            if (nFailedCounts + nSuccessCounts == LisApkSliceFiles.Count)
            {
                Log.Debug("OnSliceDownloadResult FailedCounts:{0} SuccessCounts:{1} TotalCounts:{2}", nFailedCounts, nSuccessCounts, LisApkSliceFiles.Count);
                if (nFailedCounts > 0)
                {
                    Log.Debug("OnAllSliceFilesDownloadFinished!!!!!");
                    mActionDownloadApkFileFinished(GameEnumType.DOWNLOAD_FILE_RESULT.DFR_FAILED_UNKNOWREASON);
                }
                else
                {
                    Log.Debug("OnAllSliceFilesDownloadFinished!!!!!");
                    mActionDownloadApkFileFinished(GameEnumType.DOWNLOAD_FILE_RESULT.DFR_SUCCESS);
                }
            }
        }
    }
}
