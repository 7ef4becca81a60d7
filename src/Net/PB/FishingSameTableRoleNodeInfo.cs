/*
 * Describes a user by a required ulong id, with an optional nested pet record and an optional gem
 * count, as a protobuf-net contract. Unlike the message classes in this namespace, it has no base
 * class, message id or Clear. The gem count sits in a nullable long, so null leaves field 3 out of
 * the output while the public getter reads 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FishingSameTableRoleNodeInfo")]
    public partial class FishingSameTableRoleNodeInfo
    {

        private ulong _userID;
        private Galvaro.Net.PB.FishingPetInfo _equipPetInfo = null;
        /// <summary>
        /// Null means no gem count was given; assigning gemCount, even 0, makes it present.
        /// </summary>
        private long? _gemCount = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"equipPetInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Galvaro.Net.PB.FishingPetInfo equipPetInfo
        {
            get { return _equipPetInfo; }
            set { _equipPetInfo = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"gemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long gemCount
        {
            // Returns 0 when absent; gemCountSpecified tells an absent count from a sent 0.
            get { return _gemCount ?? default(long); }
            set { _gemCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool gemCountSpecified
        {
            get { return _gemCount != null; }
            // Setting true on an absent count stores 0, and false on a count such as 12 sets it to
            // null; requests that match the current state change nothing.
            set { if (value == (_gemCount == null)) _gemCount = value ? this.gemCount : (long?)null; }
        }
        private bool ShouldSerializegemCount() { return gemCountSpecified; }
        private void ResetgemCount() { gemCountSpecified = false; }
    }
}
