/*
 * Base for effect entities. The sealed OnShow stores the show data and registers the instance with
 * the battle money EffectManager under its concrete type. OnHide unregisters it and returns the
 * data to the ReferencePool. Subclasses implement Show and may override DisplayType, whose default
 * is EDT_WITHOUT_LIMIT.
 */
using System;
using GameFramework;
using UnityEngine;

namespace Galvaro
{
    [Serializable]
    public abstract class EffectLogicBase : GameEntityLogic
    {
        [SerializeField] public GameEntityData mEffectData;

        /// <summary>
        /// Shared scale vectors with z fixed at 1 and equal x and y, ranging from 0 to 1.6.
        /// </summary>
        public static Vector3 V30 { get; } = new Vector3(0, 0, 1.0f);
        public static Vector3 V301 { get; } = new Vector3(0.1f, 0.1f, 1.0f);
        public static Vector3 V31 { get; } = new Vector3(1, 1, 1.0f);
        public static Vector3 V311 { get; } = new Vector3(1.1f, 1.1f, 1.0f);
        public static Vector3 V312 { get; } = new Vector3(1.2f, 1.2f, 1.0f);
        public static Vector3 V313 { get; } = new Vector3(1.3f, 1.3f, 1.0f);
        public static Vector3 V315 { get; } = new Vector3(1.5f, 1.5f, 1.0f);
        public static Vector3 V316 { get; } = new Vector3(1.6f, 1.6f, 1.0f);

        public abstract void Show();

        public GameEntityData EffectData
        {
            get { return mEffectData; }
        }


        public virtual GameEnumType.EFFECT_DISPLAY_TYPE DisplayType
        {
            get { return GameEnumType.EFFECT_DISPLAY_TYPE.EDT_WITHOUT_LIMIT; }
        }

        /// <summary>
        /// Sealed so every effect registers the same way; subclasses do their setup in Show
        /// instead.
        /// </summary>
        protected sealed override void OnShow(object userData)
        {
            base.OnShow(userData);
            mEffectData = userData as GameEntityData;
            GameEntry.GameLogic.BattleMoneyLogic.EffectManager.Register(this , this.GetType());
        }

        public virtual void OnRemove()
        {
            GameEntry.Entity.HideEntity(Entity);
        }

        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);
            // The position reset and unregistration happen before Release, which nulls the data.
            transform.position = Vector3.zero;
            GameEntry.GameLogic.BattleMoneyLogic.EffectManager.UnRegister(this , this.GetType());
            Release();
        }

        protected virtual void Release()
        {
            // Pooled data goes back to the ReferencePool; after this EffectData is null until the
            // next show.
            ReferencePool.Release(EffectData);
            mEffectData = null;
        }
        
        protected override void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
        }
    }
}
