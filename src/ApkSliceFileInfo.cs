/*
 * Tracks one APK slice. StartDownload builds its URL and local path from the data ApkFileInfo
 * copied out of the manifest, then either queues a download or, for a slice already marked
 * DFS_LATEST, verifies the file at once. ApkFileInfo forwards the framework's success and failure
 * events here. Success counts only when the file's MD5 matches RemoteMD5, and both mismatches and
 * failures use up attempts up to MAX_TRY_COUNTS. Each final outcome sets the two status properties
 * before calling the owner's callback, which reads those properties across all slices.
 */
using System;
using System.IO;
using GameFramework;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class ApkSliceFileInfo
    {
        /// <summary>
        /// CheckTryDownload counts against this: the third failure ends the slice, so each slice
        /// gets three attempts in all.
        /// </summary>
        public const int MAX_TRY_COUNTS = 3;
        
        public string RemoteUrl { get; set; } = string.Empty;
        public string FileName { get; set; } = string.Empty;
        public int RemoteVersion { get; set; }
        public int Size { get; set; }
        /// <summary>
        /// Bytes received so far; ApkFileInfo writes it from download update events to sum
        /// progress.
        /// </summary>
        public int CurrentSize { get; set; }
        public string RemoteMD5 { get; set; } = string.Empty;
        public bool Compress { get; set; }

        public string DownloadUrl { get; set; } = string.Empty;
        public string LocalFileDir { get; set; } = string.Empty;
        public string LocalFilePath { get; set; } = string.Empty;
        
        public int FailedTryCounts { get; set; }
        
        /// <summary>
        /// DFS_EXPIRED means the file must be downloaded; ApkFileInfo changes it to DFS_LATEST when
        /// a matching local file is found.
        /// </summary>
        public GameEnumType.DOWNLOAD_FILE_STATUS DownloadFileStatus { get; set; } = GameEnumType.DOWNLOAD_FILE_STATUS.DFS_EXPIRED;
        public GameEnumType.DOWNLOAD_ACTION_STATUS DownloadActionStatus { get; set; }
        private Action<GameEnumType.DOWNLOAD_FILE_RESULT> mDownloadSliceFileResult;

        public int DownloadSerialID { get; set; }
        
        /// <summary>
        /// Example: FileName "part1" at RemoteVersion 12 gives RemoteUrl + "ApkAssets/12/part1",
        /// saved as part1 under strLocalFileDir.
        /// </summary>
        public void StartDownload(Action<GameEnumType.DOWNLOAD_FILE_RESULT> downloadSliceFileResult, string strLocalFileDir)
        {
            mDownloadSliceFileResult = downloadSliceFileResult;
            
            DownloadUrl = RemoteUrl + "ApkAssets/" + RemoteVersion + "/" + FileName;
            LocalFileDir = strLocalFileDir;
            LocalFilePath = Path.Combine(LocalFileDir, FileName);
            FileUtils.CheckDirAndCreateWhenNeeded(LocalFileDir);
            Log.Debug("ApkSliceFileInfo DownloadUrl:{0} LocalFilePath:{1} DownloadFileStatus:{2}", DownloadUrl, LocalFilePath, DownloadFileStatus);
            if(DownloadFileStatus==GameEnumType.DOWNLOAD_FILE_STATUS.DFS_EXPIRED)
            {
               DownloadSerialID = GameEntry.Download.AddDownload(LocalFilePath, DownloadUrl);
            }else
            {
                // A slice kept from an earlier run still has its file re-hashed, so a file that no
                // longer matches goes down the retry path.
                OnDownloadSuccess();
            }

        }

        public void OnDownloadSuccess()
        {
            string strMD5 = FileUtils.BuildFileMd5(LocalFilePath);
            if (strMD5 != RemoteMD5)
            {
                Log.Error("ApkSliceFileInfo DownloadFailed! DownloadUrl:{0} LocalFilePath:{1} RemoteMD5:{2} LocalMD5:{3}", DownloadUrl, LocalFilePath, RemoteMD5, strMD5);
                FileUtils.DeleteFile(LocalFilePath);
                if (CheckTryDownload())
                {
                    // Statuses are set before queuing, so the owner counts this slice as pending
                    // if another slice finishes in the meantime.
                    DownloadFileStatus = GameEnumType.DOWNLOAD_FILE_STATUS.DFS_EXPIRED;
                    DownloadActionStatus = GameEnumType.DOWNLOAD_ACTION_STATUS.DAS_DOWNLOADING;
                    DownloadSerialID = GameEntry.Download.AddDownload(LocalFilePath, DownloadUrl);
                }
                else
                {
                    DownloadFileStatus = GameEnumType.DOWNLOAD_FILE_STATUS.DFS_EXPIRED;
                    DownloadActionStatus = GameEnumType.DOWNLOAD_ACTION_STATUS.DAS_FAILED;
                    mDownloadSliceFileResult(GameEnumType.DOWNLOAD_FILE_RESULT.DFR_FAILED_INVALIDDATA);
                }
            }else
            {
                // Statuses are written before the callback because the owner's
                // OnDownloadSliceFileResult counts every slice's state; in the other order this
                // slice would be counted as pending.
                DownloadFileStatus = GameEnumType.DOWNLOAD_FILE_STATUS.DFS_LATEST;
                DownloadActionStatus = GameEnumType.DOWNLOAD_ACTION_STATUS.DAS_SUCCESS;
                mDownloadSliceFileResult(GameEnumType.DOWNLOAD_FILE_RESULT.DFR_SUCCESS);
                Log.Debug("ApkSliceFileInfo DownloadSuccess! DownloadUrl:{0} LocalFilePath:{1}", DownloadUrl, LocalFilePath);
            }
        }

        public void OnDownloadFailed()
        {
            if (CheckTryDownload())
            {
                DownloadFileStatus = GameEnumType.DOWNLOAD_FILE_STATUS.DFS_EXPIRED;
                DownloadActionStatus = GameEnumType.DOWNLOAD_ACTION_STATUS.DAS_DOWNLOADING;
                DownloadSerialID = GameEntry.Download.AddDownload(LocalFilePath, DownloadUrl);
            }
            else
            {
                DownloadFileStatus = GameEnumType.DOWNLOAD_FILE_STATUS.DFS_EXPIRED;
                DownloadActionStatus = GameEnumType.DOWNLOAD_ACTION_STATUS.DAS_FAILED;
                mDownloadSliceFileResult(GameEnumType.DOWNLOAD_FILE_RESULT.DFR_FAILED_UNKNOWREASON);
            }
        }
        
        /// <summary>
        /// Pre-increments FailedTryCounts and allows another attempt only while it stays below
        /// MAX_TRY_COUNTS: counts 1 and 2 retry, and 3 stops.
        /// </summary>
        private bool CheckTryDownload()
        {
            if (++FailedTryCounts >= MAX_TRY_COUNTS)
            {
                return false;
            }
            
            return true;
        }
    }
}
