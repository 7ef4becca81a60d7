/*
 * Chip bonus data serialized by protobuf-net with fields numbered 1 to 9. Fields 1, 3 and 4 are
 * required. Field 8 is a repeated list. The rest are optional and kept in nullable fields. For
 * each optional field, the getter falls back to a default value, a Specified flag reports whether
 * the field is present, and private ShouldSerialize and Reset hooks, which protobuf-net finds by
 * name, follow that flag.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Galvaro.Net.PB
{
    //筹码赠送信息

    [global::System.Serializable, global::ProtoBuf.ProtoContract]
    public class ChipsBonusInfo
    {
        public ChipsBonusInfo() { }

        private bool _isLoginBonus;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"isLoginBonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isLoginBonus
        {
            get { return _isLoginBonus; }
            set { _isLoginBonus = value; }
        }
        /// <summary>
        /// Null means absent and the getter then reports 0, so check consecutiveLoginDaysSpecified
        /// to tell a missing value from an explicit 0.
        /// </summary>
        private uint? _consecutiveLoginDays;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"consecutiveLoginDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint consecutiveLoginDays
        {
            get { return _consecutiveLoginDays ?? default(uint); }
            set { _consecutiveLoginDays = value; }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this presence flag out of XML output and property
        /// grids.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool consecutiveLoginDaysSpecified
        {
            get { return _consecutiveLoginDays != null; }
            // Acts only when the requested state differs from the current one. If the field is
            // null, setting true stores the getter's fallback, making it 0 and present. If the
            // field is present, setting false nulls it. Any other call changes nothing.
            set { if (value == (_consecutiveLoginDays == null)) _consecutiveLoginDays = value ? this.consecutiveLoginDays : (uint?)null; }
        }
        /// <summary>
        /// Lets protobuf-net write the member only when present; Reset clears presence through the
        /// Specified setter.
        /// </summary>
        private bool ShouldSerializeconsecutiveLoginDays() { return consecutiveLoginDaysSpecified; }
        private void ResetconsecutiveLoginDays() { consecutiveLoginDaysSpecified = false; }

        private long _bonusChips;
        /// <summary>
        /// Required, so it is written on every serialize, even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"bonusChips", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long bonusChips
        {
            get { return _bonusChips; }
            set { _bonusChips = value; }
        }
        private long _totalChips;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"totalChips", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long totalChips
        {
            get { return _totalChips; }
            set { _totalChips = value; }
        }
        private ulong? _userID;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"userID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong userID
        {
            get { return _userID ?? default(ulong); }
            set { _userID = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool userIDSpecified
        {
            get { return _userID != null; }
            set { if (value == (_userID == null)) _userID = value ? this.userID : (ulong?)null; }
        }
        private bool ShouldSerializeuserID() { return userIDSpecified; }
        private void ResetuserID() { userIDSpecified = false; }

        private EnumVIPLevel? _vipLevel;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(EnumVIPLevel.enumVIPLevelNone)]
        public EnumVIPLevel vipLevel
        {
            // Absent reads as enumVIPLevelNone, matching the DefaultValue attribute. An unset
            // level and an explicit enumVIPLevelNone look the same unless vipLevelSpecified is
            // checked.
            get { return _vipLevel ?? EnumVIPLevel.enumVIPLevelNone; }
            set { _vipLevel = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool vipLevelSpecified
        {
            get { return _vipLevel != null; }
            set { if (value == (_vipLevel == null)) _vipLevel = value ? this.vipLevel : (EnumVIPLevel?)null; }
        }
        private bool ShouldSerializevipLevel() { return vipLevelSpecified; }
        private void ResetvipLevel() { vipLevelSpecified = false; }

        private long? _vipBonusChips;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"vipBonusChips", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long vipBonusChips
        {
            get { return _vipBonusChips ?? default(long); }
            set { _vipBonusChips = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool vipBonusChipsSpecified
        {
            get { return _vipBonusChips != null; }
            set { if (value == (_vipBonusChips == null)) _vipBonusChips = value ? this.vipBonusChips : (long?)null; }
        }
        private bool ShouldSerializevipBonusChips() { return vipBonusChipsSpecified; }
        private void ResetvipBonusChips() { vipBonusChipsSpecified = false; }

        /// <summary>
        /// Readonly with no setter, so callers fill the existing list. Deserializing into an
        /// existing instance appends to what it already holds. Without IsPacked, each element is
        /// written as its own tagged varint.
        /// </summary>
        private readonly List<long> _loginReward = new List<long>();
        [global::ProtoBuf.ProtoMember(8, Name = @"loginReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<long> loginReward
        {
            get { return _loginReward; }
        }

        private int? _remainReliefRewardCount;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"remainReliefRewardCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int remainReliefRewardCount
        {
            // An absent count also reads as 0; remainReliefRewardCountSpecified tells the two
            // apart.
            get { return _remainReliefRewardCount ?? default(int); }
            set { _remainReliefRewardCount = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool remainReliefRewardCountSpecified
        {
            get { return _remainReliefRewardCount != null; }
            set { if (value == (_remainReliefRewardCount == null)) _remainReliefRewardCount = value ? this.remainReliefRewardCount : (int?)null; }
        }
        private bool ShouldSerializeremainReliefRewardCount() { return remainReliefRewardCountSpecified; }
        private void ResetremainReliefRewardCount() { remainReliefRewardCountSpecified = false; }
    }
}
