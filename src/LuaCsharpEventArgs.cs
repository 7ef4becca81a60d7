/*
 * Event payload for messages between Lua and C#. Its Id is set per instance by Fill rather than
 * fixed per type, so one class carries many event numbers. One Fill stores up to three int
 * parameters and the other stores an object array. Both Fill overloads also record a sender string
 * and return the same instance.
 */
using GameFramework;
using GameFramework.Event;
using UnityEngine;

namespace Galvaro
{
    public class LuaCSharpEventArgs : GameEventArgs
    {
        
        /// <summary>
        /// 获取lua、C#事件编号。
        /// </summary>
        public override int Id
        {
            get
            {
                // Id reads the instance's EventId, so two pooled instances of this one class can
                // report different event numbers.
                return EventId;
            }
        }

        /// <summary>
        /// 获取lua、C#事件编号。
        /// </summary>
        public int EventId
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取发送方式
        /// </summary>
        public string Sender
        {
            get;
            private set;
        }

        /// <summary>
        /// 参数1
        /// </summary>
        public int Param1 { get; set; }

        /// <summary>
        /// 参数2
        /// </summary>
        public int Param2 { get; set; }

        /// <summary>
        /// 参数3
        /// </summary>
        public int Param3 { get; set; }

        /// <summary>
        /// 参数数组
        /// </summary>
        public object[] Param {
            get;
            private set;
        }

        /// <summary>
        /// 清理消息事件。
        /// </summary>
        public override void Clear()
        {
            // Only EventId is reset here. Sender and the parameters keep their values until a
            // later Fill overwrites them.
            EventId = 0;
        }

        /// <summary>
        /// 添加参数
        /// </summary>
        public LuaCSharpEventArgs Fill(int eventId, string sender, int nParam1 = 0, int nParam2 = 0, int nParam3 = 0)
        {
            // This overload leaves Param as it was, so an array from an earlier fill remains
            // readable.
            Sender = sender;
            EventId = eventId;
            Param1 = nParam1;
            Param2 = nParam2;
            Param3 = nParam3;
            return this;
        }

        /// <summary>
        /// 添加参数
        /// </summary>
        public LuaCSharpEventArgs Fill(int eventId, string sender, object[] param)
        {
            // This overload leaves Param1 to Param3 as they were, so they keep any values from an
            // earlier fill.
            Sender = sender;
            EventId = eventId;
            Param = param;
            return this;
        }
    }
}
