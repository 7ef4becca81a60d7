/*
 * Leave step of the survive battle. On enter it stops the survive battle game and its logic, and
 * on its first update it changes to the scene-change procedure and closes all UI forms.
 */
using System;
using static Galvaro.GameEnumType;
using GameFramework;
using GameFramework.Fsm;
using GameFramework.Procedure;
using UnityEngine;
using UnityGameFramework.Runtime;
using EventArgs = GameFramework.Event.GameEventArgs;

namespace Galvaro
{
    /// <summary>
    /// 流程--无尽之海离开界面
    /// </summary>
    public class ProcedureSurviveBattleLeave : ProcedureBase
    {   
        protected override void OnEnter(IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);
            Log.Debug($"ProcedureSurviveBattleLeave onEnter!");
            // The battle game is stopped before the logic itself is stopped.
            GameEntry.GameLogic.BattleSurviveLogic.StopBattleGame();
            GameEntry.GameLogic.BattleSurviveLogic.StopLogic();

        }

        protected override void OnLeave(IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            base.OnLeave(procedureOwner, isShutdown);
        }

        protected override void OnUpdate(IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);

            // 进入切换场景流程
            ChangeState<ProcedureChangeScene>(procedureOwner);
            // This class does not set NextSceneId, which ProcedureChangeScene reads on enter, so
            // the key must already be stored in the FSM data.
            UIExtension.CloseAllUIForms(GameEntry.UI);
        }
    }
}
