/*
 * Defines a protobuf-net message with the same ten fields, field numbers and formats as
 * FishingRoleNodeShotReqRes, but it reports message id 40009. The six required values are plain
 * fields. The three optional numbers are nullable fields whose getters read 0 when unset, and
 * whose Specified flags and private ShouldSerialize and Reset hooks decide whether they are
 * written. Clear is empty, so values survive between uses of one instance.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FishingRoleNodeShotRes")]
    public partial class FishingRoleNodeShotRes : FishingMsgDataBase
    {
        /// <summary>
        /// A constant, not per-instance state; this is the only member that differs from the 40008
        /// message above.
        /// </summary>
        public override int Id { get { return 40009; } }
        /// <summary>
        /// Does not reset any field, so callers must reassign or unset values before sending an
        /// instance again.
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
        /// Null means field 8 is absent; any assignment through lockFishMainID, even 0, makes it
        /// present.
        /// </summary>
        private uint? _lockFishMainID = null;
        private uint? _lockFishSubID = null;
        private uint? _fakeShot = null;
		
        public FishingRoleNodeShotRes()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shotID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint shotID
        {
            get { return _shotID; }
            set { _shotID = value; }
        }

        /// <summary>
        /// Stored as a double like the other message; no range is checked when it is set.
        /// </summary>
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
        /// A null reference is both the default and the absent state for field 7, so nothing extra
        /// tracks its presence.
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
            get { return _lockFishMainID ?? default(uint); }
            set { _lockFishMainID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lockFishMainIDSpecified
        {
            get { return _lockFishMainID != null; }
            // The condition is true only when the request would change presence. For example, a
            // null field with the flag set to true becomes 0, and a field holding 3 with the flag
            // set to false becomes null.
            set { if (value == (_lockFishMainID== null)) _lockFishMainID = value ? this.lockFishMainID : (uint?)null; }
        }
        /// <summary>
        /// The private hook is found by protobuf-net through its name and keeps field 8 off the
        /// wire while the backing field is null.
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
            // With _lockFishSubID at 9, setting this flag to true leaves 9 in place; only false
            // clears it to null.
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
            // Same rule for field 10: true on an absent field stores 0, and false on a present
            // field discards the value.
            set { if (value == (_fakeShot== null)) _fakeShot = value ? this.fakeShot : (uint?)null; }
        }
        private bool ShouldSerializefakeShot() { return fakeShotSpecified; }
        private void ResetfakeShot() { fakeShotSpecified = false; }
    }
}
