/*
 * Moves one aircraft along a numbered track frame by frame and tracks its life status. OnStart
 * must run first, because it creates the GameTrack and binds the GameObject that UpdateFrame and
 * UpdateTrack use. OnEnd drops both and parks the object off screen. Each UpdateFrame counts a
 * frame and ends the aircraft's life once the count reaches the track length. Otherwise it takes
 * the track's next point and places the object there, plus a fixed offset. The owner uses the
 * status queries to decide collision and removal.
 */
using UnityEngine;
using UnityGameFramework.Runtime;
using System;

namespace Galvaro
{
    [Serializable]
    public class AircraftCom
    {
        [SerializeField]
        private Vector2 mOffset = Vector2.zero;
        [SerializeField]
        private int mUpdateCnt = 0;
        [SerializeField]
        private int mExistFrames = 0;
        [SerializeField]
        private Vector2 mPos = new Vector2(-100f, -100f);
        [SerializeField]
        private GameEnumType.AIRCRAFT_STATUS mStatus;

        private GameTrack mGameTrack = null;
        private GameObject mGameObject = null;

        public GameEnumType.AIRCRAFT_STATUS AircraftStatus { get => mStatus; set => mStatus = value; }

        public void OnStart(GameObject gameObject, int nTrackID, Vector2 offset)
        {
            mGameTrack = new GameTrack();
            mOffset = offset;
            mExistFrames = 0;
            mGameObject = gameObject;
            // Restarts the track at index 0 for the given track ID, so a reused component begins
            // from the start of its track.
            mGameTrack.ResetTrackInfo(nTrackID, 0);
            // This is the only status that allows collisions, and every OnStart sets it.
            AircraftStatus = GameEnumType.AIRCRAFT_STATUS.AS_STATUS_IN_SCREEN;
        }

        public void OnEnd()
        {
            mExistFrames = 0;
            mGameTrack = null;
            // Assigning a Vector2 leaves the local z at 0, unlike the z of 750 used in flight.
            mGameObject.transform.localPosition = new Vector2(-100f, -100f);
            mGameObject = null;
        }

        private bool IsNeedUpdate()
        {
            switch (AircraftStatus)
            {
                case GameEnumType.AIRCRAFT_STATUS.AS_STATUS_DEAD:
                case GameEnumType.AIRCRAFT_STATUS.AS_STATUS_LIFE_ENDED:
                    return false;
                default:
                    return true;
            }
        }

        public void UpdateFrame()
        {
            // Dead and life-ended aircraft stop counting and moving, so they keep their last
            // position.
            if (!IsNeedUpdate())
            {
                return;
            }
            mExistFrames++;
            // The count is raised before the check. With a TrackLength of 3, the track advances on
            // frames 1 and 2, and the aircraft's life ends on frame 3.
            if (mExistFrames >= mGameTrack.TrackLength)
            {
                AircraftStatus = GameEnumType.AIRCRAFT_STATUS.AS_STATUS_LIFE_ENDED;
                return;
            }
            UpdateTrack();
        }

        protected bool UpdateTrack()
        {
            mGameTrack.UpdateForward();
            TracksDataDefine.GameTrackPoint trackPoint = mGameTrack.GetCurrentTrackPoint();
            // A missing point only logs the track ID, index and length; the object stays where it
            // was.
            if (trackPoint == null)
            {
                Log.Error("updatetrack error! the trackpoint is invalid! TrackID{0} Index{1} TrackLength{2}", mGameTrack.TrackID, mGameTrack.TrackIndex, mGameTrack.TrackLength);
                return false;
            }
            mPos = trackPoint.Pos;
            // Each aircraft's offset shifts the track point, and z is fixed at 750.
            mGameObject.transform.localPosition = new Vector3(mPos.x + mOffset.x, mPos.y + mOffset.y, 750f);
            // The track angle is negated before it is used as the z rotation.
            mGameObject.transform.localRotation = Quaternion.Euler(0f, 0f, -trackPoint.Angle);
            return true;
        }

        public bool IsCanCollide()
        {
            return AircraftStatus == GameEnumType.AIRCRAFT_STATUS.AS_STATUS_IN_SCREEN;
        }

        public bool IsDead()
        {
            return AircraftStatus == GameEnumType.AIRCRAFT_STATUS.AS_STATUS_DEAD;
        }

        public bool IsLifeEnded()
        {
            return AircraftStatus == GameEnumType.AIRCRAFT_STATUS.AS_STATUS_LIFE_ENDED;
        }

        public bool IsCanRemove()
        {
            // Returns true for exactly the two statuses that IsNeedUpdate stops updating.
            switch (AircraftStatus)
            {
                case GameEnumType.AIRCRAFT_STATUS.AS_STATUS_DEAD:
                case GameEnumType.AIRCRAFT_STATUS.AS_STATUS_LIFE_ENDED:
                    return true;
                default:
                    return false;
            }
        }
    } // public class AircraftCom
}
