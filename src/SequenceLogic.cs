/*
 * Drives two sequences, an event-handle sequence and a UI popup queue, through a shared lifecycle
 * of init, start, per-frame step and stop. In each phase the event sequence goes first.
 */
using GameFramework.Event;

namespace Galvaro
{
    public class SequenceLogic : ILogic
    {
        public EventHandleSequence EventSequence { private set; get; } = new EventHandleSequence();
        public UIFormPopupQueueSequence UIFormPopSequence { private set; get; } = new UIFormPopupQueueSequence();

        public void InitLogic()
        {
            EventSequence.InitSequence();
            UIFormPopSequence.InitSequence();
        }

        public void StartLogic()
        {
            EventSequence.StartSequence();
            UIFormPopSequence.StartSequence();
        }

        public void StopLogic()
        {
            EventSequence.StopSequence();
            UIFormPopSequence.StopSequence();
        }

        public void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
            // Steps both sequences once per frame; the popup queue counts these calls for its
            // opening delay.
            EventSequence.DoOnce();
            UIFormPopSequence.DoOnce();
        }

        public void OnNetClose(GameEventArgs e)
        {

        }

        public void OnNetError(GameEventArgs e)
        {

        }
    }
}
