namespace Galvaro
{
    /// <summary>
    /// A game logic owned by GameLogicComponent: initialised once at launch, then started and
    /// stopped by the procedures that use it.
    /// </summary>
    public interface ILogic
    {
        void InitLogic();

        void StartLogic();

        void StopLogic();
    }
}
