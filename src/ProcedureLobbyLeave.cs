/*
 * Transit procedure out of the lobby that keeps no state and hands over to ProcedureChangeScene,
 * which then finds whatever NextSceneId ProcedureLobbyMain stored before switching here.
 */
using GameFramework.Fsm;
using GameFramework.Procedure;
using UnityGameFramework.Runtime;

using Galvaro.Net;

namespace Galvaro {
    public class ProcedureLobbyLeave : ProcedureBase {

        protected override void OnEnter(IFsm<IProcedureManager> procedureOwner)
        {            
            base.OnEnter(procedureOwner);
            Log.Debug("ProcedureLobbyLeave onEnter!");
        }

        protected override void OnLeave(IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            base.OnLeave(procedureOwner, isShutdown);
        }

        protected override void OnUpdate(IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds) {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);
            
            // This runs on the first update, so the procedure lasts a single frame.
            ChangeState<ProcedureChangeScene>(procedureOwner);
            GameEntry.UI.CloseAllUIForms();
        }
    }
}
