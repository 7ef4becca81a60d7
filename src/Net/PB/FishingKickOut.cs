/*
 * Message with Id 40027 carrying one required escapeType integer.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FishingKickOut")]
    public class FishingKickOut : FishingMsgDataBase
    {
        private int _escapeType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"escapeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int escapeType
        {
            get { return _escapeType; }
            set { _escapeType = value; }
        }

        public override int Id { get { return 40027; } }

        public override void Clear()
        {
            // Writes the backing field directly. The property setter does the same thing, so the
            // result is identical to escapeType = 0.
            _escapeType = 0;
        }
    }
}
