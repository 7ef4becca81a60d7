/*
 * Result step of the money battle. On its first update it stores the lobby as the next scene and
 * changes to the money battle leave procedure, and it then asks the server for the user's basic
 * fish info.
 */
using static Galvaro.GameEnumType;
using Galvaro;
using GameFramework;
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Procedure;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    /// <summary>
    /// 流程--转盘试玩结算界面
    /// </summary>
    public class ProcedureMoneyBattleResult : ProcedureBase
    {
        private BattleGameLogic mBattleLogic;
        
        protected override void OnEnter(IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);
            Log.Debug($"ProcedureBattleWin onEnter!");
            // The battle logic reference is taken on every entry.
            mBattleLogic = GameEntry.GameLogic.BattleMoneyLogic;

        }

        protected override void OnLeave(IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            base.OnLeave(procedureOwner, isShutdown);
        }

        protected override void OnUpdate(IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);
            
            // 退出游戏
            procedureOwner.SetData<VarInt>("NextSceneId", (int)SCENE_TYPE.ST_LOBBY_MAIN);
            // NextSceneId has to be stored before this change, so the procedures that follow know
            // to load the lobby scene.
            ChangeState<ProcedureMoneyBattleLeave>(procedureOwner);
            // Asked once the leave has stopped the battle and credited the drops still flying, as the
            // server's answer holds them already.
            Net.NetSenderHelper.SendQueryUserBasicFishInfoReq();
        }
    }
}
