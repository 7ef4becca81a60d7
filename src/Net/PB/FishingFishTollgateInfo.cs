/*
 * Message with Id 40005 that carries eight required integers: three unsigned ids, two unsigned
 * frame indexes and three signed values. Because every field is required, all eight are written on
 * each send even when they are zero, and no Specified properties exist. Clear sets each one back
 * to 0, giving the same state as a freshly built instance.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FishingFishTollgateInfo")]
    public class FishingFishTollgateInfo : FishingMsgDataBase
    {
        private uint _tollgateID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"tollgateID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint tollgateID
        {
            get { return _tollgateID; }
            set { _tollgateID = value; }
        }
        private uint _randSwatchID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"randSwatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint randSwatchID
        {
            get { return _randSwatchID; }
            set { _randSwatchID = value; }
        }
        private uint _lineupID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"lineupID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint lineupID
        {
            get { return _lineupID; }
            set { _lineupID = value; }
        }
        /// <summary>
        /// tollgateFrameIndex and runningFrameIndex are unsigned, so subtracting one from the other
        /// wraps instead of going negative; for example, 3 minus 5 gives 4294967294.
        /// </summary>
        private uint _tollgateFrameIndex;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"tollgateFrameIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint tollgateFrameIndex
        {
            get { return _tollgateFrameIndex; }
            set { _tollgateFrameIndex = value; }
        }
        private uint _runningFrameIndex;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"runningFrameIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint runningFrameIndex
        {
            get { return _runningFrameIndex; }
            set { _runningFrameIndex = value; }
        }
        /// <summary>
        /// The three int fields use TwosComplement, so a negative value such as -1 encodes as a
        /// ten-byte varint rather than a short one.
        /// </summary>
        private int _tollgateStatus;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"tollgateStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tollgateStatus
        {
            get { return _tollgateStatus; }
            set { _tollgateStatus = value; }
        }
        private int _bgID;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"bgID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bgID
        {
            get { return _bgID; }
            set { _bgID = value; }
        }
        private int _flag;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int flag
        {
            get { return _flag; }
            set { _flag = value; }
        }

        public override int Id { get { return 40005; } }
        /// <summary>
        /// Clear lists each of the eight fields by hand. A new field has to be added here as well,
        /// or it will keep its last value after Clear.
        /// </summary>
        public override void Clear()
        {
            tollgateID = 0;
            randSwatchID = 0;
            lineupID = 0;
            tollgateFrameIndex = 0;
            runningFrameIndex = 0;
            tollgateStatus = 0;
            bgID = 0;
            flag = 0;
        }
    }
}
