// Stand-in for the Game Framework's Unity layer: an entity and its logic (the project's entity classes
// derive from EntityLogic).
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    public sealed class Entity : MonoBehaviour
    {
        public int Id { get; private set; }

        public string EntityAssetName { get; private set; }

        public EntityLogic Logic { get; private set; }

        internal void Initialize(int id, string entityAssetName, EntityLogic logic)
        {
            Id = id;
            EntityAssetName = entityAssetName;
            Logic = logic;
        }
    }

    /// <summary>
    /// The real logic class also has OnInit, OnAttached and other callbacks, which this stub lacks;
    /// here only OnShow, OnHide and OnUpdate are ever called.
    /// </summary>
    public abstract class EntityLogic : MonoBehaviour
    {
        public Entity Entity { get; internal set; }

        public string Name
        {
            get
            {
                return gameObject.name;
            }
            set
            {
                gameObject.name = value;
            }
        }

        public Transform CachedTransform { get; internal set; }

        protected internal virtual void OnShow(object userData)
        {
        }

        protected internal virtual void OnHide(bool isShutdown, object userData)
        {
        }

        protected internal virtual void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
        }
    }
}
