/*
 * Carries a flat record of two required unsigned identifiers plus five optional integer values as
 * a protobuf-net contract. Each optional value sits in a nullable backing field, so the type can
 * tell "never set" apart from "set to zero". The plain property reads 0 when the value is unset,
 * and the matching Specified property reports whether it is present. The private ShouldSerialize
 * methods let the serializer skip absent values. Field numbers 1 to 7 fix the wire layout, so
 * renumbering a member breaks compatibility with bytes already encoded.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FishingDeadMermaidInfo")]
    public class FishingDeadMermaidInfo
    {
        /// <summary>
        /// Required field 1: IsRequired makes protobuf-net write it even when it is 0, and
        /// TwosComplement encodes the unsigned value as a plain varint.
        /// </summary>
        private uint _fishMainID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"fishMainID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fishMainID
        {
            get { return _fishMainID; }
            set { _fishMainID = value; }
        }
        private uint _fishSubID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"fishSubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fishSubID
        {
            get { return _fishSubID; }
            set { _fishSubID = value; }
        }
        /// <summary>
        /// Null means the value was never set or was read from data that lacked field 3. The getter
        /// then reports 0, so read deadTypeSpecified to tell a missing value from a real 0.
        /// </summary>
        private int? _deadType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"deadType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int deadType
        {
            get { return _deadType ?? default(int); }
            set { _deadType = value; }
        }
        /// <summary>
        /// Setting true on an unset field stores the getter's current value, 0, so the field will
        /// be written as 0. Setting false resets it to null. Setting the state it already has
        /// changes nothing, so a stored value is never overwritten here.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool deadTypeSpecified { get { return _deadType != null; } set { if (value == (_deadType == null)) _deadType = value ? this.deadType : (int?)null; } }
        /// <summary>
        /// Found by name through reflection: protobuf-net calls it to skip field 3 while it is
        /// unset, and the Reset method lets property-grid style tools clear it.
        /// </summary>
        private bool ShouldSerializedeadType() { return deadTypeSpecified; }
        private void ResetdeadType() { deadTypeSpecified = false; }

        private int? _remainProtectionCount;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"remainProtectionCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int remainProtectionCount
        {
            get { return _remainProtectionCount ?? default(int); }
            set { _remainProtectionCount = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool remainProtectionCountSpecified { get { return _remainProtectionCount != null; } set { if (value == (_remainProtectionCount == null)) _remainProtectionCount = value ? this.remainProtectionCount : (int?)null; } }
        private bool ShouldSerializeremainProtectionCount() { return remainProtectionCountSpecified; }
        private void ResetremainProtectionCount() { remainProtectionCountSpecified = false; }

        /// <summary>
        /// rewardGold and rewardPoolValue are 64-bit; with TwosComplement a negative value such as
        /// -1 still costs a full ten-byte varint.
        /// </summary>
        private long? _rewardGold;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"rewardGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long rewardGold
        {
            get { return _rewardGold ?? default(long); }
            set { _rewardGold = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool rewardGoldSpecified { get { return _rewardGold != null; } set { if (value == (_rewardGold == null)) _rewardGold = value ? this.rewardGold : (long?)null; } }
        private bool ShouldSerializerewardGold() { return rewardGoldSpecified; }
        private void ResetrewardGold() { rewardGoldSpecified = false; }

        private long? _rewardPoolValue;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"rewardPoolValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long rewardPoolValue
        {
            get { return _rewardPoolValue ?? default(long); }
            set { _rewardPoolValue = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool rewardPoolValueSpecified { get { return _rewardPoolValue != null; } set { if (value == (_rewardPoolValue == null)) _rewardPoolValue = value ? this.rewardPoolValue : (long?)null; } }
        private bool ShouldSerializerewardPoolValue() { return rewardPoolValueSpecified; }
        private void ResetrewardPoolValue() { rewardPoolValueSpecified = false; }

        private int? _nRewardMultiple;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"nRewardMultiple", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRewardMultiple
        {
            get { return _nRewardMultiple ?? default(int); }
            set { _nRewardMultiple = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nRewardMultipleSpecified { get { return _nRewardMultiple != null; } set { if (value == (_nRewardMultiple == null)) _nRewardMultiple = value ? this.nRewardMultiple : (int?)null; } }
        private bool ShouldSerializenRewardMultiple() { return nRewardMultipleSpecified; }
        private void ResetnRewardMultiple() { nRewardMultipleSpecified = false; }
    }
}
