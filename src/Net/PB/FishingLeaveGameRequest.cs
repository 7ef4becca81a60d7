/*
 * Request with Id 20037 carrying a required user id; Clear sets it back to 0.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FishingLeaveGameRequest")]
    public class FishingLeaveGameRequest : FishingMsgDataBase
    {
        /// <summary>
        /// Required, so the id is written even when it is 0; as a ulong it covers the full unsigned
        /// 64-bit range.
        /// </summary>
        private ulong _userID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        public override int Id { get { return 20037; } }
        public override void Clear()
        {
            userID = 0;
        }

    }
}
