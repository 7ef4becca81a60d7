/*
 * Money-mode bullet manager whose bullets carry a bet value and a money value. Each bullet that
 * registers normally sends a shot request over the network with its bullet ID and bet value.
 */
using Galvaro.Net;
using System.Collections.Generic;
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class PlayerBulletMoneyManager : PlayerBulletManager
    {
        public override int CreatePlayerBullet(int nAttack, int nBetValue, int nMoney, int nType, int nSpeed, Vector3 pos, Quaternion rotate)//允许派生类改变新行为
        {
            int nBulletID = GetBulletGenerateID();

            // Register later matches the entity serial ID; the returned value is the cycling
            // bullet ID.
            PlayerBulletMoneyData data = PlayerBulletMoneyData.Create(GameEntry.Entity.GenerateSerialId(), 
                                          nType, nBulletID, nBetValue, nMoney, nSpeed, pos, rotate);
            mLisCreatingIDs.AddLast(data.Id);
            GameEntry.Entity.ShowPlayerMoneyBullet(data);
            return nBulletID;
        }

        override public void Register(PlayerBulletLogic bullet)
        {
            mLisBulletEntity.AddLast(bullet);

            if (mLisCreatingIDs.Remove(bullet.Id) == false)
            {
                Log.Error("can't find the id in CreateIDs:{0}", bullet.Id);
                // A bullet whose ID was not pending stays tracked but sends no shot request.
                return;
            }

            PlayerBulletMoneyLogic money_bullet = bullet as PlayerBulletMoneyLogic;
            Log.Debug("SendRoleNodeShotReq BulletID:{0}", money_bullet.BulletDataInfo.BulletID);
            NetSenderHelper.SendRoleNodeShotReq(money_bullet.BulletDataInfo.BulletID, money_bullet.BulletDataInfo.BetValue);
        }
    }
}
