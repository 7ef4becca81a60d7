// Stand-in for the Game Framework: the reference pool (one queue of free objects per type, thread-safe).
using System;
using System.Collections.Generic;

namespace GameFramework
{
    public static class ReferencePool
    {
        private static readonly Dictionary<Type, Queue<IReference>> s_Pools = new Dictionary<Type, Queue<IReference>>();

        /// <summary>
        /// Takes a free reference of the type from the pool, or creates one.
        /// </summary>
        public static T Acquire<T>() where T : class, IReference, new()
        {
            IReference reference = TakeFree(typeof(T));
            return reference != null ? (T)reference : new T();
        }

        public static IReference Acquire(Type referenceType)
        {
            if (referenceType == null || !referenceType.IsClass || referenceType.IsAbstract || !typeof(IReference).IsAssignableFrom(referenceType))
            {
                throw new GameFrameworkException("Reference type is invalid.");
            }

            IReference reference = TakeFree(referenceType);
            return reference ?? (IReference)Activator.CreateInstance(referenceType);
        }

        /// <summary>
        /// Clears the reference and keeps it for the next Acquire of its type.
        /// </summary>
        public static void Release(IReference reference)
        {
            if (reference == null)
            {
                throw new GameFrameworkException("Reference is invalid.");
            }

            reference.Clear();
            lock (s_Pools)
            {
                Queue<IReference> pool;
                if (!s_Pools.TryGetValue(reference.GetType(), out pool))
                {
                    pool = new Queue<IReference>();
                    s_Pools.Add(reference.GetType(), pool);
                }

                pool.Enqueue(reference);
            }
        }

        /// <summary>
        /// Drops every pooled reference.
        /// </summary>
        public static void ClearAll()
        {
            lock (s_Pools)
            {
                s_Pools.Clear();
            }
        }

        private static IReference TakeFree(Type referenceType)
        {
            lock (s_Pools)
            {
                Queue<IReference> pool;
                if (s_Pools.TryGetValue(referenceType, out pool) && pool.Count > 0)
                {
                    return pool.Dequeue();
                }
            }

            return null;
        }
    }
}
