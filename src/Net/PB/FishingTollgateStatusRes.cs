/*
 * Defines a protobuf-net message, reported as id 40006, with one required int followed by nine
 * optional fields: four ints, four longs and a final int flag. Each optional value is kept in a
 * nullable backing field. A public getter that reads the default when null, a Specified flag, and
 * private ShouldSerialize and Reset hooks all use that field, so null keeps the value off the
 * wire. Clear assigns defaults through the public setters, and this affects presence.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FishingTollgateStatusRes")]
    public partial class FishingTollgateStatusRes : FishingMsgDataBase
    {
        public override int Id { get { return 40006; } }
        /// <summary>
        /// Every assignment goes through a property setter, and these setters store a value in the
        /// nullable fields. After Clear, all nine optional fields hold 0 and every Specified flag
        /// reads true. For example, if tollgateID was absent before Clear, tollgateIDSpecified is
        /// true afterwards and field 2 would be written as 0.
        /// </summary>
        public override void Clear()
        {
            tollgateStatus = default(Int32);
            tollgateID = default(Int32);
            randswatchID = default(Int32);
            lineupID = default(Int32);
            bgID = default(Int32);
            fishMoney1 = default(long);
            fishMoney2 = default(long);
            fishMoney3 = default(long);
            fishMoney4 = default(long);
            flag = default(Int32);
        }

        /// <summary>
        /// The only non-nullable field; it is always written, as 0 when unset.
        /// </summary>
        private int _tollgateStatus;
        private int? _tollgateID;
        private int? _randswatchID;
        private int? _lineupID;
        private int? _bgID;
        private long? _fishMoney1;
        private long? _fishMoney2;
        private long? _fishMoney3;
        private long? _fishMoney4;
		/// <summary>
		/// Starts null, like the other eight nullable fields, so a new instance writes only field
		/// 1.
		/// </summary>
		private int? _flag;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tollgateStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tollgateStatus
        {
            get { return _tollgateStatus; }
            set { _tollgateStatus = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tollgateID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tollgateID
        {
            // Reads 0 when absent, so a real 0 and a missing value look the same without
            // tollgateIDSpecified.
            get { return _tollgateID ?? default(int); }
            set { _tollgateID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool tollgateIDSpecified
        {
            get { return _tollgateID != null; }
            // Changes state only when the request differs from it. If _tollgateID is null, setting
            // true stores 0. If it holds 7, setting false makes it null, and tollgateID then reads
            // 0.
            set { if (value == (_tollgateID== null)) _tollgateID = value ? this.tollgateID : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this hook by its name, so field 2 is written only while the backing
        /// field is non-null.
        /// </summary>
        private bool ShouldSerializetollgateID() { return tollgateIDSpecified; }
        /// <summary>
        /// Goes through the Specified setter, so it clears the value only when one is present.
        /// </summary>
        private void ResettollgateID() { tollgateIDSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"randswatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int randswatchID
        {
            // Same null-means-absent rule for field 3.
            get { return _randswatchID ?? default(int); }
            set { _randswatchID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool randswatchIDSpecified
        {
            get { return _randswatchID != null; }
            set { if (value == (_randswatchID== null)) _randswatchID = value ? this.randswatchID : (int?)null; }
        }
        private bool ShouldSerializerandswatchID() { return randswatchIDSpecified; }
        private void ResetrandswatchID() { randswatchIDSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lineupID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lineupID
        {
            // Reads 0 when field 4 is absent.
            get { return _lineupID ?? default(int); }
            set { _lineupID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lineupIDSpecified
        {
            get { return _lineupID != null; }
            set { if (value == (_lineupID== null)) _lineupID = value ? this.lineupID : (int?)null; }
        }
        private bool ShouldSerializelineupID() { return lineupIDSpecified; }
        private void ResetlineupID() { lineupIDSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bgID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bgID
        {
            // Reads 0 when field 5 is absent; any assignment marks it present.
            get { return _bgID ?? default(int); }
            set { _bgID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bgIDSpecified
        {
            get { return _bgID != null; }
            set { if (value == (_bgID== null)) _bgID = value ? this.bgID : (int?)null; }
        }
        private bool ShouldSerializebgID() { return bgIDSpecified; }
        private void ResetbgID() { bgIDSpecified = false; }
        
        /// <summary>
        /// The four money values are 64-bit and nullable, using the same presence rules as the int
        /// fields, so each may be sent or left out on its own.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fishMoney1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long fishMoney1
        {
            get { return _fishMoney1 ?? default(long); }
            set { _fishMoney1 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fishMoney1Specified
        {
            get { return _fishMoney1 != null; }
            // Setting true on an absent value stores 0L. Setting false on a value such as 500
            // clears it to null, after which the getter reads 0.
            set { if (value == (_fishMoney1== null)) _fishMoney1 = value ? this.fishMoney1 : (long?)null; }
        }
        private bool ShouldSerializefishMoney1() { return fishMoney1Specified; }
        private void ResetfishMoney1() { fishMoney1Specified = false; }
        
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"fishMoney2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long fishMoney2
        {
            get { return _fishMoney2 ?? default(long); }
            set { _fishMoney2 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fishMoney2Specified
        {
            get { return _fishMoney2 != null; }
            set { if (value == (_fishMoney2== null)) _fishMoney2 = value ? this.fishMoney2 : (long?)null; }
        }
        private bool ShouldSerializefishMoney2() { return fishMoney2Specified; }
        private void ResetfishMoney2() { fishMoney2Specified = false; }
        
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"fishMoney3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long fishMoney3
        {
            // Reads 0 when field 8 is absent.
            get { return _fishMoney3 ?? default(long); }
            set { _fishMoney3 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fishMoney3Specified
        {
            get { return _fishMoney3 != null; }
            set { if (value == (_fishMoney3== null)) _fishMoney3 = value ? this.fishMoney3 : (long?)null; }
        }
        private bool ShouldSerializefishMoney3() { return fishMoney3Specified; }
        private void ResetfishMoney3() { fishMoney3Specified = false; }
        
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"fishMoney4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long fishMoney4
        {
            // Reads 0 when field 9 is absent; fishMoney4Specified reports presence.
            get { return _fishMoney4 ?? default(long); }
            set { _fishMoney4 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fishMoney4Specified
        {
            get { return _fishMoney4 != null; }
            set { if (value == (_fishMoney4== null)) _fishMoney4 = value ? this.fishMoney4 : (long?)null; }
        }
        private bool ShouldSerializefishMoney4() { return fishMoney4Specified; }
        private void ResetfishMoney4() { fishMoney4Specified = false; }

        /// <summary>
        /// An optional int under field 10, handled like the other optional ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int flag
        {
            get { return _flag ?? default(int); }
            set { _flag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool flagSpecified
        {
            get { return _flag != null; }
            // True on an absent flag stores 0, and false on a present flag sets null; repeating
            // the current state has no effect.
            set { if (value == (_flag== null)) _flag = value ? this.flag : (int?)null; }
        }
        /// <summary>
        /// Keeps field 10 off the wire while _flag is null.
        /// </summary>
        private bool ShouldSerializeflag() { return flagSpecified; }
        /// <summary>
        /// Unsets the flag through the Specified setter.
        /// </summary>
        private void Resetflag() { flagSpecified = false; }
    }
}
