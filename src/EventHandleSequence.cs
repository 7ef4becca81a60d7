/*
 * Keeps a first-in, first-out queue of game events and releases them under caller control. DoOnce
 * fires the oldest queued event through the global event component. It then passes that event to
 * an optional callback and removes it. TryDoEvents fires chosen event ids at once, ahead of the
 * queue order. TryGetEvents takes chosen ids out of the queue without firing them. Nothing fires
 * until a caller uses one of these methods, and StartSequence and StopSequence do nothing.
 */
using GameFramework.Event;
using UnityGameFramework.Runtime;
using System.Collections.Generic;
using System;
using GameFramework;

namespace Galvaro
{
    public sealed class EventHandleSequence: ISequence
    {
        //do the event message only
        private LinkedList<GameEventArgs> mMsgEvents = new LinkedList<GameEventArgs>();
        /// <summary>
        /// Runs after each event is fired, by both DoOnce and TryDoEvents, and receives this
        /// sequence and the event; it may stay null.
        /// </summary>
        private GameFrameworkAction<EventHandleSequence, GameEventArgs> m_DoOneEventAction = null;
        #region implements ISequence method
        /// <summary>
        /// Initialising only empties the queue, and the callback set through SetDoOneEventAction is
        /// kept.
        /// </summary>
        public void InitSequence()
        {
            ClearSequence();
        }
        public void StartSequence()
        {

        }

        public void StopSequence()
        {
        }

        /// <summary>
        /// Drops every queued event without firing it or calling the callback.
        /// </summary>
        public void ClearSequence()
        {
            mMsgEvents.Clear();
        }

        #endregion
        /// <summary>
        /// Replaces any earlier callback; passing null turns the callback off.
        /// </summary>
        public void SetDoOneEventAction(GameFrameworkAction<EventHandleSequence, GameEventArgs> doOneEventAction)
        {
            m_DoOneEventAction = doOneEventAction;
        }
        public void AddOneEvent(GameEventArgs e)
        {
            mMsgEvents.AddLast(e);
        }

        public int EventsCount()
        {
            return mMsgEvents.Count;
        }

        /// <summary>
        /// Handles at most one event per call; an empty queue makes this a no-op.
        /// </summary>
        public void DoOnce()
        {
            if (mMsgEvents.Count > 0)
            {
                // The head is read first and removed only after the fire and the callback, so
                // during the callback it is still counted by EventsCount.
                var args = mMsgEvents.First.Value;
                GameEntry.Event.Fire(null, args);
                m_DoOneEventAction?.Invoke(this, args);
                // Removes by position rather than by value, so only the head is dropped even when
                // it appears more than once.
                mMsgEvents.RemoveFirst();
            }
        }

        //can get the special events from sequence
        public void TryGetEvents(List<int> lisEvents, List<GameEventArgs> lisEventParams)
        {
            // Walks the whole queue once and moves each event whose Id is in lisEvents into
            // lisEventParams, keeping queue order. For example, with queue [A(1), B(2), C(1)] and
            // lisEvents [1], the output gets A and C and the queue is left as [B]. Events are
            // appended, so existing entries in lisEventParams are kept.
            var currentEventNode = mMsgEvents.First;
            while (currentEventNode != null)
            {
                //this event is a special events that need to return
                if (lisEvents.Contains(currentEventNode.Value.Id))
                {
                    lisEventParams.Add(currentEventNode.Value);
                    // The next node must be saved before Remove, because a removed LinkedListNode
                    // has its Next reset to null and the walk would stop.
                    var nextNode = currentEventNode.Next;
                    mMsgEvents.Remove(currentEventNode);
                    currentEventNode = nextNode;
                }
                else
                {
                    currentEventNode = currentEventNode.Next;
                }
            }
        }

        //do the special tasks immediatly
        public void TryDoEvents(List<int> lisEvents)
        {
            // Fires every queued event whose Id is in lisEvents, in queue order, and removes each
            // after its callback; the other events keep their places.
            var currentEventNode = mMsgEvents.First;
            while (currentEventNode != null)
            {
                //this event is a special events that need to fire immediately
                if (lisEvents.Contains(currentEventNode.Value.Id))
                {
                    //do the special messages,
                    GameEntry.Event.Fire(null, currentEventNode.Value);
                    // The callback runs while the node is still linked, so it sees the queue with
                    // this event still in it.
                    m_DoOneEventAction?.Invoke(this, currentEventNode.Value);
                    var nextNode = currentEventNode.Next;
                    mMsgEvents.Remove(currentEventNode);
                    currentEventNode = nextNode;
                }
                else
                {
                    currentEventNode = currentEventNode.Next;
                }
            }
        }
    }
}
