/*
 * Follows one fish track by stepping through the list of points that make up the track.
 * ResetTrackInfo loads the track data for an id, or clears it when the id is not positive.
 * UpdateForward moves one point ahead and returns that point, and GetCurrentTrackPoint returns the
 * point at the current index. Both return null when no track is loaded or the index is past the
 * last point.
 */
using UnityGameFramework.Runtime;
using static Galvaro.TracksDataDefine;

namespace Galvaro
{
    /// <summary>
    /// A new instance has no track loaded, so its length is 0 and both point getters return null
    /// until ResetTrackInfo is called with a valid id.
    /// </summary>
    public class GameTrack
    {
        public int TrackID { get; private set; }
        public int TrackIndex { get; private set; }
        /// <summary>
        /// The number of points, or 0 with no track loaded.
        /// </summary>
        public int TrackLength
        {
            get
            {
                if(mTrackInfo != null)
                {
                    return mTrackInfo.mLisTrackPoints.Count;
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Null while the id is not positive or the lookup found nothing.
        /// </summary>
        private GameTrackInfo mTrackInfo;

        /// <summary>
        /// Uses id 0, which leaves the track unloaded.
        /// </summary>
        public GameTrack()
        {
            ResetTrackInfo(0, 0);
        }

        /// <summary>
        /// Both id and index are stored even when the load fails, so TrackID may name a track that
        /// could not be found.
        /// </summary>
        public void ResetTrackInfo(int nTrackID,int nTrackIndex)
        {
            TrackID = nTrackID;
            TrackIndex = nTrackIndex;
            if(TrackID <= 0)
            {
                mTrackInfo = null;
                return;
            }
            // The track data is looked up from shared game data, not copied per fish.
            mTrackInfo = GameEntry.GameData.TracksInfo.TrackAsset.GetGameTrackInfoByID(nTrackID);
            if (mTrackInfo == null)
            {
                // The failed lookup leaves mTrackInfo null, so later calls return null and do not
                // throw.
                Log.Error("the trackinfo is invalid! trackid{0}",nTrackID);
                return;
            }
        }

        /// <summary>
        /// Returns the next point.
        /// </summary>
        public GameTrackPoint UpdateForward()
        {
            if(mTrackInfo == null)
            {
                return null;
            }
            // The index moves before the bounds check, so it keeps growing past the end on every
            // call that returns null.
            TrackIndex = TrackIndex + 1;
            // Example: with 3 points and index 2, the index becomes 3 and the call returns null.
            if(TrackIndex >= mTrackInfo.mLisTrackPoints.Count)
            {
                return null;
            }
            return mTrackInfo.mLisTrackPoints[TrackIndex];
        }

        /// <summary>
        /// Reads without moving; only the upper bound is checked.
        /// </summary>
        public GameTrackPoint GetCurrentTrackPoint()
        {
            if(mTrackInfo == null)
            {
                return null;
            }
            // Past the end, this returns null and does not throw.
            if(TrackIndex >= mTrackInfo.mLisTrackPoints.Count)
            {
                return null;
            }
            return mTrackInfo.mLisTrackPoints[TrackIndex];
        }

    }
}
