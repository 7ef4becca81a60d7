/*
 * Player aircraft data for the money battle, adding a bet value to the shared player fields. Its
 * Create fills a pooled instance in one call.
 */
using GameFramework;
using UnityEngine;

namespace Galvaro
{
    [System.Serializable]
    public class PlayerAircraftMoneyData : PlayerAircraftData
    {
        /// <summary>
        /// The bet value this player aircraft carries; only Create sets it here.
        /// </summary>
        [SerializeField]
        private int mBetValue = 0;
        public int BetValue
        {
            get
            {
                return mBetValue;
            }
            set
            {
                mBetValue = value;
            }
        }

        /// <summary>
        /// Takes an instance from the reference pool and sets every field, with position at the
        /// origin and no rotation. Release it back to the pool rather than discarding it, as the
        /// other data types in this set do.
        /// </summary>
        public static PlayerAircraftMoneyData Create(int nEntityID, int nType, int nMaxHP, float fFireSpeed,int nBulletSpeed, float fInvincibleTime, int nBetValue,string strAssetPath)
        {
            PlayerAircraftMoneyData playerAircraftData = ReferencePool.Acquire<PlayerAircraftMoneyData>();
            playerAircraftData.Id = nEntityID;
            playerAircraftData.TypeId = nType;
            playerAircraftData.Position = Vector3.zero;
            playerAircraftData.Rotation = Quaternion.identity;
            playerAircraftData.MaxHP = nMaxHP;
            playerAircraftData.FireSpeed = fFireSpeed;
            playerAircraftData.BulletSpeed = nBulletSpeed;
            playerAircraftData.InvincibleTime = fInvincibleTime;
            playerAircraftData.BetValue = nBetValue;
            playerAircraftData.AssetPath = strAssetPath;
            return playerAircraftData;
        }
    }
}
