/*
 * Pooled data for an enemy bullet, adding a bullet id, attack and speed to the base entity fields.
 * Create takes an instance from ReferencePool and fills all fields except AssetPath, which it does
 * not set.
 */
using System;
using UnityEngine;
using GameFramework;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    [Serializable]
    public class EnemyBulletData : GameEntityData
    {
         [SerializeField]
        private int mBulletID;

        [SerializeField]
        private int mAttack = 0;

        [SerializeField]
        private int mSpeed;

        public int BulletID
        {
            get
            {
                return mBulletID;
            }
            set
            {
                mBulletID = value;
            }
        }

        public int Attack
        {
            get
            {
                return mAttack;
            }
            set
            {
                mAttack = value;
            }
        }

        public int Speed
        {
            get
            {
                return mSpeed;
            }
            set
            {
                mSpeed = value;
            }
        }

        public EnemyBulletData() : base(0, 0)
        {
        }

        public static EnemyBulletData Create(int nEntityID, int nBulletID, int nAttack, int nSpeed, Vector3 pos, Quaternion oriention)
        {
            EnemyBulletData enemyData = ReferencePool.Acquire<EnemyBulletData>();

            enemyData.Id = nEntityID;
            // TypeId is always 0 for enemy bullets built here, whatever bullet id is passed.
            enemyData.TypeId = 0;
            enemyData.BulletID = nBulletID;
            // Writes the backing field directly, which has the same effect as setting Attack.
            enemyData.mAttack = nAttack;
            enemyData.Speed = nSpeed;
            enemyData.Position = pos;
            enemyData.Rotation = oriention;

            return enemyData;
        }

    }
}
