/*
 * Survive-mode bullet manager whose bullets carry an attack value instead of a bet and money.
 * Registration uses the base Register, which sends no network request.
 */
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class PlayerBulletSurviveManager : PlayerBulletManager
    {
        public override int CreatePlayerBullet(int nAttack, int nBetValue, int nMoney, int nType, int nSpeed, Vector3 pos, Quaternion rotate)//允许派生类改变新行为
        {
            int nBulletID = GetBulletGenerateID();

            PlayerBulletSurviveData data = PlayerBulletSurviveData.Create(GameEntry.Entity.GenerateSerialId(), 
                                          nType, nBulletID, nAttack, nSpeed, pos, rotate);
            mLisCreatingIDs.AddLast(data.Id);
            GameEntry.Entity.ShowPlayerSurviveBullet(data);
            // Returns the cycling bullet ID, not the entity serial ID.
            return nBulletID;
        }
    }
}
