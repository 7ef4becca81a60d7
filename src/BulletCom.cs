/*
 * Serializable helper that moves a bullet's GameObject along its local up axis each update, flips
 * it vertically on bounces, and reports through its status whether it may collide or be removed.
 * OnStart must run first, because it binds the GameObject that OnUpdate and ChangeDirection use
 * and resets the bounce count and status.
 */
using System;
using UnityEngine;

namespace Galvaro
{
    [Serializable]
    public class BulletCom
    {
        [SerializeField] 
        private int mSpeed = 1000;
        private int mBounceTime;
        private int mLayer;
        [SerializeField]
        protected GameEnumType.BULLET_STATUS mStatus = GameEnumType.BULLET_STATUS.BS_STATUS_IN_SCREEN;

        //用于存储脚本挂载对象
        private GameObject mGameObject;

        //属性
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
        public GameEnumType.BULLET_STATUS BulletStatus { get => mStatus; set => mStatus = value; }

        //构造
        public void OnStart(GameObject gameObject, int nSpeed, int nLayer)
        {
            // Resetting the count here lets a recycled bullet start again with no bounces.
            mBounceTime = 0;
            mGameObject = gameObject;
            Speed = nSpeed;
            BulletStatus = GameEnumType.BULLET_STATUS.BS_STATUS_IN_SCREEN;
            mLayer = nLayer;
        }

        //析构
        public void OnEnd()
        {
        }

        //改变方向
        public bool ChangeDirection(bool bAddBounceTime = true)
        {
            // The quaternion's x component is 0 for the identity rotation and 1 after Euler(180,
            // 0, 0), so this toggles between the two; the 180-degree flip about X reverses
            // transform.up's y, which reverses vertical travel in OnUpdate.
            if (mGameObject.transform.rotation.x == 0)
            {
                mGameObject.transform.rotation = Quaternion.Euler(180, 0, 0);
            }
            else
            {
                mGameObject.transform.rotation = Quaternion.Euler(0, 0, 0);
            }

            if (bAddBounceTime)
            {
                //增加弹跳次数，如果大于最大弹跳次数，则回收子弹
                mBounceTime++;
            }

            // With a maximum of 3, the fourth counted bounce is the first to return true; a call
            // with bAddBounceTime false still flips but cannot push the count over.
            if (mBounceTime > GameEntry.GameData.TollgateData.MaxMoneyBulletBounce)
            {
                return true;
            }

            return false;
        }

        public void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
            switch (BulletStatus)
            {
                case GameEnumType.BULLET_STATUS.BS_STATUS_IN_SCREEN:
                    {
                        // Moves Speed units per second along up and pins z to the layer value; for
                        // example Speed 1000 over 0.02 s moves 20 units.
                        mGameObject.transform.position = new Vector3
                                                                    (mGameObject.transform.up.x * Speed * elapseSeconds + mGameObject.transform.position.x,
                                                                    mGameObject.transform.up.y * Speed * elapseSeconds + mGameObject.transform.position.y,
                                                                    mLayer);
                        break;

                    }
                default: break;
            }
        }

        public bool IsCanCollide()
        {
            return BulletStatus == GameEnumType.BULLET_STATUS.BS_STATUS_IN_SCREEN;
        }

        public bool IsCanRemove()
        {
            switch (BulletStatus)
            {
                case GameEnumType.BULLET_STATUS.BS_STATUS_OUT_SCREEN:
                case GameEnumType.BULLET_STATUS.BS_STATUS_EXPLODE:
                    return true;
                default:
                    return false;
            }
        }
    }
}
