/*
 * Defines a protobuf-net message with two required unsigned counters under message id 40016. Both
 * are plain fields, with no optional presence tracking. Clear sets them back to 0.
 */
using System;
using ProtoBuf;
namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FishingTollgateFrameInfo")]
    public partial class FishingTollgateFrameInfo : FishingMsgDataBase
    {
        /// <summary>
        /// A constant, so every instance reports 40016.
        /// </summary>
        public override int Id { get { return 40016; } }
        /// <summary>
        /// Both counters are required and non-nullable, so after Clear they are still written, as
        /// zeros.
        /// </summary>
        public override void Clear()
        {
            _framesInServer = default(uint);
            _runningFrameIndex = default(uint);
        }

        private uint _framesInServer;
        private uint _runningFrameIndex;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"framesInServer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint framesInServer
        {
            get { return _framesInServer; }
            set { _framesInServer = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"runningFrameIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint runningFrameIndex
        {
            get { return _runningFrameIndex; }
            set { _runningFrameIndex = value; }
        }
    }
}
