/*
 * Pooled data for an enemy aircraft in survive mode, adding a maximum HP to the shared enemy
 * fields. Create fills an instance taken from the reference pool, and Clear resets it when it goes
 * back to the pool.
 */
using GameConfig;
using GameFramework;
using UnityEngine;

namespace Galvaro
{
    [System.Serializable]
    public class EnemyAircraftSurviveData : EnemyAircraftData
    {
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

        [SerializeField]
        private int mMaxHP = 100000;

        /// <summary>
        /// Takes an instance from the pool rather than allocating one. UpdateFrames is always 0, so
        /// survive enemies are never fast-forwarded. The position is parked at (-100,-100) until
        /// placed. From enemyData only AssetPath is read.
        /// </summary>
        public static EnemyAircraftSurviveData Create(int nEntityID, int nType, int nMainID, int nSubID, int nTrackID, Vector2 offset, int nMaxHP, int nImpact, int nAttack, DTEnemyAircraftData enemyData)
        {
            EnemyAircraftSurviveData enemyAircraftData = ReferencePool.Acquire<EnemyAircraftSurviveData>();
            enemyAircraftData.Id = nEntityID;
            enemyAircraftData.TypeId = nType;
            enemyAircraftData.MainID = nMainID;
            enemyAircraftData.SubID = nSubID;
            enemyAircraftData.TrackID = nTrackID;
            enemyAircraftData.UpdateFrames = 0;
            enemyAircraftData.Offset = offset;
            enemyAircraftData.MaxHP = nMaxHP;
            enemyAircraftData.Impact = nImpact;
            enemyAircraftData.Attack = nAttack;
            enemyAircraftData.Position = new Vector2(-100, -100);
            enemyAircraftData.Rotation = Quaternion.identity;
            enemyAircraftData.AssetPath = enemyData.AssetPath;
            return enemyAircraftData;
        }

        /// <summary>
        /// Resets every field Create sets, to the same values except MaxHP, which becomes 0 rather
        /// than a caller value.
        /// </summary>
        public override void Clear()
        {
            Id = 0;
            TypeId = 0;
            MainID = 0;
            SubID = 0;
            TrackID = 0;
            UpdateFrames = 0;
            Offset = Vector2.zero;
            MaxHP = 0;
            Impact = 0;
            Attack = 0;
            Position = new Vector2(-100, -100);
            Rotation = Quaternion.identity;
            AssetPath = string.Empty;
        }
    }
}
