/*
 * Holds APK version data and a pooled event that carries it. ApkVersionInfo is a plain record set
 * on UpdateComponent, and ApkVersionInfoEventArgs packs a result code, both versions and the
 * download URL for the framework's event system.
 */
using GameFramework;
using GameFramework.Event;
using LitJson;
using UnityEngine;

namespace Galvaro
{
    public class ApkVersionInfo
    {
        public int LatestVersion  { get; set; }
        public int ExpiredVersion { get; set; }
        public string DownloadUrl { get; set; } = string.Empty;
    }

    public class ApkVersionInfoEventArgs : GameEventArgs
    {
        public override int Id { get { return EventId; } }
        public int Result { get; private set; }
        public string DownloadUrl { get; private set; } = string.Empty;
        public int LatestVersion { get; private set; }
        public int ExpireVersion { get; private set; }
        /// <summary>
        /// The event id is the type's hash code, which Id returns so the event system can route
        /// these args to subscribers of EventId.
        /// </summary>
        public static readonly int EventId = typeof(ApkVersionInfoEventArgs).GetHashCode();

        /// <summary>
        /// Takes an instance from ReferencePool instead of allocating one. All four payload
        /// properties are assigned here, so a reused instance carries nothing over from its earlier
        /// use.
        /// </summary>
        public static ApkVersionInfoEventArgs Create(int nResult, int nLatestVersion, int nExpireVersion,
            string strDownloadUrl)
        {
            ApkVersionInfoEventArgs sceneChangeCompleteEventArgs =
                ReferencePool.Acquire<ApkVersionInfoEventArgs>();
            sceneChangeCompleteEventArgs.Result = nResult;
            sceneChangeCompleteEventArgs.LatestVersion = nLatestVersion;
            sceneChangeCompleteEventArgs.ExpireVersion = nExpireVersion;
            sceneChangeCompleteEventArgs.DownloadUrl = strDownloadUrl;

            return sceneChangeCompleteEventArgs;
        }

        public override void Clear()
        {
        }
    }
}
