/*
 * Sends each enemy bullet whose collider leaves this trigger to CollisionUtil's boundary handler,
 * checking the layer first so other objects skip the component lookup.
 */
using UnityEngine;

namespace Galvaro
{
    public class EnemyBulletBoundary : MonoBehaviour
    {
        void OnTriggerExit2D(Collider2D other)
        {
            if (Constant.UnityLayer.IsEnemyBulletLayer(other.gameObject.layer))
            {
                EnemyBulletLogic bulletLogic = other.gameObject.GetComponent<EnemyBulletLogic>();
                if (bulletLogic != null)
                {
                    CollisionUtil.PerformCollisionEnemyBulletBoundary(bulletLogic);
                }
            }
        }
    }
}
