/*
 * Message with no fields of its own: only its fixed Id of 20309 identifies it, and Clear has
 * nothing to reset.
 */
using System;
using ProtoBuf;

namespace Galvaro.Net.PB
{
    /// <summary>
    /// CSServer服务端主动通知客户端下线
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class CSServerClientLeaveOut : FishingMsgDataBase
    {
        public CSServerClientLeaveOut() { }
        public override int Id { get { return 20309; } }
        public override void Clear()
        {

        }
    }
}
