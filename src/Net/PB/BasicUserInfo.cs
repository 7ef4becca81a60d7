/*
 * Holds one user's profile as a protobuf contract that protobuf-net reads and writes, with members
 * numbered 1 to 48. Members 1 to 6 are required. Most of the rest are optional numbers or strings,
 * each kept in a nullable backing field whose getter returns a fallback when the field is null.
 * For each of those optional members, a …Specified property, a ShouldSerialize… method and a
 * Reset… method all read or clear the same backing field, so null alone decides whether the member
 * counts as present. Repeated members are getter-only lists created with the object. Nested
 * messages are plain references with no presence helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Galvaro.Net.PB
{
    /// <summary>
    /// Serializable is applied alongside ProtoContract. XmlIgnore and Browsable(false) on every
    /// …Specified property keep those helpers out of XML output and property grids. The private
    /// ShouldSerialize&lt;Name&gt; and Reset&lt;Name&gt; methods follow the naming pattern that
    /// System.ComponentModel and protobuf-net look for.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BasicUserInfo
    {
        /// <summary>
        /// Tag 1 is required, so it is written even when it is zero. TwosComplement on a ulong
        /// means a plain varint: an ID of 300 takes two bytes, and values near the top of the range
        /// take ten.
        /// </summary>
        private ulong _userID;
        [ProtoMember(1, IsRequired = true, Name = @"userID", DataFormat = DataFormat.TwosComplement)]
        public ulong userID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        /// <summary>
        /// Required strings have no null fallback in their getters, unlike the optional strings
        /// further down. A BasicUserInfo built in code without a nickname therefore returns null
        /// here.
        /// </summary>
        private string _userNick;
        [ProtoMember(2, IsRequired = true, Name = @"userNick", DataFormat = DataFormat.Default)]
        public string userNick
        {
            get { return _userNick; }
            set { _userNick = value; }
        }

        /// <summary>
        /// Uses the same required-string handling as userNick: the getter passes null through
        /// unchanged.
        /// </summary>
        private string _userAvatar;
        [ProtoMember(3, IsRequired = true, Name = @"userAvatar", DataFormat = DataFormat.Default)]
        public string userAvatar
        {
            get { return _userAvatar; }
            set { _userAvatar = value; }
        }

        /// <summary>
        /// The enum goes on the wire as its underlying integer with TwosComplement. A negative enum
        /// value would take a ten-byte varint rather than a short zigzag encoding.
        /// </summary>
        private EnumGender _userGender;
        [ProtoMember(4, IsRequired = true, Name = @"userGender", DataFormat = DataFormat.TwosComplement)]
        public EnumGender userGender
        {
            get { return _userGender; }
            set { _userGender = value; }
        }

        /// <summary>
        /// This signed 64-bit score uses plain varint encoding. A score of -1 costs ten bytes on
        /// the wire, while positive scores stay compact.
        /// </summary>
        private long _userScore;
        [ProtoMember(5, IsRequired = true, Name = @"userScore", DataFormat = DataFormat.TwosComplement)]
        public long userScore
        {
            get { return _userScore; }
            set { _userScore = value; }
        }

        /// <summary>
        /// Unsigned and required like userID, so an experience of zero is still written.
        /// </summary>
        private ulong _userExperience;
        [ProtoMember(6, IsRequired = true, Name = @"userExperience", DataFormat = DataFormat.TwosComplement)]
        public ulong userExperience
        {
            get { return _userExperience; }
            set { _userExperience = value; }
        }

        /// <summary>
        /// Tag 7 is the first optional member. The nullable backing field lets the class tell "not
        /// sent" apart from "sent as enumVIPLevelNone", even though both read back as
        /// enumVIPLevelNone through the getter.
        /// </summary>
        private EnumVIPLevel? _vipLevel;
        [ProtoMember(7, IsRequired = false, Name = @"vipLevel", DataFormat = DataFormat.TwosComplement)]
        public EnumVIPLevel vipLevel
        {
            get { return _vipLevel ?? EnumVIPLevel.enumVIPLevelNone; }
            // Assigning any value, including enumVIPLevelNone, makes the member present, so it is
            // serialized from then on.
            set { _vipLevel = value; }
        }

        /// <summary>
        /// This presence flag simply mirrors whether _vipLevel is non-null. It carries no data of
        /// its own, which is why it is hidden from XML serialization and designers.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool vipLevelSpecified
        {
            get { return _vipLevel != null; }
            set
            {
                // The condition is true only when the flag would actually change: setting true
                // while the field is null, or false while it holds a value. Setting true on an
                // absent member stores the getter's fallback, so on a fresh object the field
                // becomes enumVIPLevelNone. Setting true when a value is already present leaves
                // that value untouched.
                if (value == (_vipLevel == null))
                    _vipLevel = value ? this.vipLevel : (EnumVIPLevel?) null;
            }
        }

        /// <summary>
        /// Matches the ShouldSerialize&lt;Name&gt; naming pattern, so a serializer that honours it
        /// writes tag 7 only while the backing field is non-null.
        /// </summary>
        private bool ShouldSerializevipLevel()
        {
            return vipLevelSpecified;
        }

        /// <summary>
        /// Clears the member by going through the Specified setter. That setter nulls the field
        /// only if it currently holds a value, so calling Reset twice is harmless.
        /// </summary>
        private void ResetvipLevel()
        {
            vipLevelSpecified = false;
        }

        /// <summary>
        /// Repeated member. The list is created with the object and has no setter, so it is never
        /// null, and anything that fills it must add to this instance. An empty list produces no
        /// entries on the wire.
        /// </summary>
        private readonly List<FuncCard> _funcCards = new List<FuncCard>();
        [ProtoMember(8, Name = @"funcCards", DataFormat = DataFormat.Default)]
        public List<FuncCard> funcCards
        {
            get { return _funcCards; }
        }

        /// <summary>
        /// The nullable-int pattern used by most of the remaining numeric members. An absent value
        /// reads as 0, so code that must tell zero from "not sent" has to check
        /// yuanBaoCountSpecified.
        /// </summary>
        private int? _yuanBaoCount;
        [ProtoMember(9, IsRequired = false, Name = @"yuanBaoCount", DataFormat = DataFormat.TwosComplement)]
        public int yuanBaoCount
        {
            get { return _yuanBaoCount ?? default(int); }
            set { _yuanBaoCount = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool yuanBaoCountSpecified
        {
            get { return _yuanBaoCount != null; }
            set
            {
                // Worked example: with _yuanBaoCount = 5, setting the flag false clears the field
                // to null, and the getter then returns 0. Setting the flag true again stores 0,
                // not the earlier 5.
                if (value == (_yuanBaoCount == null))
                    _yuanBaoCount = value ? this.yuanBaoCount : (int?) null;
            }
        }

        private bool ShouldSerializeyuanBaoCount()
        {
            return yuanBaoCountSpecified;
        }

        private void ResetyuanBaoCount()
        {
            yuanBaoCountSpecified = false;
        }

        /// <summary>
        /// Repeated enum values, each written as its integer in plain varint form. Like funcCards,
        /// the list is getter-only, so it always exists and starts empty.
        /// </summary>
        private readonly List<EnumIdentity> _identity = new List<EnumIdentity>();
        [ProtoMember(10, Name = @"identity", DataFormat = DataFormat.TwosComplement)]
        public List<EnumIdentity> identity
        {
            get { return _identity; }
        }

        /// <summary>
        /// A nested message with no nullable wrapper or Specified pair. Presence is simply whether
        /// the reference is non-null, and DefaultValue declares null as the default. The getter
        /// never creates an instance, so callers must null-check before reading its members.
        /// </summary>
        private FlagInfos _flags;
        [ProtoMember(11, IsRequired = false, Name = @"flags", DataFormat = DataFormat.Default)]
        [DefaultValue(default(FlagInfos))]
        public FlagInfos flags
        {
            get { return _flags; }
            set { _flags = value; }
        }

        /// <summary>
        /// Same nullable-int scheme as yuanBaoCount. Absence reads as 0, and couponSpecified
        /// reports whether a value was set locally or received.
        /// </summary>
        private int? _coupon;
        [ProtoMember(12, IsRequired = false, Name = @"coupon", DataFormat = DataFormat.TwosComplement)]
        public int coupon
        {
            get { return _coupon ?? default(int); }
            set { _coupon = value; }
        }

        /// <summary>
        /// XmlIgnoreAttribute is the same attribute as the XmlIgnore used above, written with its
        /// full class name. It behaves identically.
        /// </summary>
        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool couponSpecified
        {
            get { return _coupon != null; }
            set
            {
                if (value == (_coupon == null))
                    _coupon = value ? this.coupon : (int?) null;
            }
        }

        private bool ShouldSerializecoupon()
        {
            return couponSpecified;
        }

        private void Resetcoupon()
        {
            couponSpecified = false;
        }

        /// <summary>
        /// Tags 13 to 17 are independent optional ints. Setting totalGameTurnSum, for instance,
        /// does not touch gameTurnSum or any of the others.
        /// </summary>
        private int? _gameTurnSum;
        [ProtoMember(13, IsRequired = false, Name = @"gameTurnSum", DataFormat = DataFormat.TwosComplement)]
        public int gameTurnSum
        {
            get { return _gameTurnSum ?? default(int); }
            set { _gameTurnSum = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool gameTurnSumSpecified
        {
            get { return _gameTurnSum != null; }
            set
            {
                if (value == (_gameTurnSum == null))
                    _gameTurnSum = value ? this.gameTurnSum : (int?) null;
            }
        }

        private bool ShouldSerializegameTurnSum()
        {
            return gameTurnSumSpecified;
        }

        private void ResetgameTurnSum()
        {
            gameTurnSumSpecified = false;
        }

        /// <summary>
        /// A signed 32-bit value sent as a plain varint. Protobuf sign-extends int32 to 64 bits
        /// before encoding, so a negative value here would cost ten bytes.
        /// </summary>
        private int? _continuousWinTime;
        [ProtoMember(14, IsRequired = false, Name = @"continuousWinTime", DataFormat = DataFormat.TwosComplement)]
        public int continuousWinTime
        {
            get { return _continuousWinTime ?? default(int); }
            set { _continuousWinTime = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool continuousWinTimeSpecified
        {
            get { return _continuousWinTime != null; }
            set
            {
                if (value == (_continuousWinTime == null))
                    _continuousWinTime = value ? this.continuousWinTime : (int?) null;
            }
        }

        private bool ShouldSerializecontinuousWinTime()
        {
            return continuousWinTimeSpecified;
        }

        private void ResetcontinuousWinTime()
        {
            continuousWinTimeSpecified = false;
        }

        /// <summary>
        /// The property does no range checking. Any value an int can hold is stored and sent as
        /// given, including negatives.
        /// </summary>
        private int? _totalBuy;
        [ProtoMember(15, IsRequired = false, Name = @"totalBuy", DataFormat = DataFormat.TwosComplement)]
        public int totalBuy
        {
            get { return _totalBuy ?? default(int); }
            set { _totalBuy = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool totalBuySpecified
        {
            get { return _totalBuy != null; }
            set
            {
                if (value == (_totalBuy == null))
                    _totalBuy = value ? this.totalBuy : (int?) null;
            }
        }

        private bool ShouldSerializetotalBuy()
        {
            return totalBuySpecified;
        }

        private void ResettotalBuy()
        {
            totalBuySpecified = false;
        }

        /// <summary>
        /// Stored and tracked separately from gameTurnSum at tag 13. The class keeps no relation
        /// between the two counts.
        /// </summary>
        private int? _totalGameTurnSum;
        [ProtoMember(16, IsRequired = false, Name = @"totalGameTurnSum", DataFormat = DataFormat.TwosComplement)]
        public int totalGameTurnSum
        {
            get { return _totalGameTurnSum ?? default(int); }
            set { _totalGameTurnSum = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool totalGameTurnSumSpecified
        {
            get { return _totalGameTurnSum != null; }
            set
            {
                if (value == (_totalGameTurnSum == null))
                    _totalGameTurnSum = value ? this.totalGameTurnSum : (int?) null;
            }
        }

        private bool ShouldSerializetotalGameTurnSum()
        {
            return totalGameTurnSumSpecified;
        }

        private void ResettotalGameTurnSum()
        {
            totalGameTurnSumSpecified = false;
        }

        /// <summary>
        /// Plain optional int: it reads as 0 when absent and is written only after a value has been
        /// assigned.
        /// </summary>
        private int? _rewardGameTurnSum;
        [ProtoMember(17, IsRequired = false, Name = @"rewardGameTurnSum", DataFormat = DataFormat.TwosComplement)]
        public int rewardGameTurnSum
        {
            get { return _rewardGameTurnSum ?? default(int); }
            set { _rewardGameTurnSum = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool rewardGameTurnSumSpecified
        {
            get { return _rewardGameTurnSum != null; }
            set
            {
                if (value == (_rewardGameTurnSum == null))
                    _rewardGameTurnSum = value ? this.rewardGameTurnSum : (int?) null;
            }
        }

        private bool ShouldSerializerewardGameTurnSum()
        {
            return rewardGameTurnSumSpecified;
        }

        private void ResetrewardGameTurnSum()
        {
            rewardGameTurnSumSpecified = false;
        }

        /// <summary>
        /// Widens to long, so the getter's fallback is 0L, and the Specified setter casts null to
        /// long? rather than int?.
        /// </summary>
        private long? _totalGift;
        [ProtoMember(18, IsRequired = false, Name = @"totalGift", DataFormat = DataFormat.TwosComplement)]
        public long totalGift
        {
            get { return _totalGift ?? default(long); }
            set { _totalGift = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool totalGiftSpecified
        {
            get { return _totalGift != null; }
            set
            {
                if (value == (_totalGift == null))
                    _totalGift = value ? this.totalGift : (long?) null;
            }
        }

        private bool ShouldSerializetotalGift()
        {
            return totalGiftSpecified;
        }

        private void ResettotalGift()
        {
            totalGiftSpecified = false;
        }

        /// <summary>
        /// An absent value reads as 0, like the other counters. Among the numeric members, only
        /// avatarIndex further down uses a non-zero fallback.
        /// </summary>
        private int? _fishWeaponCurLevel;
        [ProtoMember(19, IsRequired = false, Name = @"fishWeaponCurLevel", DataFormat = DataFormat.TwosComplement)]
        public int fishWeaponCurLevel
        {
            get { return _fishWeaponCurLevel ?? default(int); }
            set { _fishWeaponCurLevel = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool fishWeaponCurLevelSpecified
        {
            get { return _fishWeaponCurLevel != null; }
            set
            {
                if (value == (_fishWeaponCurLevel == null))
                    _fishWeaponCurLevel = value ? this.fishWeaponCurLevel : (int?) null;
            }
        }

        private bool ShouldSerializefishWeaponCurLevel()
        {
            return fishWeaponCurLevelSpecified;
        }

        private void ResetfishWeaponCurLevel()
        {
            fishWeaponCurLevelSpecified = false;
        }

        /// <summary>
        /// Plain optional int with a 0 fallback and the usual Specified, ShouldSerialize and Reset
        /// trio.
        /// </summary>
        private int? _bulletCount;
        [ProtoMember(20, IsRequired = false, Name = @"bulletCount", DataFormat = DataFormat.TwosComplement)]
        public int bulletCount
        {
            get { return _bulletCount ?? default(int); }
            set { _bulletCount = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool bulletCountSpecified
        {
            get { return _bulletCount != null; }
            set
            {
                if (value == (_bulletCount == null))
                    _bulletCount = value ? this.bulletCount : (int?) null;
            }
        }

        private bool ShouldSerializebulletCount()
        {
            return bulletCountSpecified;
        }

        private void ResetbulletCount()
        {
            bulletCountSpecified = false;
        }

        /// <summary>
        /// The snake_case name appears unchanged in both the C# identifier and the wire Name. The
        /// protobuf binary format matches members by tag 21, not by this name.
        /// </summary>
        private int? _fish_quest_complete_count;
        [ProtoMember(21, IsRequired = false, Name = @"fish_quest_complete_count", DataFormat = DataFormat.TwosComplement)]
        public int fish_quest_complete_count
        {
            get { return _fish_quest_complete_count ?? default(int); }
            set { _fish_quest_complete_count = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool fish_quest_complete_countSpecified
        {
            get { return _fish_quest_complete_count != null; }
            set
            {
                if (value == (_fish_quest_complete_count == null))
                    _fish_quest_complete_count = value ? this.fish_quest_complete_count : (int?) null;
            }
        }

        private bool ShouldSerializefish_quest_complete_count()
        {
            return fish_quest_complete_countSpecified;
        }

        private void Resetfish_quest_complete_count()
        {
            fish_quest_complete_countSpecified = false;
        }

        /// <summary>
        /// This optional string's getter turns absence into an empty string, so it never returns
        /// null. An explicitly assigned empty string still counts as present and is written as a
        /// zero-length field. Assigning null makes the member absent again.
        /// </summary>
        private string _fish_quest_info;
        [ProtoMember(22, IsRequired = false, Name = @"fish_quest_info", DataFormat = DataFormat.Default)]
        public string fish_quest_info
        {
            get { return _fish_quest_info ?? ""; }
            set { _fish_quest_info = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool fish_quest_infoSpecified
        {
            get { return _fish_quest_info != null; }
            set
            {
                // Setting the flag true on an absent string copies the getter's empty-string
                // fallback into the field, making the member present but empty.
                if (value == (_fish_quest_info == null))
                    _fish_quest_info = value ? this.fish_quest_info : (string) null;
            }
        }

        private bool ShouldSerializefish_quest_info()
        {
            return fish_quest_infoSpecified;
        }

        private void Resetfish_quest_info()
        {
            fish_quest_infoSpecified = false;
        }

        /// <summary>
        /// Independent of coupon at tag 12; nothing here updates one when the other changes.
        /// </summary>
        private int? _coupon_total_given;
        [ProtoMember(23, IsRequired = false, Name = @"coupon_total_given", DataFormat = DataFormat.TwosComplement)]
        public int coupon_total_given
        {
            get { return _coupon_total_given ?? default(int); }
            set { _coupon_total_given = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool coupon_total_givenSpecified
        {
            get { return _coupon_total_given != null; }
            set
            {
                if (value == (_coupon_total_given == null))
                    _coupon_total_given = value ? this.coupon_total_given : (int?) null;
            }
        }

        private bool ShouldSerializecoupon_total_given()
        {
            return coupon_total_givenSpecified;
        }

        private void Resetcoupon_total_given()
        {
            coupon_total_givenSpecified = false;
        }

        /// <summary>
        /// Optional signed 64-bit value. Its fallback is 0L, and a negative value is encoded as a
        /// ten-byte varint.
        /// </summary>
        private long? _scoreWinFromRobot;
        [ProtoMember(24, IsRequired = false, Name = @"scoreWinFromRobot", DataFormat = DataFormat.TwosComplement)]
        public long scoreWinFromRobot
        {
            get { return _scoreWinFromRobot ?? default(long); }
            set { _scoreWinFromRobot = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool scoreWinFromRobotSpecified
        {
            get { return _scoreWinFromRobot != null; }
            set
            {
                if (value == (_scoreWinFromRobot == null))
                    _scoreWinFromRobot = value ? this.scoreWinFromRobot : (long?) null;
            }
        }

        private bool ShouldSerializescoreWinFromRobot()
        {
            return scoreWinFromRobotSpecified;
        }

        private void ResetscoreWinFromRobot()
        {
            scoreWinFromRobotSpecified = false;
        }

        /// <summary>
        /// Optional long handled like totalGift, with a 0L fallback.
        /// </summary>
        private long? _serviceFee;
        [ProtoMember(25, IsRequired = false, Name = @"serviceFee", DataFormat = DataFormat.TwosComplement)]
        public long serviceFee
        {
            get { return _serviceFee ?? default(long); }
            set { _serviceFee = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool serviceFeeSpecified
        {
            get { return _serviceFee != null; }
            set
            {
                if (value == (_serviceFee == null))
                    _serviceFee = value ? this.serviceFee : (long?) null;
            }
        }

        private bool ShouldSerializeserviceFee()
        {
            return serviceFeeSpecified;
        }

        private void ResetserviceFee()
        {
            serviceFeeSpecified = false;
        }

        /// <summary>
        /// The only numeric member whose absence reads as -1 rather than 0. Setting
        /// avatarIndexSpecified to true on an absent member therefore stores -1, which goes on the
        /// wire as a ten-byte varint.
        /// </summary>
        private int? _avatarIndex;
        [ProtoMember(26, IsRequired = false, Name = @"avatarIndex", DataFormat = DataFormat.TwosComplement)]
        public int avatarIndex
        {
            get { return _avatarIndex ?? -1; }
            set { _avatarIndex = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool avatarIndexSpecified
        {
            get { return _avatarIndex != null; }
            set
            {
                if (value == (_avatarIndex == null))
                    _avatarIndex = value ? this.avatarIndex : (int?) null;
            }
        }

        private bool ShouldSerializeavatarIndex()
        {
            return avatarIndexSpecified;
        }

        private void ResetavatarIndex()
        {
            avatarIndexSpecified = false;
        }

        /// <summary>
        /// Plain optional int with a 0 fallback.
        /// </summary>
        private int? _canSaiQuan;
        [ProtoMember(27, IsRequired = false, Name = @"canSaiQuan", DataFormat = DataFormat.TwosComplement)]
        public int canSaiQuan
        {
            get { return _canSaiQuan ?? default(int); }
            set { _canSaiQuan = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool canSaiQuanSpecified
        {
            get { return _canSaiQuan != null; }
            set
            {
                if (value == (_canSaiQuan == null))
                    _canSaiQuan = value ? this.canSaiQuan : (int?) null;
            }
        }

        private bool ShouldSerializecanSaiQuan()
        {
            return canSaiQuanSpecified;
        }

        private void ResetcanSaiQuan()
        {
            canSaiQuanSpecified = false;
        }

        /// <summary>
        /// Optional string with an empty-string fallback. Reading it cannot tell absence from an
        /// empty value, so userIDCardSpecified is the way to check presence.
        /// </summary>
        private string _userIDCard;
        [ProtoMember(28, IsRequired = false, Name = @"userIDCard", DataFormat = DataFormat.Default)]
        public string userIDCard
        {
            get { return _userIDCard ?? ""; }
            set { _userIDCard = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool userIDCardSpecified
        {
            get { return _userIDCard != null; }
            set
            {
                if (value == (_userIDCard == null))
                    _userIDCard = value ? this.userIDCard : (string) null;
            }
        }

        private bool ShouldSerializeuserIDCard()
        {
            return userIDCardSpecified;
        }

        private void ResetuserIDCard()
        {
            userIDCardSpecified = false;
        }

        /// <summary>
        /// Tracked separately from userIDCard. Either can be present without the other.
        /// </summary>
        private string _userIDCardName;
        [ProtoMember(29, IsRequired = false, Name = @"userIDCardName", DataFormat = DataFormat.Default)]
        public string userIDCardName
        {
            get { return _userIDCardName ?? ""; }
            set { _userIDCardName = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool userIDCardNameSpecified
        {
            get { return _userIDCardName != null; }
            set
            {
                if (value == (_userIDCardName == null))
                    _userIDCardName = value ? this.userIDCardName : (string) null;
            }
        }

        private bool ShouldSerializeuserIDCardName()
        {
            return userIDCardNameSpecified;
        }

        private void ResetuserIDCardName()
        {
            userIDCardNameSpecified = false;
        }

        /// <summary>
        /// Optional int with a 0 fallback, written only after a value has been assigned.
        /// </summary>
        private int? _totalExchangeValue;
        [ProtoMember(30, IsRequired = false, Name = @"totalExchangeValue", DataFormat = DataFormat.TwosComplement)]
        public int totalExchangeValue
        {
            get { return _totalExchangeValue ?? default(int); }
            set { _totalExchangeValue = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool totalExchangeValueSpecified
        {
            get { return _totalExchangeValue != null; }
            set
            {
                if (value == (_totalExchangeValue == null))
                    _totalExchangeValue = value ? this.totalExchangeValue : (int?) null;
            }
        }

        private bool ShouldSerializetotalExchangeValue()
        {
            return totalExchangeValueSpecified;
        }

        private void ResettotalExchangeValue()
        {
            totalExchangeValueSpecified = false;
        }

        /// <summary>
        /// Carried as free text. The class imposes no format or length limit on it.
        /// </summary>
        private string _texasPokerBestCards;
        [ProtoMember(31, IsRequired = false, Name = @"texasPokerBestCards", DataFormat = DataFormat.Default)]
        public string texasPokerBestCards
        {
            get { return _texasPokerBestCards ?? ""; }
            set { _texasPokerBestCards = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool texasPokerBestCardsSpecified
        {
            get { return _texasPokerBestCards != null; }
            set
            {
                if (value == (_texasPokerBestCards == null))
                    _texasPokerBestCards = value ? this.texasPokerBestCards : (string) null;
            }
        }

        private bool ShouldSerializetexasPokerBestCards()
        {
            return texasPokerBestCardsSpecified;
        }

        private void ResettexasPokerBestCards()
        {
            texasPokerBestCardsSpecified = false;
        }

        /// <summary>
        /// Held as a raw int rather than an enum, so any integer is accepted and passed through. An
        /// absent value reads as 0.
        /// </summary>
        private int? _firstBuyStatus;
        [ProtoMember(32, IsRequired = false, Name = @"firstBuyStatus", DataFormat = DataFormat.TwosComplement)]
        public int firstBuyStatus
        {
            get { return _firstBuyStatus ?? default(int); }
            set { _firstBuyStatus = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool firstBuyStatusSpecified
        {
            get { return _firstBuyStatus != null; }
            set
            {
                if (value == (_firstBuyStatus == null))
                    _firstBuyStatus = value ? this.firstBuyStatus : (int?) null;
            }
        }

        private bool ShouldSerializefirstBuyStatus()
        {
            return firstBuyStatusSpecified;
        }

        private void ResetfirstBuyStatus()
        {
            firstBuyStatusSpecified = false;
        }

        /// <summary>
        /// A nested message like flags: a nullable reference with no Specified helpers. The class
        /// declared below has no members, so a non-null instance serializes as an empty embedded
        /// message at tag 33.
        /// </summary>
        private TexasPokerUserInfo _texasPokerUserInfo;
        [ProtoMember(33, IsRequired = false, Name = @"texasPokerUserInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(default(TexasPokerUserInfo))]
        public TexasPokerUserInfo texasPokerUserInfo
        {
            get { return _texasPokerUserInfo; }
            set { _texasPokerUserInfo = value; }
        }

        /// <summary>
        /// Follows the same reference-presence rule as flags and texasPokerUserInfo, and the getter
        /// never creates an instance.
        /// </summary>
        private AvatarFrameInfo _avatarFrameInfo;
        [ProtoMember(34, IsRequired = false, Name = @"avatarFrameInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(default(AvatarFrameInfo))]
        public AvatarFrameInfo avatarFrameInfo
        {
            get { return _avatarFrameInfo; }
            set { _avatarFrameInfo = value; }
        }

        /// <summary>
        /// Optional unsigned 64-bit value. Its Specified setter casts null to ulong? to match the
        /// field type, and the fallback is 0.
        /// </summary>
        private ulong? _newgiftindex;
        [ProtoMember(35, IsRequired = false, Name = @"newgiftindex", DataFormat = DataFormat.TwosComplement)]
        public ulong newgiftindex
        {
            get { return _newgiftindex ?? default(ulong); }
            set { _newgiftindex = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool newgiftindexSpecified
        {
            get { return _newgiftindex != null; }
            set
            {
                if (value == (_newgiftindex == null))
                    _newgiftindex = value ? this.newgiftindex : (ulong?) null;
            }
        }

        private bool ShouldSerializenewgiftindex()
        {
            return newgiftindexSpecified;
        }

        private void Resetnewgiftindex()
        {
            newgiftindexSpecified = false;
        }

        /// <summary>
        /// Optional int, stored independently of newgiftindex at tag 35.
        /// </summary>
        private int? _newgiftid;
        [ProtoMember(36, IsRequired = false, Name = @"newgiftid", DataFormat = DataFormat.TwosComplement)]
        public int newgiftid
        {
            get { return _newgiftid ?? default(int); }
            set { _newgiftid = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool newgiftidSpecified
        {
            get { return _newgiftid != null; }
            set
            {
                if (value == (_newgiftid == null))
                    _newgiftid = value ? this.newgiftid : (int?) null;
            }
        }

        private bool ShouldSerializenewgiftid()
        {
            return newgiftidSpecified;
        }

        private void Resetnewgiftid()
        {
            newgiftidSpecified = false;
        }

        /// <summary>
        /// Plain optional int with a 0 fallback.
        /// </summary>
        private int? _huaFeiQuan;
        [ProtoMember(37, IsRequired = false, Name = @"huaFeiQuan", DataFormat = DataFormat.TwosComplement)]
        public int huaFeiQuan
        {
            get { return _huaFeiQuan ?? default(int); }
            set { _huaFeiQuan = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool huaFeiQuanSpecified
        {
            get { return _huaFeiQuan != null; }
            set
            {
                if (value == (_huaFeiQuan == null))
                    _huaFeiQuan = value ? this.huaFeiQuan : (int?) null;
            }
        }

        private bool ShouldSerializehuaFeiQuan()
        {
            return huaFeiQuanSpecified;
        }

        private void ResethuaFeiQuan()
        {
            huaFeiQuanSpecified = false;
        }

        /// <summary>
        /// Unlike avatarIndex, an absent value reads as 0 here. A result of 0 is therefore
        /// ambiguous unless roleIndexSpecified is checked.
        /// </summary>
        private int? _roleIndex;
        [ProtoMember(38, IsRequired = false, Name = @"roleIndex", DataFormat = DataFormat.TwosComplement)]
        public int roleIndex
        {
            get { return _roleIndex ?? default(int); }
            set { _roleIndex = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool roleIndexSpecified
        {
            get { return _roleIndex != null; }
            set
            {
                if (value == (_roleIndex == null))
                    _roleIndex = value ? this.roleIndex : (int?) null;
            }
        }

        private bool ShouldSerializeroleIndex()
        {
            return roleIndexSpecified;
        }

        private void ResetroleIndex()
        {
            roleIndexSpecified = false;
        }

        /// <summary>
        /// Independent of mobilenumber at tag 40; the class never copies one into the other.
        /// </summary>
        private string _boundMobileNumber;
        [ProtoMember(39, IsRequired = false, Name = @"boundMobileNumber", DataFormat = DataFormat.Default)]
        public string boundMobileNumber
        {
            get { return _boundMobileNumber ?? ""; }
            set { _boundMobileNumber = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool boundMobileNumberSpecified
        {
            get { return _boundMobileNumber != null; }
            set
            {
                if (value == (_boundMobileNumber == null))
                    _boundMobileNumber = value ? this.boundMobileNumber : (string) null;
            }
        }

        private bool ShouldSerializeboundMobileNumber()
        {
            return boundMobileNumberSpecified;
        }

        private void ResetboundMobileNumber()
        {
            boundMobileNumberSpecified = false;
        }

        /// <summary>
        /// Optional string with an empty-string fallback. Assigning null removes it from the
        /// output.
        /// </summary>
        private string _mobilenumber;
        [ProtoMember(40, IsRequired = false, Name = @"mobilenumber", DataFormat = DataFormat.Default)]
        public string mobilenumber
        {
            get { return _mobilenumber ?? ""; }
            set { _mobilenumber = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool mobilenumberSpecified
        {
            get { return _mobilenumber != null; }
            set
            {
                if (value == (_mobilenumber == null))
                    _mobilenumber = value ? this.mobilenumber : (string) null;
            }
        }

        private bool ShouldSerializemobilenumber()
        {
            return mobilenumberSpecified;
        }

        private void Resetmobilenumber()
        {
            mobilenumberSpecified = false;
        }

        /// <summary>
        /// Optional int, separate from the required userExperience at tag 6.
        /// </summary>
        private int? _titleExp;
        [ProtoMember(41, IsRequired = false, Name = @"titleExp", DataFormat = DataFormat.TwosComplement)]
        public int titleExp
        {
            get { return _titleExp ?? default(int); }
            set { _titleExp = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool titleExpSpecified
        {
            get { return _titleExp != null; }
            set
            {
                if (value == (_titleExp == null))
                    _titleExp = value ? this.titleExp : (int?) null;
            }
        }

        private bool ShouldSerializetitleExp()
        {
            return titleExpSpecified;
        }

        private void ResettitleExp()
        {
            titleExpSpecified = false;
        }

        /// <summary>
        /// Held as an int rather than a bool, so any non-zero value passes through as-is. An absent
        /// value reads as 0.
        /// </summary>
        private int? _useLoginProtection;
        [ProtoMember(42, IsRequired = false, Name = @"useLoginProtection", DataFormat = DataFormat.TwosComplement)]
        public int useLoginProtection
        {
            get { return _useLoginProtection ?? default(int); }
            set { _useLoginProtection = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool useLoginProtectionSpecified
        {
            get { return _useLoginProtection != null; }
            set
            {
                if (value == (_useLoginProtection == null))
                    _useLoginProtection = value ? this.useLoginProtection : (int?) null;
            }
        }

        private bool ShouldSerializeuseLoginProtection()
        {
            return useLoginProtectionSpecified;
        }

        private void ResetuseLoginProtection()
        {
            useLoginProtectionSpecified = false;
        }

        /// <summary>
        /// Separate from the required userNick. This member is optional and falls back to an empty
        /// string, while userNick has no fallback and can return null.
        /// </summary>
        private string _userNewNick;
        [ProtoMember(43, IsRequired = false, Name = @"userNewNick", DataFormat = DataFormat.Default)]
        public string userNewNick
        {
            get { return _userNewNick ?? ""; }
            set { _userNewNick = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool userNewNickSpecified
        {
            get { return _userNewNick != null; }
            set
            {
                if (value == (_userNewNick == null))
                    _userNewNick = value ? this.userNewNick : (string) null;
            }
        }

        private bool ShouldSerializeuserNewNick()
        {
            return userNewNickSpecified;
        }

        private void ResetuserNewNick()
        {
            userNewNickSpecified = false;
        }

        /// <summary>
        /// Same ulong type and encoding as the required userID at tag 1, but absent unless set.
        /// Nothing here links the two values.
        /// </summary>
        private ulong? _fakeUserID;
        [ProtoMember(44, IsRequired = false, Name = @"fakeUserID", DataFormat = DataFormat.TwosComplement)]
        public ulong fakeUserID
        {
            get { return _fakeUserID ?? default(ulong); }
            set { _fakeUserID = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool fakeUserIDSpecified
        {
            get { return _fakeUserID != null; }
            set
            {
                if (value == (_fakeUserID == null))
                    _fakeUserID = value ? this.fakeUserID : (ulong?) null;
            }
        }

        private bool ShouldSerializefakeUserID()
        {
            return fakeUserIDSpecified;
        }

        private void ResetfakeUserID()
        {
            fakeUserIDSpecified = false;
        }

        /// <summary>
        /// A getter-only repeated message list like funcCards. It starts empty and its reference
        /// never changes.
        /// </summary>
        private readonly List<UserExpInfo> _expInfo = new List<UserExpInfo>();
        [ProtoMember(45, Name = @"expInfo", DataFormat = DataFormat.Default)]
        public List<UserExpInfo> expInfo
        {
            get { return _expInfo; }
        }

        /// <summary>
        /// Another getter-only list of nested messages, independent of expInfo.
        /// </summary>
        private readonly List<UserRushLevelInfo> _rushLevelInfo = new List<UserRushLevelInfo>();
        [ProtoMember(46, Name = @"rushLevelInfo", DataFormat = DataFormat.Default)]
        public List<UserRushLevelInfo> rushLevelInfo
        {
            get { return _rushLevelInfo; }
        }

        /// <summary>
        /// Optional string. Province and city at tags 47 and 48 are independent, so either may be
        /// present without the other.
        /// </summary>
        private string _province;
        [ProtoMember(47, IsRequired = false, Name = @"province", DataFormat = DataFormat.Default)]
        public string province
        {
            get { return _province ?? ""; }
            set { _province = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool provinceSpecified
        {
            get { return _province != null; }
            set
            {
                if (value == (_province == null))
                    _province = value ? this.province : (string) null;
            }
        }

        private bool ShouldSerializeprovince()
        {
            return provinceSpecified;
        }

        private void Resetprovince()
        {
            provinceSpecified = false;
        }

        /// <summary>
        /// Last member of the contract; it follows the same optional-string pattern as province.
        /// </summary>
        private string _city;
        [ProtoMember(48, IsRequired = false, Name = @"city", DataFormat = DataFormat.Default)]
        public string city
        {
            get { return _city ?? ""; }
            set { _city = value; }
        }

        [XmlIgnoreAttribute]
        [Browsable(false)]
        public bool citySpecified
        {
            get { return _city != null; }
            set
            {
                if (value == (_city == null))
                    _city = value ? this.city : (string) null;
            }
        }

        /// <summary>
        /// Returns true only while _city is non-null, so an empty city that was assigned is written
        /// and an unassigned one is not.
        /// </summary>
        private bool ShouldSerializecity()
        {
            return citySpecified;
        }

        /// <summary>
        /// Like every Reset method here, it clears presence through the Specified setter rather
        /// than nulling the field directly, which keeps the change-only-when-needed check in one
        /// place.
        /// </summary>
        private void Resetcity()
        {
            citySpecified = false;
        }
    }

    /// <summary>
    /// BasicUserInfo.texasPokerUserInfo; the client reads none of its fields.
    /// </summary>
    [Serializable, ProtoContract]
    public class TexasPokerUserInfo
    {
    }
}
