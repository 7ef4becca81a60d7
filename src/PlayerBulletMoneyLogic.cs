/*
 * Money-mode player bullet whose collisions depend on a server round trip. ShotNetStatus starts at
 * SNS_FIRE_UNRECEIVE; this class never sets SNS_FIRE_SUCCESS or SNS_FIRE_FAILED, so those arrive
 * through the public setter. Until then the bullet only changes direction at boundaries and cannot
 * hit enemies. After success, an enemy hit or a qualifying boundary contact moves the bullet off
 * screen, sends a shot request and waits in SNS_EXPLOSE_UNRECEIVE. Removal then needs
 * SNS_EXPLOSE_RECEIVE. After failure, the next boundary or enemy contact makes it removable.
 */
using UnityEngine;
using GameFramework;
using UnityGameFramework.Runtime;
using System.Collections.Generic;
using Galvaro.Net;

namespace Galvaro
{
    [System.Serializable]
    public class PlayerBulletMoneyData : PlayerBulletData
    {
        [SerializeField]
        private int mBetValue;
        [SerializeField]
        private int mMoney;
        /// <summary>
        /// A public field that Create resets to 0, because pooled instances keep their old values.
        /// </summary>
        public int SeatID = 0;

        public int BetValue
        {
            get { return mBetValue; }
            set { mBetValue = value; }
        }

        public int Money
        {
            get { return mMoney; }
            set { mMoney = value; }
        }

        /// <summary>
        /// Acquires from the pool and sets every field; AssetPath is "bullet_" plus the type, so
        /// type 3 loads "bullet_3".
        /// </summary>
        public static PlayerBulletMoneyData Create(int nEntityID,int nType, int nBulletID, int nBetValue,
            int nMoney, int nSpeed, Vector3 pos, Quaternion oriention)
        {
            PlayerBulletMoneyData reference = ReferencePool.Acquire<PlayerBulletMoneyData>();
            reference.Id = nEntityID;
            reference.TypeId = nType;
            reference.BulletID = nBulletID;
            reference.BetValue = nBetValue;
            reference.Money = nMoney;
            reference.Speed = nSpeed;
            reference.Position = pos;
            reference.Rotation = oriention;
            reference.SeatID = 0;
            reference.AssetPath = Utility.Text.Format("{0}{1}", "bullet_", nType);

            return reference;
        }
    }
    public class PlayerBulletMoneyLogic : PlayerBulletLogic
    {
        /// <summary>
        /// 挂载的子弹配置数据
        /// </summary>
        [SerializeField]
        private PlayerBulletMoneyData mBulletMoneyDataInfo = null;

        [SerializeField]
        private GameEnumType.SHOT_NET_STATUS mShotNetStatus;

        /// <summary>
        /// 打死敌机的发送网络请求时的位置
        /// </summary>
        private Vector3 mExplosePos = Vector3.zero;

        /// <summary>
        /// 死亡之前，第一次射中的敌机列表
        /// </summary>
        private List<EnemyAircraftLogic> mLisShotAircraftInfo = new List<EnemyAircraftLogic>();

        /// <summary>
        /// Set when a bullet whose shot failed touches a boundary or an enemy; together with
        /// SNS_FIRE_FAILED it makes IsNeedRemove true.
        /// </summary>
        private bool mFailedCanRemove;

        /// <summary>
        /// 子弹的数据
        /// </summary>
        public PlayerBulletMoneyData BulletDataInfo => mBulletMoneyDataInfo;

        /// <summary>
        /// 子弹的数据
        /// </summary>
        public GameEnumType.SHOT_NET_STATUS ShotNetStatus
        {
            get => mShotNetStatus;
            set => mShotNetStatus = value;
        }
        protected override void OnShow(object userData)
        {
            base.OnShow(userData);
            mBulletMoneyDataInfo = userData as PlayerBulletMoneyData;
            if (mBulletMoneyDataInfo == null)
            {
                Log.Error("mBulletMoneyDataInfo data is invalid!");
                return;
            }

            // Each show starts by waiting for the fire reply, and no enemy collision happens until
            // it arrives.
            ShotNetStatus = GameEnumType.SHOT_NET_STATUS.SNS_FIRE_UNRECEIVE;
            mFailedCanRemove = false;
            // Registers after base.OnShow has started the BulletCom.
            GameEntry.GameLogic.BattleMoneyLogic.PlayerBulletMgr.Register(this);
        }

        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);
            mBulletCom.OnEnd();
            ReleaseEntityData();
            GameEntry.GameLogic.BattleMoneyLogic.PlayerBulletMgr.Unregister(this);
        }

        /// <summary>
        /// 释放数据
        /// </summary>
        public void ReleaseEntityData()
        {
            ReferencePool.Release(mBulletMoneyDataInfo);
            mBulletMoneyDataInfo = null;
        }

        #region 子弹类内部的回调
        protected override bool IsCanChangeDir()
        {
            return true;
        }
        #endregion

        #region 子弹对外接口
        /// <summary>
        /// 是否可以碰撞敌人
        /// </summary>
        /// <returns>能否碰撞</returns>
        public override bool IsCanCollideEnemy()
        {
            // Needs both the BulletCom check and a fire reply. A failed shot still collides, so
            // that OnCollisionEnemy can flag it for removal.
            if(mBulletCom.IsCanCollide())
            {
                if (ShotNetStatus == GameEnumType.SHOT_NET_STATUS.SNS_FIRE_SUCCESS ||
                    ShotNetStatus == GameEnumType.SHOT_NET_STATUS.SNS_FIRE_FAILED)
                {
                    return true;
                }
                Log.Debug("Can't CollideEnemy BulletID:{0} BulletStatus:{1}", BulletDataInfo.BulletID, ShotNetStatus);
            }
            return false;
        }

        /// <summary>
        /// 是否可以移除了
        /// </summary>
        /// <returns>能否移除</returns>
        public override bool IsNeedRemove()
        {
            // There are two ways out: a successful bullet after the explosion reply, or a failed
            // one after it has touched something.
            if (mBulletCom.IsCanRemove() && ShotNetStatus == GameEnumType.SHOT_NET_STATUS.SNS_EXPLOSE_RECEIVE)
            {
                return true;
            }
            if (ShotNetStatus == GameEnumType.SHOT_NET_STATUS.SNS_FIRE_FAILED && mFailedCanRemove)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 子弹碰撞到了边界了
        /// </summary>
        public override void OnCollisionBundary()
        {
            // Acts only while in screen, so contacts after the bullet has been retired are
            // ignored.
            if (mBulletCom.BulletStatus == GameEnumType.BULLET_STATUS.BS_STATUS_IN_SCREEN)
            {
                if (ShotNetStatus == GameEnumType.SHOT_NET_STATUS.SNS_FIRE_SUCCESS)
                {
                    // When ChangeDirection(true) returns true the bullet is retired and reported
                    // instead of continuing.
                    if (mBulletCom.ChangeDirection(true))
                    {
                        mBulletCom.BulletStatus = GameEnumType.BULLET_STATUS.BS_STATUS_OUT_SCREEN;
                        ShotNetStatus = GameEnumType.SHOT_NET_STATUS.SNS_EXPLOSE_UNRECEIVE;
                        // Setting x to 100000 takes the bullet out of view while it waits for the
                        // reply.
                        CachedTransform.SetPositionX(100000f);
                        mExplosePos = CachedTransform.position;
                        mLisShotAircraftInfo.Clear();
                        // The list was just cleared, so this request names no enemy.
                        NetSenderHelper.SendRoleNodeShotNetReq(GetBulletID(),mLisShotAircraftInfo);
                    }
                }
                else if (ShotNetStatus == GameEnumType.SHOT_NET_STATUS.SNS_FIRE_FAILED)
                {
                    mFailedCanRemove = true;
                }
                else
                {
                    // While the fire reply is still pending the bullet only changes direction.
                    mBulletCom.ChangeDirection(false);
                }

            }
        }

        /// <summary>
        /// 子弹碰撞到了敌机
        /// </summary>
        public override void OnCollisionEnemy(EnemyAircraftLogic enemy)
        {
            // The hit position is captured before the bullet is moved away to x 100000.
            mExplosePos = CachedTransform.position;
            CachedTransform.SetPositionX(100000f);
            if (ShotNetStatus == GameEnumType.SHOT_NET_STATUS.SNS_FIRE_FAILED)
            {
                mFailedCanRemove = true;
            }
            else
            {
                mBulletCom.BulletStatus = GameEnumType.BULLET_STATUS.BS_STATUS_EXPLODE;
                ShotNetStatus = GameEnumType.SHOT_NET_STATUS.SNS_EXPLOSE_UNRECEIVE;
                mLisShotAircraftInfo.Clear();
                // A null enemy leaves the list empty for the request.
                if (enemy != null)
                {
                    mLisShotAircraftInfo.Add(enemy);
                }
                NetSenderHelper.SendRoleNodeShotNetReq(GetBulletID(),mLisShotAircraftInfo);
            }

            //通知敌机被打中
            if (enemy != null)
            {
                // Called for both success and failure, with a damage value of 0.
                enemy.BeAttacked(0);
            }
        }

        #endregion
    }
}
