/*
 * Decides after a successful login whether room state must be rejoined. With no room, or a survive
 * room whose current procedure is already ProcedureSurviveBattleResult, it records a recovery
 * success and returns to ReconnectIdleState. Otherwise it hands off to
 * ReconnectRecoveryLogicRoomState. The decision happens on the first update.
 */
using System.Net.Sockets;
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Procedure;
using UnityEngine;
using UnityGameFramework.Runtime;
using Galvaro.Net.PB;
using System.Net.NetworkInformation;
using static Galvaro.GameEnumType;

namespace Galvaro.Net
{
    public class ReconnectRecoveryLogicPrepareState : ReconnectState
    {


        protected override void OnEnter(IFsm<ReconnectNetAndLoginLogic> netStateOwner)
        {
            base.OnEnter(netStateOwner);
            Log.Debug("<color=#99ff00>ReconnectRecoveryLogicState OnEnter! </color>");
            netStateOwner.SetData<VarInt>("RECONNECT_CURSTATUS", (int)RECONNECT_STATUS.RECONNECT_STATE_RECOVERYLOGIC_PREPARE);
        }

        protected override void OnUpdate(IFsm<ReconnectNetAndLoginLogic> netStateOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(netStateOwner, elapseSeconds, realElapseSeconds);
            // A RoomID of -1 is treated as nothing to rejoin, so the recovery is reported as
            // complete without any request.
            if (GameEntry.GameData.TollgateData.RoomID == -1) {
                netStateOwner.SetData<VarInt>("RECONNECT_CURSTATUS", (int)RECONNECT_STATUS.RECONNECT_STATE_RECOVERYLOGIC_SUCCESS);
                ChangeState<ReconnectIdleState>(netStateOwner);
                return;
            }
            //Survie
            if (Constant.Game.IsSurviveRoom(GameEntry.GameData.TollgateData.RoomID)
                    && GameEntry.Procedure.CurrentProcedure.GetType() == typeof(ProcedureSurviveBattleResult)) {
                // A survive room whose battle result procedure is already running is also treated
                // as needing no rejoin.
                netStateOwner.SetData<VarInt>("RECONNECT_CURSTATUS", (int)RECONNECT_STATUS.RECONNECT_STATE_RECOVERYLOGIC_SUCCESS);
                ChangeState<ReconnectIdleState>(netStateOwner);
                return;
            }
            // Every other room goes through ReconnectRecoveryLogicRoomState, which sends the
            // enter-room request.
            ChangeState<ReconnectRecoveryLogicRoomState>(netStateOwner);
        }

        protected override void OnLeave(IFsm<ReconnectNetAndLoginLogic> netStateOwner, bool isShutdown)
        {
            base.OnLeave(netStateOwner, isShutdown);
        }
    }
}
