/*
 * Base logic for entities that fire: subclasses implement CreateBullet, and OnShow runs the base
 * placement before casting userData to ShootableData, logging an error when it is not.
 */
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public abstract class ShootableLogic : GameEntityLogic
    {
        [SerializeField] 
        private ShootableData mShootableData = null;

        public abstract void CreateBullet(float fSpeed, UnityEngine.Vector3 pos, UnityEngine.Quaternion rotate);

        protected override void OnShow(object userData)
        {
            base.OnShow(userData);
            
            mShootableData = userData as ShootableData;
            if (mShootableData == null)
            {
                Log.Error("shootable data is invalid.");
                return;
            }
        }

    }
}
