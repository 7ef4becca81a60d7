/*
 * Abstract data base for background entities, adding a scale whose default Vector2 (1, 1) becomes
 * (1, 1, 0).
 */
using UnityEngine;
using System;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    [Serializable]
    public abstract class BackgroundBasicData : GameEntityData
    {
        public Vector3 scale { get; set; } = new Vector2(1, 1);

        public BackgroundBasicData() : base(0, 0)
        {

        }



    }
}
