/*
 * Holds the setup values of one enemy aircraft: track ID and offset, impact and attack values, and
 * reward and effect settings read from the enemy config. A subclass's Create method fills an
 * instance, and the enemy logic receives it as user data in OnShow. Only the ID, track, impact and
 * attack fields are marked for Unity serialization. The remaining fields and the auto-properties
 * are not serialized.
 */
using System;
using UnityEngine;
using UnityGameFramework.Runtime;
using GameFramework;

namespace Galvaro
{
    [Serializable]
    public class EnemyAircraftData : ShootableData
    {
        [SerializeField]
        private int mMainID = 0;
        [SerializeField]
        private int mSubID = 0;
        [SerializeField]
        private int mTrackID = 0;
        [SerializeField]
        private int mImpact = 0;
        [SerializeField]
        private int mAttack = 0;
        /// <summary>
        /// The Create methods set this from the enemy config's Gold value.
        /// </summary>
        private int mGold = 0;
        private int mDropGoldCount = 0;
        private int mDeadEffectType = 0;
        /// <summary>
        /// EnemyAircraftMoneyData.Create fills this from the config;
        /// EnemyAircraftGuideMoneyData.Create does not set it.
        /// </summary>
        private int mShockLevel = 0;

        /// <summary>
        /// Exposes the inherited TypeId under another name and has no setter of its own.
        /// </summary>
        public int AircraftType
        {
            get
            {
                return TypeId;
            }
        }
        public int MainID
        {
            get
            {
                return mMainID;
            }
            set
            {
                mMainID = value;
            }
        }

        public int SubID
        {
            get
            {
                return mSubID;
            }
            set
            {
                mSubID = value;
            }
        }

        public int TrackID
        {
            get
            {
                return mTrackID;
            }
            set
            {
                mTrackID = value;
            }
        }

        /// <summary>
        /// Set from the frame count passed to Create. It is auto-implemented, so Unity does not
        /// serialize it.
        /// </summary>
        public int UpdateFrames { get; set; }

        /// <summary>
        /// Added to every track point when the aircraft is placed, which shifts the whole path.
        /// </summary>
        public Vector2 Offset { get; set; } = Vector2.zero;

        public int Impact
        {
            get
            {
                return mImpact;
            }
            set
            {
                mImpact = value;
            }
        }

        public int Attack
        {
            get
            {
                return mAttack;
            }
            set
            {
                mAttack = value;
            }
        }
        public int Gold
        {
            get
            {
                return mGold;
            }
            set
            {
                mGold = value;
            }
        }
        public int DropGoldCount
        {
            get
            {
                return mDropGoldCount;
            }
            set
            {
                mDropGoldCount = value;
            }
        }
        public int DeadEffectType
        {
            get
            {
                return mDeadEffectType;
            }
            set
            {
                mDeadEffectType = value;
            }
        }
        public int ShockLevel
        {
            get
            {
                return mShockLevel;
            }
            set
            {
                mShockLevel = value;
            }
        }
    }
}
