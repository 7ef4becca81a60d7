/*
 * Request message carrying a required user id and a required room id, identified by message Id
 * 20020 through the FishingMsgDataBase override.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FishingEnterGameRequest")]
    public class FishingEnterGameRequest : FishingMsgDataBase
    {
        /// <summary>
        /// A ulong with TwosComplement is written as a plain varint. Both fields are required, so
        /// zero ids are still sent.
        /// </summary>
        private ulong _userID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        private int _roomID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"roomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roomID
        {
            get { return _roomID; }
            set { _roomID = value; }
        }

        public override int Id { get { return 20020; } }
        public override void Clear()
        {

        }
    }
}
