/*
 * Pooled data for the survive-mode player aircraft, adding an attack value to the fields inherited
 * from PlayerAircraftData. Create takes an instance from ReferencePool and fills id, type, HP,
 * fire speed, bullet speed, invincible time, attack and asset path.
 */
using System;
using UnityEngine;
using GameFramework;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    [Serializable]
    public class PlayerAircraftSurviveData : PlayerAircraftData
    {
        // 俄罗斯方块打掉一个方块掉的血量
        [SerializeField]
        private int mAttack = 0;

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

        public static PlayerAircraftSurviveData Create(int nEntityID, int nType, int nMaxHP, float fFireSpeed, int nBulletSpeed, float fInvincibleTime, int nAttack, string strAssetPath)
        {
            PlayerAircraftSurviveData enemyAircraftData = ReferencePool.Acquire<PlayerAircraftSurviveData>();

            enemyAircraftData.Id = nEntityID;
            enemyAircraftData.TypeId = nType;
            // Position and rotation are always reset to the origin and identity, whatever the
            // pooled instance held before.
            enemyAircraftData.Position = Vector3.zero;
            enemyAircraftData.Rotation = Quaternion.identity;
            enemyAircraftData.MaxHP = nMaxHP;
            enemyAircraftData.FireSpeed = fFireSpeed;
            enemyAircraftData.BulletSpeed = nBulletSpeed;
            enemyAircraftData.InvincibleTime = fInvincibleTime;
            enemyAircraftData.Attack = nAttack;
            enemyAircraftData.AssetPath = strAssetPath;

            return enemyAircraftData;
        }
    }
}
