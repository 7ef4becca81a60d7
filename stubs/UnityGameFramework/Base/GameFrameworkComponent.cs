// Stand-in for the Game Framework's Unity layer: the base class of every framework component.
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    public abstract class GameFrameworkComponent : MonoBehaviour
    {
        /// <summary>
        /// Registers the component with GameEntry.
        /// </summary>
        protected virtual void Awake()
        {
            GameEntry.RegisterComponent(this);
        }
    }
}
