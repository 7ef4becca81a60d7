/*
 * Drives its assigned shot every frame with Unity's frame delta; its CreateBullet override has an
 * empty body.
 */
using UnityEngine;

namespace Galvaro
{
    public class DShotController : ShootableLogic
    {
        public BaseShot mShot;
        public DBulletManager mBulletManager;

        private void Start()
        {
        }

        private void Update()
        {
            mShot.MainLogicUpdate(Time.deltaTime);
        }

        public override void CreateBullet(float nSpeed, Vector3 pos, Quaternion rotate)
        {
        }
    }
}
