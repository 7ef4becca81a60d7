/*
 * Event args that carry a loaded count and a total count of assets. Create takes a pooled instance
 * and fills in both counts, and Clear sets them back to zero when the instance returns to the
 * pool.
 */
using GameFramework;
using GameFramework.Event;
using UnityEngine;

namespace Galvaro
{
    public sealed class PreloadProgressLoadingEventArgs : GameEventArgs
    {
        /// <summary>
        /// Shared by all instances because it comes from the type's hash code.
        /// </summary>
        public static readonly int EventId = typeof(PreloadProgressLoadingEventArgs).GetHashCode();

        public override int Id
        {
            get
            {
                return EventId;
            }
        }

        public PreloadProgressLoadingEventArgs()
        {
        }

        public int LoadedAssetsCount { get; set; }
        public int TotalAssetsCount { get; set; }
        /// <summary>
        /// Both counts are stored exactly as given, with no range check; for example, Create(3, 10)
        /// reports 3 of 10 assets loaded.
        /// </summary>
        public static PreloadProgressLoadingEventArgs Create(int nLoadedAssets , int 
            nTotalAssets)
        {
            PreloadProgressLoadingEventArgs e = ReferencePool.Acquire<PreloadProgressLoadingEventArgs>();
            e.LoadedAssetsCount = nLoadedAssets;
            e.TotalAssetsCount = nTotalAssets;
            return e;
        }

        public override void Clear()
        {
            LoadedAssetsCount            = 0;
            TotalAssetsCount            = 0;
        }
    }
}
