// Stand-in for the Game Framework's Unity layer: the entity component. The entity's prefab comes through the
// resource component (its shipped view file, else a blank placeholder); at that answer an instance of it is made
// under the entity group and activated, gets an Entity and the logic type, then OnShow and
// ShowEntitySuccessEventArgs (a failed load is logged and the show dropped). Shown entities get OnUpdate every
// frame; HideEntity calls OnHide (children first) and destroys the instance. Entity groups are objects under
// the component, made on first use.
using System;
using System.Collections.Generic;
using GameFramework;
using GameFramework.Resource;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    public sealed class EntityComponent : GameFrameworkComponent
    {
        private readonly Dictionary<int, Entity> m_Entities = new Dictionary<int, Entity>();
        private readonly Dictionary<int, int> m_LoadingSerials = new Dictionary<int, int>();
        private readonly Dictionary<int, List<int>> m_Children = new Dictionary<int, List<int>>();
        private readonly Dictionary<int, int> m_Parents = new Dictionary<int, int>();
        private readonly Dictionary<string, Transform> m_Groups = new Dictionary<string, Transform>();
        private LoadAssetCallbacks m_LoadAssetCallbacks;
        private int m_Serial;

        /// <summary>
        /// Here an entity group needs no prior registration and is made on first use, while the
        /// real component throws for a group name that was never added.
        /// </summary>
        public void ShowEntity(int entityId, Type entityLogicType, string entityAssetName, string entityGroupName, int priority, object userData)
        {
            if (entityLogicType == null || !typeof(EntityLogic).IsAssignableFrom(entityLogicType))
            {
                throw new GameFrameworkException("Entity logic type is invalid.");
            }

            if (string.IsNullOrEmpty(entityAssetName) || string.IsNullOrEmpty(entityGroupName))
            {
                throw new GameFrameworkException("Entity asset name or group name is invalid.");
            }

            if (m_Entities.ContainsKey(entityId))
            {
                throw new GameFrameworkException(string.Format("Entity id '{0}' is already exist.", entityId));
            }

            if (m_LoadingSerials.ContainsKey(entityId))
            {
                throw new GameFrameworkException(string.Format("Entity '{0}' is already being loaded.", entityId));
            }

            if (m_LoadAssetCallbacks == null)
            {
                m_LoadAssetCallbacks = new LoadAssetCallbacks(OnLoadEntitySuccess, OnLoadEntityFailure);
            }

            int serial = ++m_Serial;
            m_LoadingSerials.Add(entityId, serial);
            GameEntry.GetComponent<ResourceComponent>().LoadAsset(entityAssetName, typeof(GameObject), priority, m_LoadAssetCallbacks,
                new object[] { serial, entityId, entityLogicType, entityGroupName, userData });
        }

        /// <summary>
        /// The shown entity with this id, or null.
        /// </summary>
        public Entity GetEntity(int entityId)
        {
            Entity entity;
            return m_Entities.TryGetValue(entityId, out entity) ? entity : null;
        }

        /// <summary>
        /// An entity still loading is dropped when its asset arrives.
        /// </summary>
        public void HideEntity(int entityId)
        {
            if (m_LoadingSerials.Remove(entityId))
            {
                return;
            }

            Entity entity = GetEntity(entityId);
            if (entity == null)
            {
                throw new GameFrameworkException(string.Format("Can not find entity '{0}'.", entityId));
            }

            InternalHideEntity(entity);
        }

        public void HideEntity(Entity entity)
        {
            if (entity == null)
            {
                throw new GameFrameworkException("Entity is invalid.");
            }

            HideEntity(entity.Id);
        }

        public void HideAllLoadedEntities()
        {
            foreach (Entity entity in new List<Entity>(m_Entities.Values))
            {
                if (m_Entities.ContainsKey(entity.Id))
                {
                    InternalHideEntity(entity);
                }
            }
        }

        public void HideAllLoadingEntities()
        {
            m_LoadingSerials.Clear();
        }

        /// <summary>
        /// Puts the child under the parent's transform (or the child transform at the path) and hides it with the parent.
        /// </summary>
        public void AttachEntity(Entity childEntity, int parentEntityId, string parentTransformPath, object userData)
        {
            Entity parentEntity = GetEntity(parentEntityId);
            if (childEntity == null || parentEntity == null || childEntity == parentEntity)
            {
                throw new GameFrameworkException("Can not attach entity: child or parent is invalid.");
            }

            Transform parentTransform = parentEntity.transform;
            if (!string.IsNullOrEmpty(parentTransformPath))
            {
                parentTransform = parentTransform.Find(parentTransformPath) ?? parentTransform;
            }

            Detach(childEntity.Id);
            List<int> children;
            if (!m_Children.TryGetValue(parentEntityId, out children))
            {
                children = new List<int>();
                m_Children.Add(parentEntityId, children);
            }

            children.Add(childEntity.Id);
            m_Parents[childEntity.Id] = parentEntityId;
            // Neither the child's logic nor the parent's gets an attach callback here, unlike in
            // the real component.
            childEntity.transform.SetParent(parentTransform, false);
        }

        private void Update()
        {
            foreach (Entity entity in new List<Entity>(m_Entities.Values))
            {
                if (m_Entities.ContainsKey(entity.Id))
                {
                    entity.Logic.OnUpdate(Time.deltaTime, Time.unscaledDeltaTime);
                }
            }
        }

        private void InternalHideEntity(Entity entity)
        {
            List<int> children;
            if (m_Children.TryGetValue(entity.Id, out children))
            {
                foreach (int childId in children.ToArray())
                {
                    Entity child = GetEntity(childId);
                    if (child != null)
                    {
                        InternalHideEntity(child);
                    }
                }

                m_Children.Remove(entity.Id);
            }

            Detach(entity.Id);
            m_Entities.Remove(entity.Id);
            // Here OnHide always gets false and null user data, and the instance is destroyed,
            // while the real component returns it to the group's object pool for reuse.
            entity.Logic.OnHide(false, null);
            entity.gameObject.SetActive(false);
            Destroy(entity.gameObject);
        }

        private void Detach(int entityId)
        {
            int parentId;
            if (m_Parents.TryGetValue(entityId, out parentId))
            {
                m_Parents.Remove(entityId);
                m_Children[parentId].Remove(entityId);
            }
        }

        private void OnLoadEntityFailure(string entityAssetName, LoadResourceStatus status, string errorMessage, object userData)
        {
            object[] showInfo = (object[])userData;
            int serial;
            if (m_LoadingSerials.TryGetValue((int)showInfo[1], out serial) && serial == (int)showInfo[0])
            {
                m_LoadingSerials.Remove((int)showInfo[1]);
                // The failure is only logged here, while the real component fires
                // ShowEntityFailureEventArgs.
                Log.Error("Show entity '{0}' failure: {1}", showInfo[1], errorMessage);
            }
        }

        private void OnLoadEntitySuccess(string entityAssetName, object asset, float duration, object userData)
        {
            object[] showInfo = (object[])userData;
            int entityId = (int)showInfo[1];
            int serial;
            if (!m_LoadingSerials.TryGetValue(entityId, out serial) || serial != (int)showInfo[0])
            {
                return;
            }

            m_LoadingSerials.Remove(entityId);
            string groupName = (string)showInfo[3];
            Transform group;
            if (!m_Groups.TryGetValue(groupName, out group))
            {
                group = new GameObject(string.Format("Entity Group - {0}", groupName)).transform;
                group.SetParent(transform, false);
                m_Groups.Add(groupName, group);
            }

            GameObject entityObject = asset is GameObject ? Instantiate((GameObject)asset, group) : new GameObject();
            entityObject.transform.SetParent(group, false);
            entityObject.SetActive(true);
            Entity entity = entityObject.AddComponent<Entity>();
            EntityLogic logic = (EntityLogic)entityObject.AddComponent((Type)showInfo[2]);
            entity.Initialize(entityId, entityAssetName, logic);
            logic.Entity = entity;
            logic.CachedTransform = entityObject.transform;
            m_Entities.Add(entityId, entity);
            logic.OnShow(showInfo[4]);
            GameEntry.GetComponent<EventComponent>().Fire(this, ShowEntitySuccessEventArgs.Create(entity));
        }
    }

    public sealed class ShowEntitySuccessEventArgs : GameFramework.Event.GameEventArgs
    {
        public static readonly int EventId = typeof(ShowEntitySuccessEventArgs).GetHashCode();

        public override int Id => EventId;

        public Entity Entity { get; private set; }

        internal static ShowEntitySuccessEventArgs Create(Entity entity)
        {
            ShowEntitySuccessEventArgs e = ReferencePool.Acquire<ShowEntitySuccessEventArgs>();
            e.Entity = entity;
            return e;
        }

        public override void Clear()
        {
            Entity = null;
        }
    }
}
