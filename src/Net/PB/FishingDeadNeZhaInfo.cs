/*
 * Describes a second fish record in the same protobuf-net shape, but here three unsigned values
 * and the 64-bit rewardGold are required, leaving only two fields optional. The optional fields
 * use nullable backing fields with Specified and ShouldSerialize helpers, so absent values are not
 * written. Field numbers differ from FishingDeadMermaidInfo: rewardPoolValue is 5 here and 6
 * there, so the two types cannot decode each other's bytes.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FishingDeadNeZhaInfo")]
    public class FishingDeadNeZhaInfo
    {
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
        private uint _masterFlag;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"masterFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint masterFlag
        {
            get { return _masterFlag; }
            set { _masterFlag = value; }
        }
        /// <summary>
        /// Unlike the optional rewardGold in FishingDeadMermaidInfo, this one has no Specified
        /// flag. It is always written, even when 0, and there is no way to mark it absent.
        /// </summary>
        private long _rewardGold;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"rewardGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long rewardGold
        {
            get { return _rewardGold; }
            set { _rewardGold = value; }
        }
        private long? _rewardPoolValue;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"rewardPoolValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long rewardPoolValue
        {
            get { return _rewardPoolValue ?? default(long); }
            set { _rewardPoolValue = value; }
        }
        /// <summary>
        /// Follows the same presence rule as the other Specified properties: true on an unset field
        /// stores 0, false resets it to null, and repeating the current state does nothing.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool rewardPoolValueSpecified { get { return _rewardPoolValue != null; } set { if (value == (_rewardPoolValue == null)) _rewardPoolValue = value ? this.rewardPoolValue : (long?)null; } }
        private bool ShouldSerializerewardPoolValue() { return rewardPoolValueSpecified; }
        private void ResetrewardPoolValue() { rewardPoolValueSpecified = false; }

        private int? _nRewardMultiple;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nRewardMultiple", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
