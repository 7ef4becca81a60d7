/*
 * Carries one received network message through the event system: Create takes a pooled instance
 * from ReferencePool and fills in the command ID, the raw bytes and an optional list of inner
 * packets, and Clear empties them again when the instance goes back to the pool. Subscribers
 * register against the static EventId, and Id returns that same value for every instance.
 */
using GameFramework;
using GameFramework.Event;
using System.Collections.Generic;
using Galvaro.Net.PB;

namespace Galvaro
{
    /// <summary>
    /// 网络消息。
    /// </summary>
    public class NetMsgReceiveBytesEventArgs : GameEventArgs
    {
        /// <summary>
        /// 网络消息事件编号。
        /// </summary>
        public static readonly int EventId = typeof(NetMsgReceiveBytesEventArgs).GetHashCode();

        /// <summary>
        /// 获取网络消息事件编号。
        /// </summary>
        public override int Id
        {
            get
            {
                return EventId;
            }
        }

        /// <summary>
        /// 网络消息ID
        /// </summary>
        public int MsgCommandID { get; set; }
        /// <summary>
        /// 网络消息内容。
        /// </summary>
        public byte[] ContentData { get; set; }
        
        public List<InnerPacket> InnerPacket { get; set; }

        /// <summary>
        /// 创建游戏事件。
        /// </summary>
        /// <returns>创建的游戏事件。</returns>
        public static NetMsgReceiveBytesEventArgs Create(int nMsgID, byte[] data, List<InnerPacket> innerPacket = null)
        {
            // Acquire may hand back a reused instance, but every field is overwritten below, so
            // nothing from an earlier message carries over.
            NetMsgReceiveBytesEventArgs nmreb = ReferencePool.Acquire<NetMsgReceiveBytesEventArgs>();

            nmreb.MsgCommandID = nMsgID;
            nmreb.ContentData = data;
            nmreb.InnerPacket = innerPacket;

            return nmreb;
        }

        /// <summary>
        /// 清理游戏事件参数。
        /// </summary>
        public override void Clear()
        {
            MsgCommandID = 0;
            ContentData = null;
            InnerPacket = null;
        }
    }
}
