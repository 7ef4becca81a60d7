/*
 * Defines one pooled event-argument type that carries an event id, a sender name and either three
 * long parameters or an object array. Create takes an instance from ReferencePool and fills it.
 * Fill sets the same fields on an instance the caller already holds. Id returns EventId, so the
 * event system dispatches each instance by the id it was given.
 */
using GameFramework;
using GameFramework.Event;

namespace Galvaro
{
    public class CommonEventArgs : GameEventArgs
    {
        public int EventId { get; private set; }
        public string Sender { get; private set; }
        
        public long Param1 { get; set; }
        public long Param2 { get; set; }
        public long Param3 { get; set; }
        public object[] Param { get; private set; }
        /// <summary>
        /// The id the event system dispatches on comes from whatever eventId was passed to Create
        /// or Fill.
        /// </summary>
        public override int Id => EventId;
        
        /// <summary>
        /// Called when the instance goes back to the pool. Only EventId is reset here.
        /// </summary>
        public override void Clear()
        {
            EventId = 0;
        }

        /// <summary>
        /// Reuses a pooled instance rather than allocating one. Unused numeric parameters default
        /// to 0.
        /// </summary>
        public static CommonEventArgs Create(int eventId, string sender, long nParam1 = 0, long nParam2 = 0, long nParam3 = 0)
        {
            var commonEventArgs = ReferencePool.Acquire<CommonEventArgs>();
            commonEventArgs.Sender = sender;
            commonEventArgs.EventId = eventId;
            commonEventArgs.Param1 = nParam1;
            commonEventArgs.Param2 = nParam2;
            commonEventArgs.Param3 = nParam3;

            return commonEventArgs;
        }

        /// <summary>
        /// Returns this, so a call can be chained where the args object is passed on.
        /// </summary>
        public CommonEventArgs Fill(int eventId, string sender, long nParam1 = 0, long nParam2 = 0, long nParam3 = 0)
        {
            Sender = sender;
            EventId = eventId;
            Param1 = nParam1;
            Param2 = nParam2;
            Param3 = nParam3;
            
            return this;
        }
        
        /// <summary>
        /// Sets only Sender, EventId and Param. Param1 to Param3 are not assigned by this overload.
        /// </summary>
        public static CommonEventArgs Create(int eventId, string sender, object[] param)
        {
            var commonEventArgs = ReferencePool.Acquire<CommonEventArgs>();
            commonEventArgs.Sender = sender;
            commonEventArgs.EventId = eventId;
            commonEventArgs.Param = param;
            return commonEventArgs;
        }

        public CommonEventArgs Fill(int eventId, string sender, object[] param)
        {
            Sender = sender;
            EventId = eventId;
            Param = param;
            return this;
        }

    }
}
