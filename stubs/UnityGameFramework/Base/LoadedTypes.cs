// Stand-in for the Game Framework's Unity layer: the lookup of a type named by its full name (procedures,
// helpers and form logic the host names, the script of a ScriptableObject asset).
using System;

namespace UnityGameFramework.Runtime
{
    internal static class LoadedTypes
    {
        /// <summary>
        /// The type of that full name in the first loaded assembly that holds one, or null.
        /// </summary>
        public static Type Find(string typeName)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(typeName);
                if (type != null)
                {
                    return type;
                }
            }

            return null;
        }
    }
}
