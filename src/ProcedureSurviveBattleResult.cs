/*
 * Shows the outcome of a survive battle. OnEnter reads the result status that the tollgate
 * procedure stored in the FSM data, removes it, and stops the battle game. It then opens the
 * finish form for give-up or failure, or the win form for success. While this procedure is active
 * it keeps updating the event sequence, and on leaving it stops the battle logic. A
 * return-to-lobby UI event sends the leave-game request.
 */
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Procedure;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class ProcedureSurviveBattleResult : ProcedureBase
    {
        public GameEnumType.BATTLE_STEP_STATUS BattleStepStatus { get; set; }



        private BattleGameLogic mBattleLogic;

 

        protected override void OnEnter(IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);

            AddEvents();

            mBattleLogic = GameEntry.GameLogic.BattleSurviveLogic;

            BattleStepStatus = (GameEnumType.BATTLE_STEP_STATUS)(int)procedureOwner.GetData<VarInt>("BATTLE_RESULT_PARAM");
            // The value is removed right after reading so that a later battle cannot pick up a
            // stale result.
            procedureOwner.RemoveData("BATTLE_RESULT_PARAM");

            mBattleLogic.StopBattleGame();

            //游戏结算界面
            if (BattleStepStatus == GameEnumType.BATTLE_STEP_STATUS.BNS_SURVIVE_GIVEUP || BattleStepStatus == GameEnumType.BATTLE_STEP_STATUS.BNS_SURVIVE_FAILED)
            {
                GameEntry.UI.OpenUIForm(Constant.UIFormID.UISurviveFinishForm, new object[] { null, GameEntry.GameData.TollgateData.SurviveTollgateIndex, false });
            }
            else if (BattleStepStatus == GameEnumType.BATTLE_STEP_STATUS.BNS_SURVIVE_SUCCESS)
            {
                GameEntry.UI.OpenUIForm(Constant.UIFormID.UISurviveWinMessageForm, new int[] { GameEntry.GameData.TollgateData.SurviveTollgateIndex });
            }
        }

        protected override void OnLeave(IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            base.OnLeave(procedureOwner, isShutdown);
            mBattleLogic.StopLogic();
            RemoveEvents();
        }

        protected override void OnUpdate(IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);

            if (BattleStepStatus == GameEnumType.BATTLE_STEP_STATUS.BNS_FORCERETURNLOBBY)
            {
                // The next scene id is stored in the FSM data before the switch, so it is already
                // present when the state changes.
                procedureOwner.SetData<VarInt>("NextSceneId", (int)GameEnumType.NetSceneID.BATTLE_SURVIVE);
                GameEntry.UI.CloseAllUIForms();
                ChangeState<ProcedureChangeScene>(procedureOwner);
            }

            // The sequence logic keeps running while the result screen is shown, as in the
            // tollgate's default update branch.
            GameEntry.GameLogic.SeqLogic.OnUpdate(elapseSeconds, realElapseSeconds);
        }

        private void AddEvents()
        {
            GameEntry.Event.Subscribe(LuaEventID.EVENT_UI_SURVIVEBATTLE_RETURNLOBBY, OnSurviveReturnLobby);
        }

        private void RemoveEvents()
        {
            GameEntry.Event.Unsubscribe(LuaEventID.EVENT_UI_SURVIVEBATTLE_RETURNLOBBY, OnSurviveReturnLobby);
        }

        private void OnSurviveReturnLobby(object sender, GameEventArgs e)
        {
            LuaCSharpEventArgs ne = e as LuaCSharpEventArgs;
            if (ne != null)
            {
                // The aircraft reference is tested with Unity's object truth check, so a destroyed
                // aircraft is skipped as well as a null one.
                if (mBattleLogic.PlayerAircraftMgr.PlayerAircraft)
                {
                    mBattleLogic.PlayerAircraftMgr.PlayerAircraft.SetShotAutoShoot(false, true, -1000);
                    mBattleLogic.PlayerAircraftMgr.PlayerAircraft.StopKickOutCount();
                }

                // The leave request is sent whether or not a player aircraft exists.
                Net.NetSenderHelper.SendLeaveGameReq();
            }
        }
    }
}
