/*
 * Static collision handlers called once a contact is found; the boundary components call two of
 * them. Each one drops null arguments, checks that both sides may still collide, then lets the
 * objects apply the hit.
 */
using UnityEngine;
using GameFramework;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class CollisionUtil
    {
        public static void PerformPlayerBulletCollideEnemyAircraft(PlayerBulletLogic bullet, EnemyAircraftLogic enemy)
        {
            if (bullet == null || enemy == null)
            {
                Log.Error("Collision PlayerBulletCollideEnemyAircraft error! bullet is null or enemy is null");
                return;
            }

            // A bullet no longer in a colliding state is skipped with a debug log, so contacts
            // after that change do nothing.
            if (!bullet.IsCanCollideEnemy())
            {
                Log.Debug("bullet is can't collide BulletStatus:{0}", bullet.GetBulletStatus());
                return;
            }
            bullet.OnCollisionEnemy(enemy);
        }

        public static void PerformPlayerBulletCollideNoviceGuideAircraft(PlayerBulletLogic bullet, EnemyAircraftLogic enemy)
        {
            if (bullet == null || enemy == null)
            {
                Log.Error("Collision PerformPlayerBulletCollideNoviceGuideAircraft error! bullet is null or enemy is null");
                return;
            }

            if (!bullet.IsCanCollideEnemy())
            {
                Log.Debug("bullet is can't collide BulletStatus:{0}", bullet.GetBulletStatus());
                return;
            }
            // For guide targets, the bullet gets null instead of the enemy, and the enemy takes
            // BeAttacked(0) directly.
            bullet.OnCollisionEnemy(null);
            enemy.BeAttacked(0);
        }
        static public void PerformPlayerBulletCollisionBulletBoundary(PlayerBulletLogic bullet)
        {
            if (bullet == null)
            {
                return;
            }
            bullet.OnCollisionBundary();
        }

        static public void PerformCollisionEnemyBulletBoundary(EnemyBulletLogic bullet)
        {
            if (bullet == null)
            {
                return;
            }
            if (!bullet.IsCanCollide())
            {
                return;
            }
            bullet.OnCollisionBundary();
        }

        public static void PerformEnemyCollidePlayer(PlayerAircraftLogic my, EnemyAircraftLogic enemy)
        {
            if (my==null||enemy==null)
            {
                return;
            }
            // Damage is the enemy's Impact value. It applies only when the player can be hit and
            // the enemy passes its player-bullet collision check.
            if (my.IsCanBeCollidedByEnemy() && enemy.IsCanCollideByPlayerBullet())
            {
                int hitvalue = enemy.AircraftData.Impact;
                my.BeHitByEnemy(hitvalue);
            }
        }

        public static void PerformEnemyBulletCollidePlayer(PlayerAircraftLogic my, EnemyBulletLogic bullet)
        {
            if (my == null || bullet == null)
            {
                return;
            }
            // The player takes the bullet's Attack first, and only then is the bullet told of the
            // hit.
            if (my.IsCanBeCollidedByEnemyBullet() && bullet.IsCanCollide())
            {
                var value = bullet.BulletData.Attack;
                my.BeHitByEnemy(value);
                bullet.OnCollisionEnemy();
            }
        }
    }
}
