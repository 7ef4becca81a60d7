/*
 * Pooled setup data for an enemy aircraft used in the novice guide; it adds a guide type to the
 * common enemy fields. Create takes an instance from the reference pool and fills it from its
 * arguments and a config row. Clear resets the instance when it goes back to the pool.
 */
using System;
using UnityEngine;
using UnityGameFramework.Runtime;
using GameFramework;

namespace Galvaro
{
    [Serializable]
    public class EnemyAircraftGuideMoneyData : EnemyAircraftData
    {
        /// <summary>
        /// Selects the guide behavior; EnemyAircraftGuideMoneyLogic moves the aircraft itself only
        /// for the boss guide type.
        /// </summary>
        public GameEnumType.TOLLGATE_NOVICE_GUIDE_TYPE NoviceGuideType { get; set; }

        public static EnemyAircraftGuideMoneyData Create(int nEntityID, int nType, int nMainID, int nSubID, int nTrackID, int nUpdateFrames, Vector2 offset, int nMaxHP, int nImpact, int nAttack, GameConfig.DTEnemyAircraftData enemyData, GameEnumType.TOLLGATE_NOVICE_GUIDE_TYPE guideType)
        {
            // The instance may come back from an earlier use, which is why Create assigns the
            // fields again.
            EnemyAircraftGuideMoneyData enemyAircraftData = ReferencePool.Acquire<EnemyAircraftGuideMoneyData>();
            enemyAircraftData.Id = nEntityID;
            enemyAircraftData.TypeId = nType;
            enemyAircraftData.MainID = nMainID;
            enemyAircraftData.SubID = nSubID;
            enemyAircraftData.TrackID = nTrackID;
            enemyAircraftData.UpdateFrames = nUpdateFrames;
            enemyAircraftData.Offset = offset;
            enemyAircraftData.Impact = nImpact;
            enemyAircraftData.Attack = nAttack;
            // Starts off screen; the logic sets the real position when the entity is shown.
            enemyAircraftData.Position = new Vector2(-100f, -100f);
            enemyAircraftData.Rotation = Quaternion.identity;
            enemyAircraftData.AssetPath = enemyData.AssetPath;
            enemyAircraftData.Gold = (int)enemyData.Gold;
            enemyAircraftData.DropGoldCount = (int)enemyData.DropCount;
            enemyAircraftData.DeadEffectType = (int)enemyData.DeadEffectType;
            enemyAircraftData.NoviceGuideType = guideType;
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
            // Returns the guide type to none, so a reused instance does not keep the boss behavior
            // unless Create sets it again.
            NoviceGuideType = GameEnumType.TOLLGATE_NOVICE_GUIDE_TYPE.TNGT_NONE;
        }
    }
}
