namespace Galvaro
{
    /// <summary>
    /// A step queue driven by SequenceLogic (EventHandleSequence, UIFormPopupQueueSequence).
    /// </summary>
    public interface ISequence
    {
        void InitSequence();

        void StartSequence();

        void StopSequence();

        void ClearSequence();
    }
}
