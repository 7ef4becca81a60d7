/*
 * Three pooled data objects describe one-shot visual effects. Each one is obtained through a
 * static Create, which acquires an instance from ReferencePool, fills in the id, asset path and
 * display values, and returns it. Clear resets the instance for reuse when it goes back to the
 * pool. The missile-bomb and "so great" kinds keep their screen location in DisplayPosition, while
 * the turntable kind writes it into the inherited Position. The constructors pass zeros to the
 * base, so real values come only from Create.
 */
using System;
using UnityEngine;
using GameFramework;

namespace Galvaro
{
    [Serializable]
    public class EffectMissileBombData : GameEntityData
    {
        public Vector2 DisplayPosition { get; set; } = Vector2.zero;

        public EffectMissileBombData()
            : base(0, 0)
        {
        }

        /// <summary>
        /// Resets everything Create sets except AssetPath, which Create overwrites on each acquire
        /// anyway.
        /// </summary>
        public override void Clear()
        {
            Id = 0;
            TypeId = 0;
            DisplayPosition = Vector2.zero;
            Rotation = Quaternion.identity;
        }

        public static EffectMissileBombData Create(int serialId, Vector2 posStart)
        {
            // Acquire may return a recycled instance, so any field not set below, such as TypeId,
            // keeps the value Clear left, here 0.
            EffectMissileBombData effectMissileBombData = ReferencePool.Acquire<EffectMissileBombData>();
            effectMissileBombData.Id = serialId;
            effectMissileBombData.AssetPath = Constant.AssetPath.MissileBombEffect;
            effectMissileBombData.DisplayPosition = posStart;

            return effectMissileBombData;
        }
    }

    [Serializable]
    public class EffectSoGreatData : GameEntityData
    {
        public Vector2 DisplayPosition { get; set; } = Vector2.zero;

        public EffectSoGreatData()
            : base(0, 0)
        {
        }

        public long DisplayNumber { get; set; }

        public override void Clear()
        {
            Id = 0;
            TypeId = 0;
            DisplayNumber = 0;
            DisplayPosition = Vector2.zero;
            Rotation = Quaternion.identity;
        }

        public static EffectSoGreatData Create(int serialId, Int64 displayNumber, Vector2 posStart)
        {
            EffectSoGreatData effectSoGreatData = ReferencePool.Acquire<EffectSoGreatData>();
            effectSoGreatData.Id = serialId;
            effectSoGreatData.DisplayNumber = displayNumber;
            effectSoGreatData.AssetPath = Constant.AssetPath.SoGreatEffect;
            effectSoGreatData.DisplayPosition = posStart;
            return effectSoGreatData;
        }
    }

    [Serializable]
    public class EffectTurntableData : GameEntityData
    {
        public EffectTurntableData()
            : base(0, 0)
        {
        }

        public Int64 DisplayNumber { get; set; }

        public override void Clear()
        {
            Id = 0;
            TypeId = 0;
            DisplayNumber = 0;
            // Unlike the other two classes, the turntable keeps its location in the inherited
            // Position, so that is what Clear resets.
            Position = Vector3.zero;
            Rotation = Quaternion.identity;
        }

        public static EffectTurntableData Create(int seriaId, Int64 nDisplayNum, Vector2 posStart)
        {
            EffectTurntableData effectSoGreatData = ReferencePool.Acquire<EffectTurntableData>();
            // The Vector2 converts implicitly to a Vector3 with z set to 0, so (3, 4) becomes (3,
            // 4, 0).
            effectSoGreatData.Position = posStart;
            effectSoGreatData.Id = seriaId;
            effectSoGreatData.DisplayNumber = nDisplayNum;
            effectSoGreatData.AssetPath = Constant.AssetPath.TurntableEffect;
            return effectSoGreatData;
        }
    }
}
