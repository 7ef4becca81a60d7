// Stand-in for the Game Framework's Unity layer: the registry of framework components, filled by each
// component's Awake. Destroyed components drop out of it.
using System;
using System.Collections.Generic;

namespace UnityGameFramework.Runtime
{
    public static class GameEntry
    {
        private static readonly List<GameFrameworkComponent> s_Components = new List<GameFrameworkComponent>();

        /// <summary>
        /// The registered component of exactly this type, or null.
        /// </summary>
        public static T GetComponent<T>() where T : GameFrameworkComponent
        {
            return (T)GetComponent(typeof(T));
        }

        public static GameFrameworkComponent GetComponent(Type type)
        {
            s_Components.RemoveAll(component => component == null);
            foreach (GameFrameworkComponent component in s_Components)
            {
                if (component.GetType() == type)
                {
                    return component;
                }
            }

            return null;
        }

        internal static void RegisterComponent(GameFrameworkComponent gameFrameworkComponent)
        {
            if (gameFrameworkComponent == null)
            {
                Log.Error("Game Framework component is invalid.");
                return;
            }

            if (GetComponent(gameFrameworkComponent.GetType()) != null)
            {
                Log.Error("Game Framework component type '{0}' is already exist.", gameFrameworkComponent.GetType().FullName);
                return;
            }

            s_Components.Add(gameFrameworkComponent);
        }
    }
}
