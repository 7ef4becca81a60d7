/*
 * Pooled setup data for an enemy aircraft in the money battle. Create takes an instance from the
 * reference pool and fills the common enemy fields, including the shock level, from its arguments
 * and a config row. Clear resets the instance for reuse when it goes back to the pool.
 */
using System;
using UnityEngine;
using UnityGameFramework.Runtime;
using GameFramework;

namespace Galvaro
{
    [Serializable]
    public class EnemyAircraftMoneyData : EnemyAircraftData
    {
        public static EnemyAircraftMoneyData Create(int nEntityID, int nType, int nMainID, int nSubID, int nTrackID, int nUpdateFrames, Vector2 offset, int nMaxHP, int nImpact, int nAttack, GameConfig.DTEnemyAircraftData enemyData)
        {
            // The instance may hold values from an earlier use, so Create assigns the fields
            // again.
            EnemyAircraftMoneyData enemyAircraftData = ReferencePool.Acquire<EnemyAircraftMoneyData>();
            enemyAircraftData.Id = nEntityID;
            enemyAircraftData.TypeId = nType;
            enemyAircraftData.MainID = nMainID;
            enemyAircraftData.SubID = nSubID;
            enemyAircraftData.TrackID = nTrackID;
            enemyAircraftData.UpdateFrames = nUpdateFrames;
            enemyAircraftData.Offset = offset;
            enemyAircraftData.Impact = nImpact;
            enemyAircraftData.Attack = nAttack;
            // Starts off screen at (-100, -100) until the entity is shown.
            enemyAircraftData.Position = new Vector2(-100f, -100f);
            enemyAircraftData.Rotation = Quaternion.identity;
            enemyAircraftData.AssetPath = enemyData.AssetPath;
            enemyAircraftData.Gold = (int)enemyData.Gold;
            enemyAircraftData.DropGoldCount = (int)enemyData.DropCount;
            enemyAircraftData.DeadEffectType = (int)enemyData.DeadEffectType;
            // Only this Create copies the shock level; the guide variant leaves it unset.
            enemyAircraftData.ShockLevel = (int)enemyData.ShockLevel;
            
            return enemyAircraftData;
        }

        public override void Clear()
        {
            Id = 0;
            TypeId = 0;
            MainID = 0;
            SubID = 0;
            TrackID = 0;
            UpdateFrames = 0;
            // Offset is reset to (-100, -100), not to zero.
            Offset = new Vector2(-100f, -100f);
            Impact = 0;
            Attack = 0;
            Position = Vector3.zero;
            Rotation = Quaternion.identity;
            AssetPath = string.Empty;
            Gold = 0;
            ShockLevel = 0;
        }
    }
}
