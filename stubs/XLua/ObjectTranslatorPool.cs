// Stand-in for xLua's ObjectTranslatorPool: finds the translator (and so the managed Lua state)
// behind an IntPtr L.
namespace XLua
{
    using System;
    using System.Collections.Generic;

    public class ObjectTranslatorPool
    {
        private static readonly ObjectTranslatorPool s_Instance = new ObjectTranslatorPool();
        private readonly Dictionary<IntPtr, ObjectTranslator> m_Translators = new Dictionary<IntPtr, ObjectTranslator>();

        public static ObjectTranslatorPool Instance
        {
            get
            {
                return s_Instance;
            }
        }

        public void Add(IntPtr L, ObjectTranslator translator)
        {
            lock (m_Translators)
            {
                m_Translators.Add(L, translator);
            }
        }

        public ObjectTranslator Find(IntPtr L)
        {
            lock (m_Translators)
            {
                ObjectTranslator translator;
                // Only an exact L matches here; xLua also maps a thread to its main state.
                return m_Translators.TryGetValue(L, out translator) ? translator : null;
            }
        }

        public void Remove(IntPtr L)
        {
            lock (m_Translators)
            {
                m_Translators.Remove(L);
            }
        }
    }
}
