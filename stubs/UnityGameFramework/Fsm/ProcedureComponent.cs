// Stand-in for the Game Framework's Unity layer: the procedure component. The host names the procedure
// types and the entrance (full type names, looked up in the loaded assemblies) before Start; Start builds
// the procedures and the entrance is entered at the component's first Update, once every Start of that
// frame has run.
using System;
using GameFramework;
using GameFramework.Fsm;
using GameFramework.Procedure;

namespace UnityGameFramework.Runtime
{
    public sealed class ProcedureComponent : GameFrameworkComponent
    {
        private IProcedureManager m_ProcedureManager;
        private Type m_EntranceProcedureType;

        public string[] AvailableProcedureTypeNames
        {
            get;
            set;
        } = new string[0];

        public string EntranceProcedureTypeName
        {
            get;
            set;
        }

        public ProcedureBase CurrentProcedure
        {
            get
            {
                return m_ProcedureManager.CurrentProcedure;
            }
        }

        protected override void Awake()
        {
            base.Awake();
            m_ProcedureManager = GameFrameworkEntry.GetModule<IProcedureManager>();
        }

        private void Start()
        {
            ProcedureBase[] procedures = new ProcedureBase[AvailableProcedureTypeNames.Length];
            for (int i = 0; i < procedures.Length; i++)
            {
                Type procedureType = LoadedTypes.Find(AvailableProcedureTypeNames[i]);
                if (procedureType == null)
                {
                    Log.Error("Can not find procedure type '{0}'.", AvailableProcedureTypeNames[i]);
                    return;
                }

                procedures[i] = (ProcedureBase)Activator.CreateInstance(procedureType);
                if (AvailableProcedureTypeNames[i] == EntranceProcedureTypeName)
                {
                    m_EntranceProcedureType = procedureType;
                }
            }

            if (m_EntranceProcedureType == null)
            {
                Log.Error("Entrance procedure is invalid.");
                return;
            }

            m_ProcedureManager.Initialize(GameFrameworkEntry.GetModule<IFsmManager>(), procedures);
        }

        private void Update()
        {
            if (m_EntranceProcedureType != null)
            {
                Type entrance = m_EntranceProcedureType;
                m_EntranceProcedureType = null;
                m_ProcedureManager.StartProcedure(entrance);
            }
        }
    }
}
