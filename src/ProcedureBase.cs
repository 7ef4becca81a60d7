/*
 * Empty abstract base over the framework procedure class, which the game's procedures derive from.
 */
using static Galvaro.GameEnumType;
using GameFramework.Fsm;
using GameFramework.Procedure;

namespace Galvaro
{
    public abstract class ProcedureBase : GameFramework.Procedure.ProcedureBase
    {
  
    }
}
