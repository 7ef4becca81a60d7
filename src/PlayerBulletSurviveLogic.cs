/*
 * Survive-mode player bullet. Its data adds an Attack value, and the logic passes that value to an
 * enemy on a hit. Any boundary contact marks it out of screen. It is registered with the survive
 * battle's player bullet manager while shown. Its OnUpdate replaces the base version, drops the
 * in-screen timer and only advances the BulletCom unless paused.
 */
using UnityEngine;
using GameFramework;
using UnityGameFramework.Runtime;
using Galvaro.Net;

namespace Galvaro
{
    [System.Serializable]
    public class PlayerBulletSurviveData : PlayerBulletData
    {
        [SerializeField]
        private int mAttack;

        public int Attack
        {
            get { return mAttack; }
            set { mAttack = value; }
        }

        /// <summary>
        /// Pooled like the money version; AssetPath is "bullet_" plus the type, so type 2 loads
        /// "bullet_2".
        /// </summary>
        public static PlayerBulletSurviveData Create(int nEntityID, int nType, int nBulletID, int nAttack,
            int nSpeed, Vector3 pos, Quaternion oriention)
        {

            PlayerBulletSurviveData reference = ReferencePool.Acquire<PlayerBulletSurviveData>();
            reference.Id = nEntityID;
            reference.TypeId = nType;
            reference.BulletID = nBulletID;
            reference.Attack = nAttack;
            reference.Speed = nSpeed;
            reference.Position = pos;
            reference.Rotation = oriention;
            reference.AssetPath = Utility.Text.Format("{0}{1}", "bullet_", nType);
            
            return reference;
        }
    }
    public class PlayerBulleSurviveLogic : PlayerBulletLogic
    {
        /// <summary>
        /// 挂载的子弹配置数据
        /// </summary>
        [SerializeField]
        private PlayerBulletSurviveData mBulletSurviveDataInfo = null;
        /// <summary>
        /// 子弹的数据
        /// </summary>
        public PlayerBulletSurviveData BulletDataInfo => mBulletSurviveDataInfo;

        protected override void OnShow(object userData)
        {
            base.OnShow(userData);
            mBulletSurviveDataInfo = userData as PlayerBulletSurviveData;
            if (mBulletSurviveDataInfo == null)
            {
                Log.Error("mPlayerBulletDataInfo data is invalid!");
                return;
            }

            //初始化子弹的信息
            mBulletCom.OnStart(gameObject, mBulletSurviveDataInfo.Speed, 760);
            // Registers once the BulletCom has been started.
            GameEntry.GameLogic.BattleSurviveLogic.PlayerBulletMgr.Register(this);
        }

        public override void OnCollisionBundary()
        {
            // This mode has no reflection: every boundary contact sets out of screen.
            mBulletCom.BulletStatus = GameEnumType.BULLET_STATUS.BS_STATUS_OUT_SCREEN;
        }
        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);
            mBulletCom.OnEnd();
            // The data goes back to the pool before the manager drops this entity.
            ReleaseEntityData();
            GameEntry.GameLogic.BattleSurviveLogic.PlayerBulletMgr.Unregister(this);
        }

        /// <summary>
        /// 释放数据
        /// </summary>
        public void ReleaseEntityData()
        {
            ReferencePool.Release(mBulletSurviveDataInfo);
            mBulletSurviveDataInfo = null;
        }

        /// <summary>
        /// Unlike the base update, this counts no in-screen time and logs nothing.
        /// </summary>
        protected override void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
            if (Pause)
            {
                return;
            }
            mBulletCom.OnUpdate(elapseSeconds, realElapseSeconds);
        }

        #region 子弹对外接口
        /// <summary>
        /// 子弹碰撞到了敌机
        /// </summary>
        public override void OnCollisionEnemy(EnemyAircraftLogic enemy)
        {
            mBulletCom.BulletStatus = GameEnumType.BULLET_STATUS.BS_STATUS_EXPLODE;
            // Damage equals the data's Attack, so an Attack of 15 passes 15 to BeAttacked.
            enemy.BeAttacked(BulletDataInfo.Attack);
        }
        #endregion
    }
}
