/*
 * Reply with Id 20038 holding a single required result code, which Clear resets to 0.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FishingLeaveGameResponse")]
    public class FishingLeaveGameResponse : FishingMsgDataBase
    {
        /// <summary>
        /// result is signed and TwosComplement-encoded, so negative codes are allowed, but each one
        /// takes ten bytes on the wire.
        /// </summary>
        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        public override int Id { get { return 20038; } }

        public override void Clear()
        {
            result = 0;
        }
    }
}
