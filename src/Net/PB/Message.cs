/*
 * Defines the Protocol Buffers message contracts that protobuf-net reads and writes for login-time
 * data. ItemPair is a pair of required numbers, LoginCommonInfo holds optional login fields, and
 * RealNameVerifyInfo hangs under LoginCommonInfo's tag 11 with its own nested sub-messages. Each
 * optional scalar in LoginCommonInfo keeps a nullable backing field, so a value that was never
 * sent is distinct from a zero or empty one. The property, its Specified flag, its ShouldSerialize
 * method and its Reset method all read or write that one field. The serializer finds these
 * companions by their names, so renaming a property alone changes what goes on the wire.
 */
using ProtoBuf;

namespace Galvaro.Net.PB
{
    /// <summary>
    /// Both members are marked required, so they are written on every serialization, even when
    /// zero. TwosComplement means plain varints, so a negative value takes ten bytes on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract]
    public class ItemPair
    {
        private int _itemType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"itemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }

        /// <summary>
        /// The count is 64-bit under tag 2 while the type is 32-bit under tag 1; changing either
        /// type or tag breaks agreement with the peer's schema.
        /// </summary>
        private long _itemCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"itemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long itemCount
        {
            get { return _itemCount; }
            set { _itemCount = value; }
        }
    }

    /// <summary>
    /// Optional scalars here follow one pattern: the getter falls back to a default when the
    /// backing field is null, and the matching Specified property tells whether a value is really
    /// present.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract]
    public class LoginCommonInfo
    {
        private UserLocationInfo _locationInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"locationInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UserLocationInfo locationInfo
        {
            get { return _locationInfo; }
            set { _locationInfo = value; }
        }

        /// <summary>
        /// The getter turns a null backing field into "", so callers never get null here; use
        /// loginTokenSpecified to tell an absent token from an empty one.
        /// </summary>
        private string _loginToken;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"loginToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string loginToken
        {
            get { return _loginToken ?? ""; }
            set { _loginToken = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool loginTokenSpecified
        {
            get { return _loginToken != null; }
            // The setter acts only when the requested state differs from the current one. Setting
            // true on a null field stores the getter's fallback, which is "". Setting false on a
            // set field stores null. Otherwise it does nothing, so setting true never overwrites
            // an existing token.
            set { if (value == (_loginToken == null)) _loginToken = value ? this.loginToken : null; }
        }
        /// <summary>
        /// Returns false while the backing field is null, so protobuf-net leaves unset fields out
        /// of the output; the Reset method beside it clears the field back to null through the same
        /// flag.
        /// </summary>
        private bool ShouldSerializeloginToken() { return loginTokenSpecified; }
        private void ResetloginToken() { loginTokenSpecified = false; }

        private int? _systemMailCount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"systemMailCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int systemMailCount
        {
            // On a new instance this reads 0 with systemMailCountSpecified false. After
            // systemMailCount = 0 it still reads 0, but the flag is true and tag 3 is written with
            // the value 0.
            get { return _systemMailCount ?? default(int); }
            set { _systemMailCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool systemMailCountSpecified
        {
            get { return _systemMailCount != null; }
            // Example: with the field null, setting the flag to true stores 0; with the field at
            // 5, true leaves 5 alone and false drops it back to null.
            set { if (value == (_systemMailCount == null)) _systemMailCount = value ? this.systemMailCount : (int?)null; }
        }
        private bool ShouldSerializesystemMailCount() { return systemMailCountSpecified; }
        private void ResetsystemMailCount() { systemMailCountSpecified = false; }

        private int? _systemNoticeCount;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"systemNoticeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int systemNoticeCount
        {
            get { return _systemNoticeCount ?? default(int); }
            set { _systemNoticeCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool systemNoticeCountSpecified
        {
            get { return _systemNoticeCount != null; }
            set { if (value == (_systemNoticeCount == null)) _systemNoticeCount = value ? this.systemNoticeCount : (int?)null; }
        }
        private bool ShouldSerializesystemNoticeCount() { return systemNoticeCountSpecified; }
        private void ResetsystemNoticeCount() { systemNoticeCountSpecified = false; }

        /// <summary>
        /// Using bool? keeps an explicit false from the peer apart from a missing field, although
        /// the getter returns false in both cases.
        /// </summary>
        private bool? _isYellowListUser;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"isYellowListUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isYellowListUser
        {
            get { return _isYellowListUser ?? default(bool); }
            set { _isYellowListUser = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isYellowListUserSpecified
        {
            get { return _isYellowListUser != null; }
            set { if (value == (_isYellowListUser == null)) _isYellowListUser = value ? this.isYellowListUser : (bool?)null; }
        }
        private bool ShouldSerializeisYellowListUser() { return isYellowListUserSpecified; }
        private void ResetisYellowListUser() { isYellowListUserSpecified = false; }

        /// <summary>
        /// Same pattern as isYellowListUser under tag 6: check isIosPayWhiteListUserSpecified
        /// before treating false as a real answer.
        /// </summary>
        private bool? _isIosPayWhiteListUser;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"isIosPayWhiteListUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isIosPayWhiteListUser
        {
            get { return _isIosPayWhiteListUser ?? default(bool); }
            set { _isIosPayWhiteListUser = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isIosPayWhiteListUserSpecified
        {
            get { return _isIosPayWhiteListUser != null; }
            set { if (value == (_isIosPayWhiteListUser == null)) _isIosPayWhiteListUser = value ? this.isIosPayWhiteListUser : (bool?)null; }
        }
        private bool ShouldSerializeisIosPayWhiteListUser() { return isIosPayWhiteListUserSpecified; }
        private void ResetisIosPayWhiteListUser() { isIosPayWhiteListUserSpecified = false; }

        /// <summary>
        /// A 64-bit optional under tag 7; a missing score reads as 0, so use
        /// fishTotalWinScoreSpecified to tell whether 0 was actually sent.
        /// </summary>
        private long? _fishTotalWinScore;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"fishTotalWinScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long fishTotalWinScore
        {
            get { return _fishTotalWinScore ?? default(long); }
            set { _fishTotalWinScore = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fishTotalWinScoreSpecified
        {
            get { return _fishTotalWinScore != null; }
            set { if (value == (_fishTotalWinScore == null)) _fishTotalWinScore = value ? this.fishTotalWinScore : (long?)null; }
        }
        private bool ShouldSerializefishTotalWinScore() { return fishTotalWinScoreSpecified; }
        private void ResetfishTotalWinScore() { fishTotalWinScoreSpecified = false; }

        /// <summary>
        /// Like loginToken, a null backing field reads as "", and turning
        /// inviteUserNickNameSpecified on stores "".
        /// </summary>
        private string _inviteUserNickName;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"inviteUserNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string inviteUserNickName
        {
            get { return _inviteUserNickName ?? ""; }
            set { _inviteUserNickName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool inviteUserNickNameSpecified
        {
            get { return _inviteUserNickName != null; }
            set { if (value == (_inviteUserNickName == null)) _inviteUserNickName = value ? this.inviteUserNickName : null; }
        }
        private bool ShouldSerializeinviteUserNickName() { return inviteUserNickNameSpecified; }
        private void ResetinviteUserNickName() { inviteUserNickNameSpecified = false; }

        private bool? _isBackUser;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"isBackUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isBackUser
        {
            get { return _isBackUser ?? default(bool); }
            set { _isBackUser = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isBackUserSpecified
        {
            get { return _isBackUser != null; }
            set { if (value == (_isBackUser == null)) _isBackUser = value ? this.isBackUser : (bool?)null; }
        }
        private bool ShouldSerializeisBackUser() { return isBackUserSpecified; }
        private void ResetisBackUser() { isBackUserSpecified = false; }

        /// <summary>
        /// The list is readonly and has no setter, so it is never null and is never replaced.
        /// protobuf-net fills this existing instance when reading, and callers must use Clear
        /// rather than assignment to empty it. An empty list writes nothing for tag 10.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TipOffInfo> _tipOffInfo = new global::System.Collections.Generic.List<TipOffInfo>();
        [global::ProtoBuf.ProtoMember(10, Name = @"tipOffInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TipOffInfo> tipOffInfo
        {
            get { return _tipOffInfo; }
        }

        /// <summary>
        /// A null reference is not written, and a message that lacks tag 11 leaves this null, so
        /// readers must null-check it before touching its members.
        /// </summary>
        private RealNameVerifyInfo _realNameVerifyInfo;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"realNameVerifyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RealNameVerifyInfo realNameVerifyInfo
        {
            get { return _realNameVerifyInfo; }
            set { _realNameVerifyInfo = value; }
        }
    }

    /// <summary>
    /// Real-name state sent with the login (LoginCommonInfo.realNameVerifyInfo). Absent messages
    /// stay null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract]
    public class RealNameVerifyInfo
    {
        /// <summary>
        /// Unlike LoginCommonInfo, age and isVerified have no nullable backing field or Specified
        /// flag. An age of 0 and an unsent age read the same, and the same holds for false and an
        /// unsent isVerified.
        /// </summary>
        private int _age;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int age
        {
            get { return _age; }
            set { _age = value; }
        }

        private bool _isVerified;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"isVerified", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isVerified
        {
            get { return _isVerified; }
            set { _isVerified = value; }
        }

        /// <summary>
        /// popupInfo, timeInfo and payInfo are separate optional sub-messages under tags 3 to 5;
        /// each can be null on its own whether or not the others arrived.
        /// </summary>
        private RealNamePopupInfo _popupInfo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"popupInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RealNamePopupInfo popupInfo
        {
            get { return _popupInfo; }
            set { _popupInfo = value; }
        }

        private RealNameTimeInfo _timeInfo;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"timeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RealNameTimeInfo timeInfo
        {
            get { return _timeInfo; }
            set { _timeInfo = value; }
        }

        private RealNamePayInfo _payInfo;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"payInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RealNamePayInfo payInfo
        {
            get { return _payInfo; }
            set { _payInfo = value; }
        }
    }

    /// <summary>
    /// Entry of LoginCommonInfo.tipOffInfo; the client reads none of its fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract]
    public class TipOffInfo
    {
    }
}
