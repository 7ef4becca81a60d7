/*
 * Pools and fires bullets. CreatePlayerBullet takes the oldest hidden bullet from a linked list,
 * or instantiates the prefab under this object when the list is empty. It then activates the
 * bullet and passes the motion settings, position and rotation to DBullet.ShotBullet. HideBullet
 * deactivates a bullet and appends it to the list, so reuse is first-in first-out.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Galvaro
{
    /// <summary>
    /// 子弹管理器
    /// </summary>
    public class DBulletManager : MonoBehaviour
    {
        [SerializeField]
        private GameObject mBullet;

        /// <summary>
        /// Holds only inactive bullets. In this class only HideBullet adds to it; newly
        /// instantiated bullets go back into it only once they are hidden.
        /// </summary>
        private LinkedList<GameObject> mLisPool = new LinkedList<GameObject>();

        /// <summary>
        /// 创建子弹
        /// </summary>
        public void CreatePlayerBullet(int nType, int nBulletID, int nAttack, float nSpeed,
            float nAccelerationSpeed, bool nUseMaxSpeed, float nMaxSpeed, bool nUseMinSpeed, float nMinSpeed, Vector3 pos, Quaternion rotate)
        {
            // With no prefab assigned, nothing is fired, even when the pool holds bullets.
            if (mBullet)
            {
                if (mLisPool.Count > 0)
                {
                    GameObject bullet = mLisPool.First.Value;

                    // The bullet is reactivated before ShotBullet so it starts live, and it leaves
                    // the pool only after it has been set up.
                    bullet.gameObject.SetActive(true);
                    bullet.GetComponent<DBullet>().ShotBullet(
                    nSpeed,
                    nAccelerationSpeed,
                    nUseMaxSpeed,
                    nMaxSpeed,
                    nUseMinSpeed,
                    nMinSpeed,
                    pos,
                    rotate);
                    mLisPool.RemoveFirst();
                }
                else
                {
                    var bullet = Instantiate(mBullet, transform);

                    bullet.gameObject.SetActive(true);
                    bullet.GetComponent<DBullet>().ShotBullet(
                         nSpeed,
                         nAccelerationSpeed,
                         nUseMaxSpeed,
                         nMaxSpeed,
                         nUseMinSpeed,
                         nMinSpeed,
                         pos,
                         rotate);
                }

            }
        }

        public void HideBullet(DBullet bullet)
        {
            bullet.gameObject.SetActive(false);
            mLisPool.AddLast(bullet.gameObject);
        }
    }
}
