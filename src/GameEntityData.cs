/*
 * Abstract, serializable base for entity data that ReferencePool can manage through IReference: it
 * holds id, type id, position, rotation and asset path as plain properties. The concrete
 * subclasses shown fill these through static Create methods, and GameEntityLogic.OnShow reads
 * Position and Rotation from them.
 */
using System;
using UnityEngine;

namespace Galvaro
{
    [Serializable]
    public abstract class GameEntityData : GameFramework.IReference
    {
        [SerializeField] 
        private int m_Id = 0;

        [SerializeField] 
        private int m_TypeId = 0;

        [SerializeField] 
        private Vector3 m_Position = Vector3.zero;

        [SerializeField] 
        private Quaternion m_Rotation = Quaternion.identity;

        [SerializeField]
        private string mAssetPath;

        /// <summary>
        /// The subclasses shown pass (0, 0) here, and their Create methods assign the real id and
        /// type afterwards.
        /// </summary>
        public GameEntityData(int entityId, int typeId)
        {
            m_Id = entityId;
            m_TypeId = typeId;
        }

        public int Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }

        public int TypeId
        {
            get
            {
                return m_TypeId;
            }
            set
            {
                m_TypeId = value;
            }
        }

        public Vector3 Position
        {
            get
            {
                return m_Position;
            }
            set
            {
                m_Position = value;
            }
        }

        public Quaternion Rotation
        {
            get
            {
                return m_Rotation;
            }
            set
            {
                m_Rotation = value;
            }
        }

        public string AssetPath
        {
            get { return mAssetPath; }
            set { mAssetPath = value; }
        }

        /// <summary>
        /// Returns the base fields to their defaults so a pooled instance carries no earlier
        /// identity, position or asset; subclass fields are not reset here.
        /// </summary>
        public virtual void Clear()
        {
            m_Id = 0;
            m_TypeId = 0;
            m_Position = Vector3.zero;
            m_Rotation = Quaternion.identity;
            mAssetPath = null;
        }
    }
}
