// Stand-in for the Game Framework: the module registry. A module is created on its first GetModule<IXxxManager>()
// (the class XxxManager in the interface's namespace); Update drives every module, Shutdown ends them all.
using System;
using System.Collections.Generic;

namespace GameFramework
{
    public static class GameFrameworkEntry
    {
        private static readonly List<GameFrameworkModule> s_Modules = new List<GameFrameworkModule>();

        public static T GetModule<T>() where T : class
        {
            Type interfaceType = typeof(T);
            if (!interfaceType.IsInterface || !interfaceType.Name.StartsWith("I"))
            {
                throw new GameFrameworkException(string.Format("You must get module by interface, but '{0}' is not.", interfaceType.FullName));
            }

            string moduleName = string.Format("{0}.{1}", interfaceType.Namespace, interfaceType.Name.Substring(1));
            Type moduleType = interfaceType.Assembly.GetType(moduleName);
            if (moduleType == null)
            {
                throw new GameFrameworkException(string.Format("Can not find Game Framework module type '{0}'.", moduleName));
            }

            foreach (GameFrameworkModule module in s_Modules)
            {
                if (module.GetType() == moduleType)
                {
                    return module as T;
                }
            }

            GameFrameworkModule newModule = (GameFrameworkModule)Activator.CreateInstance(moduleType, true);
            int index = 0;
            while (index < s_Modules.Count && s_Modules[index].Priority >= newModule.Priority)
            {
                index++;
            }

            s_Modules.Insert(index, newModule);
            return newModule as T;
        }

        /// <summary>
        /// Updates every module, higher priority first.
        /// </summary>
        public static void Update(float elapseSeconds, float realElapseSeconds)
        {
            foreach (GameFrameworkModule module in s_Modules.ToArray())
            {
                module.Update(elapseSeconds, realElapseSeconds);
            }
        }

        /// <summary>
        /// Shuts the modules down in reverse order, forgets them and empties the reference pool.
        /// </summary>
        public static void Shutdown()
        {
            for (int i = s_Modules.Count - 1; i >= 0; i--)
            {
                s_Modules[i].Shutdown();
            }

            s_Modules.Clear();
            ReferencePool.ClearAll();
        }
    }

    internal abstract class GameFrameworkModule
    {
        internal virtual int Priority
        {
            get
            {
                return 0;
            }
        }

        internal abstract void Update(float elapseSeconds, float realElapseSeconds);

        internal abstract void Shutdown();
    }
}
