/*
 * Common base for drop entities. On show it keeps the user data as a DropItemDataBase, and
 * OnRemove hides the entity through the entity component. On hide it moves the transform back to
 * the origin for reuse.
 */
using GameFramework;
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    /// <summary>
    /// 掉落物逻辑
    /// </summary>
    public abstract class DropItemLogicBase : GameEntityLogic
    {
        [SerializeField]
        public DropItemDataBase mDropData;

        public DropItemDataBase DropData
        {
            get { return mDropData; }
        }

        /// <summary>
        /// 游戏实体显示。
        /// </summary>
        /// <param name="userData">用户自定义数据。</param>
        protected override void OnShow(object userData)
        {
            base.OnShow(userData);
            // Null when userData is not a DropItemDataBase. Subclasses cast userData again to
            // their own data type.
            mDropData = userData as DropItemDataBase;
        }

        public virtual void OnRemove()
        {
            GameEntry.Entity.HideEntity(Entity);
        }

        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);
            transform.position = Vector3.zero;
        }

        /// <summary>
        /// Empty by default; DropWithTargetLogic overrides it to move toward its target.
        /// </summary>
        protected override void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
        }
    }
}
