/*
 * Describes one fish in a protobuf-net contract: three required unsigned ids, a repeated list of
 * reward item pairs, an optional int and an optional byte array. It implements GameFramework's
 * IReference, and Clear returns every field to its starting state so an instance can be reused.
 * The two optional values use null as their absent state, and their Specified flags and
 * ShouldSerialize hooks read that null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using GameFramework;
using System.Xml.Serialization;
namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FishingShotDeadFishInfo")]
    public partial class FishingShotDeadFishInfo : IReference
    {

        private uint _fishType;
        private uint _fishMainID;
        private uint _fishSubID;
        /// <summary>
        /// Readonly and created once, so it is never null. Deserialization and Clear both work on
        /// this one list instance instead of replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Galvaro.Net.PB.FishingItemPair> _rewardItems = new global::System.Collections.Generic.List<Galvaro.Net.PB.FishingItemPair>();
        private int? _specialType;
        private byte[] _specialInfo;

        /// <summary>
        /// Resets everything so a reused instance looks newly built: the ids return to 0 and the
        /// reward list is emptied in place.
        /// </summary>
        public void Clear()
        {
            this.fishType = 0;
            this.fishMainID = 0;
            this.fishSubID = 0;
            this.rewardItems.Clear();
            // Writes the backing fields directly so both become null, which makes their Specified
            // flags false. Assigning specialType = 0 instead would mark it present.
            this._specialType = null;
            this._specialInfo = null;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fishType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fishType
        {
            get { return _fishType; }
            set { _fishType = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"fishMainID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fishMainID
        {
            get { return _fishMainID; }
            set { _fishMainID = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"fishSubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fishSubID
        {
            get { return _fishSubID; }
            set { _fishSubID = value; }
        }
        /// <summary>
        /// There is no setter, so protobuf-net adds the items it reads to the existing list. The
        /// field numbers jump from 4 to 6, and no member here uses number 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"rewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<FishingItemPair> rewardItems
        {
            get { return _rewardItems; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"specialType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int specialType
        {
            // Reads 0 when absent; check specialTypeSpecified to tell that apart from a sent 0.
            get { return _specialType ?? default(int); }
            set { _specialType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool specialTypeSpecified
        {
            get { return _specialType != null; }
            set { if (value == (_specialType== null)) _specialType = value ? this.specialType : (int?)null; }
        }
        private bool ShouldSerializespecialType() { return specialTypeSpecified; }
        private void ResetspecialType() { specialTypeSpecified = false; }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"specialInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] specialInfo
        {
            // Returns the stored array, or null when none was set; nothing is allocated.
            get { return _specialInfo ?? (_specialInfo = null); }
            set { _specialInfo = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool specialInfoSpecified
        {
            get { return _specialInfo != null; }
            // Setting false on a present array drops the reference, so ShouldSerializespecialInfo
            // then stops field 7 from being written.
            set { if (value == (_specialInfo == null))_specialInfo = value ? this.specialInfo : (byte[])null; }
        }
        private bool ShouldSerializespecialInfo() {return specialInfoSpecified; }
        private void ResetspecialInfo() { specialInfoSpecified = false; }
    }
}
