/*
 * Shuts down the money battle on entry by stopping the battle game and then its logic. On the
 * first update it moves to ProcedureChangeScene and closes every UI form, so it lasts one frame.
 */
using GameFramework;
using GameFramework.Fsm;
using GameFramework.Procedure;
using UnityGameFramework.Runtime;

using Galvaro.Net;


namespace Galvaro {
    public class ProcedureMoneyBattleLeave : ProcedureBase {

        protected override void OnEnter(IFsm<IProcedureManager> procedureOwner)
        {            
            base.OnEnter(procedureOwner);
            Log.Debug("ProcedureMoneyBattleLeave onEnter!");

            GameEntry.GameLogic.BattleMoneyLogic.StopBattleGame();
            GameEntry.GameLogic.BattleMoneyLogic.StopLogic();
        }

        protected override void OnLeave(IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            base.OnLeave(procedureOwner, isShutdown);
        }

        protected override void OnUpdate(IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds) {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);

            // NextSceneId is not written here, so the FSM data keeps whatever value was stored
            // before.
            ChangeState<ProcedureChangeScene>(procedureOwner);
            GameEntry.UI.CloseAllUIForms();
        }
    }
}
