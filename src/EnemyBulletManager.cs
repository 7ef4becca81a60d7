/*
 * Tracks enemy bullet entities for a battle mode: a show request records the entity id in
 * mLisCreatingIDs, Register moves the bullet into the active list, and the per-frame update
 * removes bullets that report they need removal. Start and Stop wrap event subscription and a full
 * clear, and subclasses supply the events and the actual bullet creation.
 */
namespace Galvaro
{
    using UnityEngine;
    using UnityGameFramework.Runtime;
    using System.Collections.Generic;

    /// <summary>
    /// 敌人子弹管理器
    /// </summary>
    public class EnemyBulletManager
    {
        protected LinkedList<EnemyBulletLogic> mLisBulletEntity = new LinkedList<EnemyBulletLogic>();

        protected LinkedList<EnemyBulletLogic> mLisTempRemoveBullet = new LinkedList<EnemyBulletLogic>();

        /// <summary>
        /// Serial ids of bullets whose show was requested but whose logic has not registered yet;
        /// ClearAllBullet hides these so no bullet appears after a clear.
        /// </summary>
        protected LinkedList<int> mLisCreatingIDs = new LinkedList<int>();

        //临时ID
        private int mBulletGenerateID = 0;

        public void InitBulletManager()
        {
            mBulletGenerateID = 0;
        }

        public void StartBulletManager()
        {
            AddEvents();

            mBulletGenerateID = 0;
            ClearAllBullet();
        }

        public void StopBulletManager()
        {
            RemoveEvents();
            ClearAllBullet();
        }

        protected virtual void AddEvents()
        {

        }
        protected virtual void RemoveEvents()
        {

        }

        public void Register(EnemyBulletLogic bullet)
        {
            mLisBulletEntity.AddLast(bullet);
            // A registering bullet must have been queued by a create call; an id missing from the
            // list is logged, but the bullet is still tracked.
            if(!mLisCreatingIDs.Remove(bullet.Id))
            {
                Log.Error("can't find the id in CreateIDs:{0}", bullet.Id);
            }
        }

        public void Unregister(EnemyBulletLogic bullet)
        {
            if (!mLisBulletEntity.Remove(bullet))
            {
                Log.Error("remove bullet error!!!");
            }
        }


        /// <summary>
        /// 生产子弹
        /// 使用路径方向表示子弹朝向，按关卡难度给于一定的自适应攻击力
        /// </summary>
        public virtual void CreatePlayerBullet(int nAttack, int nSpeed, Vector3 pos, Quaternion rotate)
        {
            
        }

        public void RemoveBullet(EnemyBulletLogic bullet)
        {
            if(bullet != null)
            {
                
            }
        }

        public void MainLogicUpdate(float fDeltaTime)
        {
            //主逻辑刷新时间
            foreach (var bullet in mLisBulletEntity)
            {
                if(bullet.IsNeedRemove())
                {
                    mLisTempRemoveBullet.AddLast(bullet);
                }
            }

            foreach (var removeBullet in mLisTempRemoveBullet)
            {
                removeBullet.OnRemove();
            }
            mLisTempRemoveBullet.Clear();
        }

        public void ClearAllBullet()
        {
            foreach (var bullet in mLisBulletEntity)
            {
                mLisTempRemoveBullet.AddLast(bullet);
            }

            foreach (var removeBullet in mLisTempRemoveBullet)
            {
                removeBullet.OnRemove();
            }
            mLisTempRemoveBullet.Clear();
            // The active list is emptied here after OnRemove, whether or not each bullet took
            // itself out of the list.
            mLisBulletEntity.Clear();

            foreach(var creatingID in mLisCreatingIDs)
            {
                GameEntry.Entity.HideEntity(creatingID);
            }
            mLisCreatingIDs.Clear();
        }

        /// <summary>
        /// 获取子弹代表ID
        /// </summary>
        /// <returns></returns>
        public int GetBulletGenerateID()
        {
            // Cycles through 1 to 9999: after 9999 the increment gives 10000, which resets to 1.
            mBulletGenerateID += 1;
            if (mBulletGenerateID >= 10000)
            {
                mBulletGenerateID = 1;
            }
            return mBulletGenerateID;
        }
    }
}
