/*
 * Two mode-specific bullet managers built on EnemyBulletManager. Both create bullets the same way:
 * a new entity serial id plus a cycling generate id, with the serial id queued as pending before
 * the mode's show call. Only the survive manager also subscribes to the pause event and copies its
 * flag to bullets.
 */
using System;
using UnityEngine;

namespace Galvaro
{
    /// <summary>
    /// 生存模块子弹管理器
    /// </summary>
    public class EnemyBulletSurviveManager : EnemyBulletManager
    {
        protected override void AddEvents()
        {
            base.AddEvents();
            GameEntry.Event.Subscribe(PauseLogicEventArgs.EventId, OnPauseGame);
        }

        protected override void RemoveEvents()
        {
            base.RemoveEvents();
            GameEntry.Event.Unsubscribe(PauseLogicEventArgs.EventId, OnPauseGame);
        }

        private void OnPauseGame(object sender, GameFramework.Event.GameEventArgs e)
        {
            var pauseLogicEventArgs = e as PauseLogicEventArgs;
            if (pauseLogicEventArgs != null)
            {
                // Only bullets already registered get the pause flag; bullets still waiting in
                // mLisCreatingIDs are not touched here.
                foreach (var bullet in mLisBulletEntity)
                {
                    bullet.Pause = pauseLogicEventArgs.PauseGame;
                }
            }
        }

        /// <summary>
        /// 生产子弹
        /// 使用路径方向表示子弹朝向，按关卡难度给于一定的自适应攻击力
        /// </summary>
        public override void CreatePlayerBullet(int nAttack, int nSpeed, Vector3 pos, Quaternion rotate)
        {
            EnemyBulletData data = EnemyBulletData.Create(GameEntry.Entity.GenerateSerialId(), GetBulletGenerateID(), nAttack, nSpeed, pos, rotate);
            // The id is queued before the show call so that Register can find it when the bullet's
            // logic registers.
            mLisCreatingIDs.AddLast(data.Id);
            GameEntry.Entity.ShowEnemySurviveBullet(data);
        }
    }

    /// <summary>
    /// 金币模块子弹管理器
    /// </summary>
    public class EnemyBulletMoneyManager : EnemyBulletManager
    {
        /// <summary>
        /// 生产子弹（目前金币场用不到该接口，生产子弹在PlayerAircraftLogic直接生产对象）
        /// 使用路径方向表示子弹朝向，按关卡难度给于一定的自适应攻击力
        /// </summary>
        public override void CreatePlayerBullet(int nAttack, int nSpeed, Vector3 pos, Quaternion rotate)
        {
            EnemyBulletData data = EnemyBulletData.Create(GameEntry.Entity.GenerateSerialId(), GetBulletGenerateID(),nAttack, nSpeed, pos, rotate);
            mLisCreatingIDs.AddLast(data.Id);
            GameEntry.Entity.ShowEnemyMoneyBullet(data);
        }
    }
}
