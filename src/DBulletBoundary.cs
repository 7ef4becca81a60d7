/*
 * Hands any bullet whose collider leaves this trigger area to the assigned bullet manager, which
 * hides it.
 */
using UnityEngine;

namespace Galvaro
{
    public class DBulletBoundary : MonoBehaviour
    {
        /// <summary>
        /// Must be set in the inspector, since it is used without a null check.
        /// </summary>
        public DBulletManager mBulletManager;

        private void OnTriggerExit2D(Collider2D other)
        {
            DBullet bullet = other.gameObject.GetComponent<DBullet>();
            if (bullet != null)
            {
                mBulletManager.HideBullet(bullet);
            }
        }
    }
}
