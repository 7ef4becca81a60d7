/*
 * Defines a protobuf-net message for one user's item and currency counts, keyed by a required
 * unsigned ID at tag 1 and followed by seventeen optional fields at tags 2 to 18. Each optional
 * field lives in a nullable backing field, so "absent" stays distinct from zero or empty. The
 * public property reads null as the type's default, and any write marks the field present. A
 * matching Specified property, ShouldSerialize method and Reset method all read or clear that same
 * backing field, so protobuf-net writes a field only while its value is non-null.
 */
namespace Galvaro.Net.PB
{
    /// <summary>
    /// Serializable lets runtime serializers copy the private backing fields directly, including
    /// whether each nullable field is null. ProtoContract makes protobuf-net map only the members
    /// that carry ProtoMember tags.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract()]
    public class BaggageInfo
    {
        /// <summary>
        /// This is a plain ulong rather than a nullable one, because the required tag 1 has no
        /// absent state. A new instance holds 0, and that 0 is still written.
        /// </summary>
        private ulong _userID;
        /// <summary>
        /// Each nullable field from here on records presence: null means the tag was never received
        /// or was reset. Every public accessor for a tag touches only its own backing field.
        /// </summary>
        private long? _couponCount;
        private int? _speakerCount;
        private int? _signCardCount;
        private long? _cofferChips;
        /// <summary>
        /// In the two string fields, null plays the same role as it does in the nullable numbers.
        /// An empty string counts as present.
        /// </summary>
        private string _cofferpassword;
        private long? _noteCardDeviceEffectiveTime;
        private int? _noteCardDeviceLeftEffectiveDays;
        private int? _canSaiQuanCount;
        private int? _silverTreasureBoxCount;
        private int? _goldenTreasureBoxCount;
        private string _coffernewpassword;
        private long? _fishSecondMoney;
        private int? _fishSkill1;
        private int? _fishSkill2;
        private int? _wechatRedPacket;
        private int? _friendRoomCard;
        private int? _winRateResetCard;
        /// <summary>
        /// Because tag 1 is required, protobuf-net writes it on every serialization, even when it
        /// is 0. TwosComplement stores the ulong as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        /// <summary>
        /// Fields are identified on the wire by tag number, not by name. Renumbering 2 or any later
        /// tag breaks exchange with peers that use the old numbering. TwosComplement is a varint
        /// without zigzag, so a negative value such as -1 takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"couponCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long couponCount
        {
            // Null reads as 0, so a caller who sees 0 cannot tell an absent count from an explicit
            // zero without checking couponCountSpecified.
            get { return _couponCount ?? default(long); }
            // Any write, even 0, makes the field present and therefore serialized.
            set { _couponCount = value; }
        }
        /// <summary>
        /// XmlIgnore stops XmlSerializer from emitting the flag as an element of its own, and
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool couponCountSpecified
        {
            // The field is present exactly when the backing field is non-null, and this is the
            // only test the ShouldSerialize method below relies on.
            get { return _couponCount != null; }
            set
            {
                // The setter acts only when the requested state differs from the current one.
                // Trace: with _couponCount null, setting true stores 0 through the getter. With it
                // at 5, setting true leaves 5 untouched. Setting false on 5 nulls it, after which
                // couponCount reads 0 again.
                if (value == (_couponCount == null))
                    _couponCount = value ? this.couponCount : (long?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerializecouponCount by its naming convention and skips tag 2
        /// when it returns false, so an absent count is left out rather than sent as 0.
        /// </summary>
        private bool ShouldSerializecouponCount() { return couponCountSpecified; }
        /// <summary>
        /// protobuf-net finds Reset by the same naming convention, and it returns the member to
        /// absent, not merely to 0.
        /// </summary>
        private void ResetcouponCount() { couponCountSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"speakerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int speakerCount
        {
            // The presence scheme matches couponCount, but storage is int?. Before varint
            // encoding, a negative int is sign-extended to 64 bits, so it also costs ten bytes.
            get { return _speakerCount ?? default(int); }
            set { _speakerCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool speakerCountSpecified
        {
            get { return _speakerCount != null; }
            set
            {
                // Setting true on an absent count stores 0, which is then sent explicitly. Setting
                // false drops any stored count.
                if (value == (_speakerCount == null))
                    _speakerCount = value ? this.speakerCount : (int?)null;
            }
        }
        private bool ShouldSerializespeakerCount() { return speakerCountSpecified; }
        private void ResetspeakerCount() { speakerCountSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"signCardCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int signCardCount
        {
            get { return _signCardCount ?? default(int); }
            set { _signCardCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool signCardCountSpecified
        {
            get { return _signCardCount != null; }
            set
            {
                // The setter follows the same toggle rule. Repeating the current state, for
                // example true while a value is held, changes nothing.
                if (value == (_signCardCount == null))
                    _signCardCount = value ? this.signCardCount : (int?)null;
            }
        }
        private bool ShouldSerializesignCardCount() { return signCardCountSpecified; }
        private void ResetsignCardCount() { signCardCountSpecified = false; }

        /// <summary>
        /// Tag 5 holds a long, so its range is the full 64-bit signed range. Nothing in this class
        /// checks or clamps it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"cofferChips", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long cofferChips
        {
            get { return _cofferChips ?? default(long); }
            set { _cofferChips = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cofferChipsSpecified
        {
            get { return _cofferChips != null; }
            set
            {
                if (value == (_cofferChips == null))
                    _cofferChips = value ? this.cofferChips : (long?)null;
            }
        }
        private bool ShouldSerializecofferChips() { return cofferChipsSpecified; }
        private void ResetcofferChips() { cofferChipsSpecified = false; }

        /// <summary>
        /// DataFormat.Default on a string means a length-prefixed UTF-8 field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"cofferpassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string cofferpassword
        {
            // Null reads as an empty string, so this getter never returns null. Assigning null
            // through the setter, however, makes the field absent again.
            get { return _cofferpassword ?? ""; }
            set { _cofferpassword = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cofferpasswordSpecified
        {
            get { return _cofferpassword != null; }
            set
            {
                // Turning the flag on while the text is null stores "", which is then serialized
                // as a zero-length string. Turning it off discards whatever text was held.
                if (value == (_cofferpassword == null))
                    _cofferpassword = value ? this.cofferpassword : (string)null;
            }
        }
        /// <summary>
        /// Only a null backing string suppresses tag 6. An empty string is still written.
        /// </summary>
        private bool ShouldSerializecofferpassword() { return cofferpasswordSpecified; }
        private void Resetcofferpassword() { cofferpasswordSpecified = false; }

        /// <summary>
        /// The value is stored and sent as a raw long. No conversion to a date or time happens in
        /// this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"noteCardDeviceEffectiveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long noteCardDeviceEffectiveTime
        {
            get { return _noteCardDeviceEffectiveTime ?? default(long); }
            set { _noteCardDeviceEffectiveTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool noteCardDeviceEffectiveTimeSpecified
        {
            get { return _noteCardDeviceEffectiveTime != null; }
            set
            {
                if (value == (_noteCardDeviceEffectiveTime == null))
                    _noteCardDeviceEffectiveTime = value ? this.noteCardDeviceEffectiveTime : (long?)null;
            }
        }
        private bool ShouldSerializenoteCardDeviceEffectiveTime() { return noteCardDeviceEffectiveTimeSpecified; }
        private void ResetnoteCardDeviceEffectiveTime() { noteCardDeviceEffectiveTimeSpecified = false; }

        /// <summary>
        /// Tag 8 is independent of tag 7. Setting one neither updates nor validates the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"noteCardDeviceLeftEffectiveDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int noteCardDeviceLeftEffectiveDays
        {
            get { return _noteCardDeviceLeftEffectiveDays ?? default(int); }
            set { _noteCardDeviceLeftEffectiveDays = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool noteCardDeviceLeftEffectiveDaysSpecified
        {
            get { return _noteCardDeviceLeftEffectiveDays != null; }
            set
            {
                // The setter follows the same rule as every other flag here: it materializes 0
                // when switched on and nulls the field when switched off.
                if (value == (_noteCardDeviceLeftEffectiveDays == null))
                    _noteCardDeviceLeftEffectiveDays = value ? this.noteCardDeviceLeftEffectiveDays : (int?)null;
            }
        }
        private bool ShouldSerializenoteCardDeviceLeftEffectiveDays() { return noteCardDeviceLeftEffectiveDaysSpecified; }
        private void ResetnoteCardDeviceLeftEffectiveDays() { noteCardDeviceLeftEffectiveDaysSpecified = false; }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"canSaiQuanCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int canSaiQuanCount
        {
            get { return _canSaiQuanCount ?? default(int); }
            set { _canSaiQuanCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool canSaiQuanCountSpecified
        {
            get { return _canSaiQuanCount != null; }
            set
            {
                if (value == (_canSaiQuanCount == null))
                    _canSaiQuanCount = value ? this.canSaiQuanCount : (int?)null;
            }
        }
        private bool ShouldSerializecanSaiQuanCount() { return canSaiQuanCountSpecified; }
        private void ResetcanSaiQuanCount() { canSaiQuanCountSpecified = false; }

        /// <summary>
        /// The silver and golden counts are separate fields, each with its own presence. Neither
        /// range is enforced, so negative counts round-trip unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"silverTreasureBoxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int silverTreasureBoxCount
        {
            get { return _silverTreasureBoxCount ?? default(int); }
            set { _silverTreasureBoxCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool silverTreasureBoxCountSpecified
        {
            get { return _silverTreasureBoxCount != null; }
            set
            {
                if (value == (_silverTreasureBoxCount == null))
                    _silverTreasureBoxCount = value ? this.silverTreasureBoxCount : (int?)null;
            }
        }
        private bool ShouldSerializesilverTreasureBoxCount() { return silverTreasureBoxCountSpecified; }
        private void ResetsilverTreasureBoxCount() { silverTreasureBoxCountSpecified = false; }

        /// <summary>
        /// Tag 11 is encoded exactly like tag 10. Swapping the two tag numbers would silently swap
        /// the counts between peers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"goldenTreasureBoxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int goldenTreasureBoxCount
        {
            get { return _goldenTreasureBoxCount ?? default(int); }
            set { _goldenTreasureBoxCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool goldenTreasureBoxCountSpecified
        {
            get { return _goldenTreasureBoxCount != null; }
            set
            {
                if (value == (_goldenTreasureBoxCount == null))
                    _goldenTreasureBoxCount = value ? this.goldenTreasureBoxCount : (int?)null;
            }
        }
        private bool ShouldSerializegoldenTreasureBoxCount() { return goldenTreasureBoxCountSpecified; }
        private void ResetgoldenTreasureBoxCount() { goldenTreasureBoxCountSpecified = false; }

        /// <summary>
        /// This field's presence flag is separate from cofferpassword's, so a message can carry
        /// either, both or neither.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"coffernewpassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string coffernewpassword
        {
            // Like tag 6, a null value reads as "" here. Use coffernewpasswordSpecified to tell an
            // absent value from a sent empty string.
            get { return _coffernewpassword ?? ""; }
            set { _coffernewpassword = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool coffernewpasswordSpecified
        {
            get { return _coffernewpassword != null; }
            set
            {
                if (value == (_coffernewpassword == null))
                    _coffernewpassword = value ? this.coffernewpassword : (string)null;
            }
        }
        private bool ShouldSerializecoffernewpassword() { return coffernewpasswordSpecified; }
        private void Resetcoffernewpassword() { coffernewpasswordSpecified = false; }

        /// <summary>
        /// Tag 13 is the third long-typed optional field, along with tags 2, 5 and 7. A long-typed
        /// field is written as a varint up to ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"fishSecondMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long fishSecondMoney
        {
            get { return _fishSecondMoney ?? default(long); }
            set { _fishSecondMoney = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fishSecondMoneySpecified
        {
            get { return _fishSecondMoney != null; }
            set
            {
                if (value == (_fishSecondMoney == null))
                    _fishSecondMoney = value ? this.fishSecondMoney : (long?)null;
            }
        }
        private bool ShouldSerializefishSecondMoney() { return fishSecondMoneySpecified; }
        private void ResetfishSecondMoney() { fishSecondMoneySpecified = false; }

        /// <summary>
        /// Tags 14 and 15 are two unrelated int fields. Each tracks presence on its own, so one can
        /// be sent without the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"fishSkill1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fishSkill1
        {
            get { return _fishSkill1 ?? default(int); }
            set { _fishSkill1 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fishSkill1Specified
        {
            get { return _fishSkill1 != null; }
            set
            {
                if (value == (_fishSkill1 == null))
                    _fishSkill1 = value ? this.fishSkill1 : (int?)null;
            }
        }
        private bool ShouldSerializefishSkill1() { return fishSkill1Specified; }
        private void ResetfishSkill1() { fishSkill1Specified = false; }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"fishSkill2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fishSkill2
        {
            get { return _fishSkill2 ?? default(int); }
            set { _fishSkill2 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fishSkill2Specified
        {
            get { return _fishSkill2 != null; }
            set
            {
                // The toggle is the same as for fishSkill1. Clearing one skill leaves the other's
                // backing field untouched.
                if (value == (_fishSkill2 == null))
                    _fishSkill2 = value ? this.fishSkill2 : (int?)null;
            }
        }
        private bool ShouldSerializefishSkill2() { return fishSkill2Specified; }
        private void ResetfishSkill2() { fishSkill2Specified = false; }

        /// <summary>
        /// The value is a plain int count. Its presence and default-0 reading follow the same
        /// pattern as the other int fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"wechatRedPacket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int wechatRedPacket
        {
            get { return _wechatRedPacket ?? default(int); }
            set { _wechatRedPacket = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool wechatRedPacketSpecified
        {
            get { return _wechatRedPacket != null; }
            set
            {
                if (value == (_wechatRedPacket == null))
                    _wechatRedPacket = value ? this.wechatRedPacket : (int?)null;
            }
        }
        private bool ShouldSerializewechatRedPacket() { return wechatRedPacketSpecified; }
        private void ResetwechatRedPacket() { wechatRedPacketSpecified = false; }

        /// <summary>
        /// Tag 17 is independent of tag 18. Reading 0 from either does not show whether that tag
        /// arrived.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"friendRoomCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int friendRoomCard
        {
            get { return _friendRoomCard ?? default(int); }
            set { _friendRoomCard = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool friendRoomCardSpecified
        {
            get { return _friendRoomCard != null; }
            set
            {
                if (value == (_friendRoomCard == null))
                    _friendRoomCard = value ? this.friendRoomCard : (int?)null;
            }
        }
        private bool ShouldSerializefriendRoomCard() { return friendRoomCardSpecified; }
        private void ResetfriendRoomCard() { friendRoomCardSpecified = false; }

        /// <summary>
        /// Tag 18 is the highest number in use. A new field needs an unused number plus the same
        /// five members (backing field, property, Specified flag, ShouldSerialize and Reset) to
        /// keep presence tracking consistent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"winRateResetCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int winRateResetCard
        {
            get { return _winRateResetCard ?? default(int); }
            set { _winRateResetCard = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool winRateResetCardSpecified
        {
            get { return _winRateResetCard != null; }
            set
            {
                // As with every flag in this class, writing true on an absent value stores 0
                // rather than leaving the field null.
                if (value == (_winRateResetCard == null))
                    _winRateResetCard = value ? this.winRateResetCard : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net consults this method before writing tag 18, so a reset or never-set card
        /// count is left out of the message.
        /// </summary>
        private bool ShouldSerializewinRateResetCard() { return winRateResetCardSpecified; }
        /// <summary>
        /// Reset is the last of the per-field hooks. Calling it leaves winRateResetCard reading 0,
        /// with winRateResetCardSpecified false.
        /// </summary>
        private void ResetwinRateResetCard() { winRateResetCardSpecified = false; }
    }
}
