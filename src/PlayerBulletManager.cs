/*
 * Tracks the player's bullets from request to removal. A derived CreatePlayerBullet records the
 * entity serial ID in mLisCreatingIDs and asks the entity system to show the bullet. Register
 * later moves the bullet into mLisBulletEntity, and Unregister takes it out. Each update gathers
 * bullets that report IsNeedRemove and calls OnRemove on them; ClearAllBullet removes every live
 * bullet and hides entities still being created. A pause event toggles Pause on live bullets, and
 * GetBulletGenerateID hands out cycling bullet IDs.
 */
using System;
using System.Collections.Generic;
using GameFramework.Event;
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class PlayerBulletManager
    {
        protected LinkedList<PlayerBulletLogic> mLisBulletEntity = new LinkedList<PlayerBulletLogic>();
        protected LinkedList<PlayerBulletLogic> mLisTempRemoveBullet = new LinkedList<PlayerBulletLogic>();
        /// <summary>
        /// Entity serial IDs that were requested but not yet registered. ClearCreatingBullet hides
        /// them by ID.
        /// </summary>
        protected LinkedList<int> mLisCreatingIDs = new LinkedList<int>();

        private int mBulletGenerateID;

        public void InitBulletManager()
        {
            mBulletGenerateID = 0;
        }

        public void StartBulletManager()
        {
            AddEvents();
            // Resets the ID counter so the first bullet of a session gets ID 1.
            this.mBulletGenerateID = 0;
            this.ClearAllBullet();
        }

        public void StopBulletManager()
        {
            RemoveEvents();
            this.ClearAllBullet();
        }

        public int GetBulletCount()
        {
            return mLisBulletEntity.Count;
        }


        private void AddEvents()
        {
            GameEntry.Event.Subscribe(PauseLogicEventArgs.EventId, this.OnPauseGame);
        }

        private void RemoveEvents()
        {
            // Checks first, so stopping without a prior start does not unsubscribe a handler that
            // was never added.
            if (GameEntry.Event.Check(PauseLogicEventArgs.EventId, OnPauseGame))
            {
                GameEntry.Event.Unsubscribe(PauseLogicEventArgs.EventId, OnPauseGame);
            }
        }

        private void OnPauseGame(object sender, GameEventArgs e)
        {
            PauseLogicEventArgs ne = e as PauseLogicEventArgs;
            // Only PauseType 0 concerns bullets. PauseGame is copied to each live bullet, pausing
            // or resuming it.
            if (ne != null && ne.PauseType == 0)
            {
                //暂停子弹
                foreach (PlayerBulletLogic bullet in mLisBulletEntity)
                {
                    bullet.Pause = ne.PauseGame;
                }
            }
        }

        virtual public void Register(PlayerBulletLogic bullet)
        {
            // The bullet is tracked even when its ID was not pending; the mismatch is only logged.
            mLisBulletEntity.AddLast(bullet);

            if (mLisCreatingIDs.Remove(bullet.Id) == false)
            {
                Log.Error("can't find the id in CreateIDs:{0}", bullet.Id);
            }
        }

        virtual public void Unregister(PlayerBulletLogic bullet)
        {
            if (mLisBulletEntity.Remove(bullet) == false)
            {
                Log.Error("remove bullet error!!!");
            }
        }

        virtual public int CreatePlayerBullet(int nAttack, int nBetValue, int nMoney, int nType, int nSpeed, Vector3 pos, Quaternion rotate)
        {
            return 0;
        }

        public void RemoveBullet(PlayerBulletLogic bullet)
        {
            if (bullet == null)
            {
                return;
            }
        }

        public void MainLogicUpdate(float fDeltaTime)
        {
            // Candidates are gathered first and handled after the scan, so nothing OnRemove does
            // runs while mLisBulletEntity is being enumerated.
            foreach (PlayerBulletLogic bullet in mLisBulletEntity)
            {
                if (bullet.IsNeedRemove() )
                {
                    mLisTempRemoveBullet.AddLast(bullet);
                }
            }

            foreach (PlayerBulletLogic bullet in mLisTempRemoveBullet)
            {
                bullet.OnRemove();
            }

            mLisTempRemoveBullet.Clear();
        }

        public void ClearAllBullet()
        {
            foreach (PlayerBulletLogic bullet in mLisBulletEntity)
            {
                mLisTempRemoveBullet.AddLast(bullet);
            }

            foreach (PlayerBulletLogic bullet in mLisTempRemoveBullet)
            {
                bullet.OnRemove();
            }

            mLisTempRemoveBullet.Clear();
            // Cleared explicitly after the OnRemove calls, so the live list ends empty whatever
            // those calls did.
            mLisBulletEntity.Clear();

            ClearCreatingBullet();
        }

        public void ClearCreatingBullet()
        {
            foreach (int entityID in mLisCreatingIDs)
            {
                GameEntry.Entity.HideEntity(entityID);
            }

            mLisCreatingIDs.Clear();
        }

        public int GetBulletGenerateID()
        {
            mBulletGenerateID ++;
            // IDs run from 1 to 249 and then wrap: after 249 the counter reaches 250 and is set
            // back to 1, so IDs repeat over a long session.
            if(mBulletGenerateID >= 250)
            {
                mBulletGenerateID = 1;
            }

            return this.mBulletGenerateID;
        }

        public PlayerBulletLogic GetMainPlayerBullet(int nBulletID)
        {
            // Linear scan that returns the first live bullet with that ID, or null. After
            // wrapping, an older bullet with the same ID can match first.
            foreach (PlayerBulletLogic bulletLogic in mLisBulletEntity )
            {
                if(bulletLogic.GetBulletID() == nBulletID)
                {
                    return bulletLogic;
                }
            }
            return null;
        }
    }
}
