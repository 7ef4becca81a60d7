/*
 * Pooled data for generic entities that carries a delay-destroy time, 3 seconds unless Create sets
 * another.
 */
using System;
using UnityEngine;
using GameFramework;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    [Serializable]
    public class CommonEntityData : GameEntityData
    {
        public float DelayDestroyTime { get; set; } = 3f;

        public CommonEntityData() : base(0, 0)
        {

        }

        public static CommonEntityData Create(int nEntityID, float fDelayTime, Vector3 pos, Quaternion oriention, string strAssetPath)
        {
            // Acquires from ReferencePool rather than new, so the instance may be a reused one;
            // every field is then assigned, with TypeId fixed at 0.
            CommonEntityData commonEntityData = ReferencePool.Acquire<CommonEntityData>();

            commonEntityData.Id = nEntityID;
            commonEntityData.DelayDestroyTime = fDelayTime;
            commonEntityData.TypeId = 0;
            commonEntityData.Position = pos;
            commonEntityData.Rotation = oriention;
            commonEntityData.AssetPath = strAssetPath;

            return commonEntityData;
        }
    }
}
