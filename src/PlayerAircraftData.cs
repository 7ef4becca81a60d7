/*
 * Serializable data shared by player aircraft: maximum HP, fire rate, bullet speed and
 * invincibility duration, layered on the shootable base data. PlayerAircraftLogic reads these
 * values when the aircraft is shown and when it is hit.
 */
using UnityEngine;

namespace Galvaro
{
    [System.Serializable]
    public class PlayerAircraftData : ShootableData
    {
        [SerializeField] private int mMaxHP = 0;
        /// <summary>
        /// Read-only alias of TypeId; there is no separate storage.
        /// </summary>
        public int AircraftType
        {
            get
            {
                return TypeId;
            }
        }
        public int MaxHP
        {
            get
            {
                return mMaxHP;
            }
            set
            {
                mMaxHP = value;
            }
        }


        /// <summary>
        /// Shots per second: PlayerAircraftLogic sets the shot delay to 1 / FireSpeed, so 5 gives
        /// 0.2 s between shots.
        /// </summary>
        [SerializeField] private float mFireSpeed = 0f;
        public float FireSpeed
        {
            get
            {
                return mFireSpeed;
            }
            set
            {
                mFireSpeed = value;
            }
        }

        [SerializeField] private int mBulletSpeed = 0;
        public int BulletSpeed
        {
            get
            {
                return mBulletSpeed;
            }
            set
            {
                mBulletSpeed = value;
            }
        }

        /// <summary>
        /// Seconds of invincibility after a non-fatal hit; it is copied into the logic's countdown
        /// and also sets the fade loop count.
        /// </summary>
        [SerializeField] private float mInvincibleTime;
        public float InvincibleTime
        {
            get
            {
                return mInvincibleTime;
            }
            set
            {
                mInvincibleTime = value;
            }
        }
    }
}
