/*
 * Shows queued UI forms one at a time. AddPopupUI appends a form id with its user data, DoOnce
 * opens the head of the queue, and the next form waits until the opened one closes. StartSequence
 * registers the close handler and StopSequence removes it. The handler matches the closed form's
 * serial id against the forms this queue opened. Without StartSequence, the queue stays locked
 * after its first successful open.
 */
using GameFramework;
using GameFramework.Event;
using System;
using System.Collections.Generic;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class UIFormPopupQueueSequence : ISequence
    {
        LinkedList<Tuple<int, object>> mUIFormIDList = new LinkedList<Tuple<int, object>>();
        /// <summary>
        /// Maps serial ids of forms opened here to their form ids; only these unlock the queue when
        /// closed.
        /// </summary>
        Dictionary<int, int> mFormSerialId = new Dictionary<int, int>();
        bool mIsCanOpenUI = true;
        int mOpenUIdelay = 0;

        public void InitSequence()
        {

        }

        public void StartSequence()
        {
            AddEvents();
        }

        public void StopSequence()
        {
            RemoveEvents();
        }

        public void ClearSequence()
        {
            
        }

        public void AddPopupUI(int nUIFormID , object data)
        {
            mUIFormIDList.AddLast(new Tuple<int, object>(nUIFormID,data));
        }

        public void DoOnce()
        {
            // mOpenUIdelay counts calls while an item waits, so after each unlock calls 1 to 4
            // return early and the fifth opens. A failed open does not reset the count.
            if (mUIFormIDList.Count > 0 && mIsCanOpenUI) 
            {
                ++this.mOpenUIdelay;
                if (this.mOpenUIdelay < 5)
                {
                    return;
                }
                mIsCanOpenUI = false;
                var tuplevalue = mUIFormIDList.First.Value;
                int? serialId = GameEntry.UI.OpenUIForm(tuplevalue.Item1 , tuplevalue.Item2);
                // A null serial id drops the item and leaves the queue unlocked.
                if (!serialId.HasValue)
                {
                    mIsCanOpenUI = true;
                    mUIFormIDList.RemoveFirst();
                    return;
                }
                mFormSerialId[serialId.Value] = tuplevalue.Item1;
                mUIFormIDList.RemoveFirst();
            }
        }

        private void AddEvents()
        {
            GameEntry.Event.Subscribe(CloseUIFormCompleteEventArgs.EventId, OnCloseUIFormComplete);
        }

        private void RemoveEvents()
        {
            GameEntry.Event.Unsubscribe(CloseUIFormCompleteEventArgs.EventId, OnCloseUIFormComplete);
        }

        void OnCloseUIFormComplete(object sender, GameEventArgs e)
        {
            CloseUIFormCompleteEventArgs ne = e as CloseUIFormCompleteEventArgs;
            if (ne != null)
            {
                int serialId = ne.SerialId;
                if (mFormSerialId.ContainsKey(serialId))
                {
                    mFormSerialId.Remove(serialId);
                    mIsCanOpenUI = true;
                    mOpenUIdelay = 0;
                }
            }
        }
    }
}
