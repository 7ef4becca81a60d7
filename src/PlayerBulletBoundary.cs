/*
 * Sends each player bullet whose collider leaves this trigger to CollisionUtil's player-bullet
 * boundary handler; colliders on other layers or without the bullet component are ignored.
 */
using UnityEngine;

namespace Galvaro
{
    public class PlayerBulletBoundary : MonoBehaviour
    {
        void OnTriggerExit2D(Collider2D other)
        {
            if (Constant.UnityLayer.IsPlayerBulletLayer(other.gameObject.layer))
            {
                PlayerBulletLogic bulletLogic = other.gameObject.GetComponent<PlayerBulletLogic>();
                if (bulletLogic != null)
                {
                    CollisionUtil.PerformPlayerBulletCollisionBulletBoundary(bulletLogic);
                }
            }
        }
    }
}
