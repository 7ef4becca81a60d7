/*
 * Base entity logic that takes its GameEntityData from the show call and places the entity from
 * it.
 */
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public abstract class GameEntityLogic : EntityLogic
    {
        [SerializeField] 
        private GameEntityData m_EntityData = null;

        public int Id
        {
            get
            {
                // Reads the framework entity's id, not the data's Id.
                return Entity.Id;
            }
        }

        protected override void OnShow(object userData)
        {
            base.OnShow(userData);

            // Non-matching userData logs an error and leaves name and transform untouched.
            m_EntityData = userData as GameEntityData;
            if (m_EntityData == null)
            {
                Log.Error("Entity data is invalid.");
                return;
            }

            Name = GameFramework.Utility.Text.Format("[Entity {0}]", Id.ToString());
            CachedTransform.localPosition = m_EntityData.Position;
            CachedTransform.localRotation = m_EntityData.Rotation;
            // Scale is reset to one on every show, whatever the data holds.
            CachedTransform.localScale = Vector3.one;

        }

    }
}
