using GameFramework;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    /// <summary>
    /// Logic of the plain effect entities (explosions, hit sparks): the entity hides itself once
    /// its CommonEntityData.DelayDestroyTime has passed and returns the data to the pool.
    /// </summary>
    public class CommonEntityLogic : GameEntityLogic
    {
        private CommonEntityData mCommonEntityData = null;
        private float mFLeftTime = 0f;

        protected override void OnShow(object userData)
        {
            base.OnShow(userData);

            // Data that is not CommonEntityData keeps the default delay of a new CommonEntityData.
            mCommonEntityData = userData as CommonEntityData;
            mFLeftTime = mCommonEntityData != null ? mCommonEntityData.DelayDestroyTime : 3f;
        }

        protected override void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(elapseSeconds, realElapseSeconds);

            if (mFLeftTime <= 0f)
            {
                return;
            }

            mFLeftTime -= elapseSeconds;
            if (mFLeftTime <= 0f)
            {
                GameEntry.Entity.HideEntity(Entity);
            }
        }

        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);

            if (mCommonEntityData != null)
            {
                ReferencePool.Release(mCommonEntityData);
                mCommonEntityData = null;
            }
        }
    }
}
