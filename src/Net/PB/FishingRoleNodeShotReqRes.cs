/*
 * Defines one protobuf-net message with six required shot fields (id, angle, type, seat, power and
 * bet), an optional nested tournament record and three optional unsigned numbers, and reports
 * itself as message 40008 through the FishingMsgDataBase overrides. Each optional number is kept
 * in a nullable backing field. Its getter, its Specified flag and its private ShouldSerialize and
 * Reset hooks all read or write that same field, so null means the value is left off the wire.
 * Clear does nothing, so a reused instance keeps every value it held.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FishingRoleNodeShotReqRes")]
    public partial class FishingRoleNodeShotReqRes : FishingMsgDataBase
    {
        /// <summary>
        /// Returns a constant, so every instance reports 40008 whatever its contents.
        /// </summary>
        public override int Id { get { return 40008; } }
        /// <summary>
        /// Empty body: neither required nor optional values are reset, so code that reuses an
        /// instance has to overwrite or unset each field itself.
        /// </summary>
        public override void Clear() { }

        private uint _shotID;
        private double _shotAngle;
        private uint _shotType;
        private uint _seatID;
        private uint _shotPower;
        private uint _shotBet;
        private Galvaro.Net.PB.FishingTournamentShotReqInfo _fishTournamentShotReq = null;
        /// <summary>
        /// The three nullable fields start as null, so a freshly built message writes none of
        /// fields 8, 9 or 10.
        /// </summary>
        private uint? _lockFishMainID = null;
        private uint? _lockFishSubID = null;
        private uint? _fakeShot = null;
		
        public FishingRoleNodeShotReqRes()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shotID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint shotID
        {
            get { return _shotID; }
            set { _shotID = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"shotAngle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double shotAngle
        {
            get { return _shotAngle; }
            set { _shotAngle = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"shotType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint shotType
        {
            get { return _shotType; }
            set { _shotType = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"seatID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint seatID
        {
            get { return _seatID; }
            set { _seatID = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name= "shotPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint shotPower
        {
            get { return _shotPower; }
            set { _shotPower = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"shotBet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint shotBet
        {
            get { return _shotBet; }
            set { _shotBet = value; }
        }
        
        /// <summary>
        /// This optional member has no Specified pair; null is its absent state, and
        /// DefaultValue(null) declares that default to tooling.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"fishTournamentShotReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Galvaro.Net.PB.FishingTournamentShotReqInfo fishTournamentShotReq
        {
            get { return _fishTournamentShotReq; }
            set { _fishTournamentShotReq = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"lockFishMainID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint lockFishMainID
        {
            // Reads 0 when the field is absent, so a 0 here may be either a sent zero or no value
            // at all; lockFishMainIDSpecified tells the two apart.
            get { return _lockFishMainID ?? default(uint); }
            set { _lockFishMainID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lockFishMainIDSpecified
        {
            get { return _lockFishMainID != null; }
            // Acts only when the request differs from the current state. Setting true while the
            // field is null stores the getter's 0, so the field becomes present with value 0.
            // Setting false while it holds a value sets it back to null. Setting true while a
            // value is present keeps that value.
            set { if (value == (_lockFishMainID== null)) _lockFishMainID = value ? this.lockFishMainID : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize plus the member name by convention, so field 8 is
        /// written only while the backing field is non-null.
        /// </summary>
        private bool ShouldSerializelockFishMainID() { return lockFishMainIDSpecified; }
        private void ResetlockFishMainID() { lockFishMainIDSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"lockFishSubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint lockFishSubID
        {
            get { return _lockFishSubID ?? default(uint); }
            set { _lockFishSubID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lockFishSubIDSpecified
        {
            get { return _lockFishSubID != null; }
            // Same presence rule as above: if _lockFishSubID holds 5, setting false makes it null,
            // and lockFishSubID then reads 0.
            set { if (value == (_lockFishSubID== null)) _lockFishSubID = value ? this.lockFishSubID : (uint?)null; }
        }
        private bool ShouldSerializelockFishSubID() { return lockFishSubIDSpecified; }
        private void ResetlockFishSubID() { lockFishSubIDSpecified = false; }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"fakeShot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fakeShot
        {
            get { return _fakeShot ?? default(uint); }
            set { _fakeShot = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fakeShotSpecified
        {
            get { return _fakeShot != null; }
            // Setting true while fakeShot is absent stores 0, so the message then carries field 10
            // with value 0.
            set { if (value == (_fakeShot== null)) _fakeShot = value ? this.fakeShot : (uint?)null; }
        }
        private bool ShouldSerializefakeShot() { return fakeShotSpecified; }
        /// <summary>
        /// Clears presence through the Specified setter, which sets the field to null only if it
        /// currently holds a value.
        /// </summary>
        private void ResetfakeShot() { fakeShotSpecified = false; }
    }
}
