// Stand-in for the Game Framework: a procedure is a state of the procedure manager's FSM.
using GameFramework.Fsm;

namespace GameFramework.Procedure
{
    public abstract class ProcedureBase : FsmState<IProcedureManager>
    {
    }
}
