/*
 * Abstract data base for shooting entities, constructed with id and type 0.
 */
using System;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    [Serializable]
    public abstract class ShootableData : GameEntityData
    {
        public ShootableData() : base(0, 0)
        {
        }
    }
}
