/*
 * Pooled show data for screen effects: effect type, display number, position, entity group name
 * and the logic type to attach. Create takes an instance from the ReferencePool and fills the
 * values. AutoFillByEffectType then picks group, logic type and asset path from the type, and
 * Clear resets them for the next use.
 */
using System;
using GameFramework;
using UnityEngine;

namespace Galvaro
{
    [Serializable]
    public class EffectEntityData : GameEntityData
    {
        /// <summary>
        /// effect类型
        /// </summary>
        public int mEffectType;

        /// <summary>
        /// 显示逻辑脚本
        /// </summary>
        public Type mEntityLogicType;

        /// <summary>
        /// 显示数量
        /// </summary>
        public Int64 mDisplayNumber;

        /// <summary>
        /// 显示位置
        /// 主要用在掉落类型中
        /// </summary>
        public Vector3 mDisplayPosition = Vector3.zero;

        /// <summary>
        /// Entity所在分组
        /// </summary>
        public string mEntityGroup = string.Empty;

        public EffectEntityData() : base(0, 0)
        {
        }

        public static EffectEntityData Create(Int32 nEffectType, Vector3 displayPosition, Int64 nDisplayNumber)
        {
            EffectEntityData entityData = ReferencePool.Acquire<EffectEntityData>();
            entityData.mDisplayPosition = displayPosition;
            entityData.mEffectType = nEffectType;
            entityData.mDisplayNumber = nDisplayNumber;
            entityData.AutoFillByEffectType();
            return entityData;
        }

        private void AutoFillByEffectType()
        {
            // Only turntable and so-great types are mapped. Any other type leaves the group empty,
            // the logic type null and the asset path unchanged.
            if (mEffectType == (int) GameEnumType.EFFECT_TYPE.ET_TURNTABLE)
            {
                mEntityGroup = "Turntable";
                mEntityLogicType = typeof(TurntableLogic);
                AssetPath = Constant.AssetPath.TurntableEffect;
            }else if (mEffectType == (int) GameEnumType.EFFECT_TYPE.ET_SOGREAT)
            {
                mEntityGroup = "SoGreat";
                mEntityLogicType = typeof(SoGreatLogic);
                AssetPath = Constant.AssetPath.SoGreatEffect;
            }
        }

        public override void Clear()
        {
            // Resets this class's fields so a pooled instance reused for another effect type does
            // not keep the old group or logic type.
            base.Clear();
            mEffectType = 0;
            mDisplayNumber = 0;
            mDisplayPosition = Vector3.zero;
            mEntityLogicType = null;
            mEntityGroup = String.Empty;
        }
    }
}
