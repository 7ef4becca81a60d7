/*
 * Defines the protobuf-net contract for a login request message and its third-party account
 * sub-message; callers build one, fill it field by field, and protobuf-net serializes it. Fields
 * tagged 1 to 13 are marked required and have plain properties. Tags 14 onward are optional:
 * scalar and string members keep a null backing field for "not set", and expose a Specified flag
 * plus ShouldSerialize/Reset hooks that serializers find by name. Nested messages are simply null
 * when absent. The message reports a fixed Id through a base-class override, and Clear resets only
 * a handful of the required fields.
 */
using System;
using ProtoBuf;
namespace Galvaro.Net.PB
{
    /// <summary>
    /// The numbers in each ProtoMember attribute are the wire tags, so a reader of the bytes
    /// matches fields by number, not by property name. Renaming a property keeps the wire format,
    /// while renumbering or reusing a tag breaks compatibility with data already encoded. Tags here
    /// run from 1 to 40 with no gaps.
    /// </summary>
    [System.Serializable, ProtoContract]
    public class FishingLoginRequest : FishingMsgDataBase
    {

        /// <summary>
        /// Tags 1 to 13 carry IsRequired = true, which makes protobuf-net write the member even
        /// when it holds its default. A zero enum value therefore still appears on the wire. Enums
        /// use TwosComplement, meaning their underlying integer is written as a plain varint.
        /// </summary>
        private EnumLoginType _loginType;
        [ProtoMember(1, IsRequired = true, Name = @"loginType", DataFormat = DataFormat.TwosComplement)]
        public EnumLoginType loginType
        {
            get { return _loginType; }
            set { _loginType = value; }
        }
        private EnumGameType _gameType;
        [ProtoMember(2, IsRequired = true, Name = @"gameType", DataFormat = DataFormat.TwosComplement)]
        public EnumGameType gameType
        {
            get { return _gameType; }
            set { _gameType = value; }
        }
        /// <summary>
        /// Required strings have no Specified flag or null fallback, so the getter returns whatever
        /// was assigned, including null. Code reading account, password, nickname, deviceID,
        /// macAddress, secureKey or channel must not assume a non-null value.
        /// </summary>
        private string _account;
        [ProtoMember(3, IsRequired = true, Name = @"account", DataFormat = DataFormat.Default)]
        public string account
        {
            get { return _account; }
            set { _account = value; }
        }
        private string _password;
        [ProtoMember(4, IsRequired = true, Name = @"password", DataFormat = DataFormat.Default)]
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }
        private string _nickname;
        [ProtoMember(5, IsRequired = true, Name = @"nickname", DataFormat = DataFormat.Default)]
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }
        private EnumGender _gender;
        [ProtoMember(6, IsRequired = true, Name = @"gender", DataFormat = DataFormat.TwosComplement)]
        public EnumGender gender
        {
            get { return _gender; }
            set { _gender = value; }
        }
        private EnumDeviceType _deviceType;
        [ProtoMember(7, IsRequired = true, Name = @"deviceType", DataFormat = DataFormat.TwosComplement)]
        public EnumDeviceType deviceType
        {
            get { return _deviceType; }
            set { _deviceType = value; }
        }
        private string _deviceID;
        [ProtoMember(8, IsRequired = true, Name = @"deviceID", DataFormat = DataFormat.Default)]
        public string deviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }
        /// <summary>
        /// From here on, optional strings follow one pattern: the backing field stays null until
        /// assigned, the getter substitutes an empty string, and presence is read from the
        /// Specified property rather than from the value. On a fresh instance deviceToken returns
        /// "" while deviceTokenSpecified is false. Assigning "" gives the same getter result but
        /// turns the flag true, so the field is then serialized.
        /// </summary>
        private string _deviceToken;
        [ProtoMember(9, IsRequired = false, Name = @"deviceToken", DataFormat = DataFormat.Default)]
        public string deviceToken
        {
            get { return _deviceToken ?? ""; }
            set { _deviceToken = value; }
        }
        /// <summary>
        /// The setter acts only when the requested state differs from the current one. Setting true
        /// while the field is null stores the getter's fallback "", so the field becomes present
        /// but empty. Setting false while a token is held discards it back to null. Setting true on
        /// a held token, or false on a null one, changes nothing. XmlIgnore keeps the flag out of
        /// XML output, and Browsable(false) hides it from property grids.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool deviceTokenSpecified { get { return _deviceToken != null; } set { if (value == (_deviceToken == null)) _deviceToken = value ? this.deviceToken : (string)null; } }
        /// <summary>
        /// ShouldSerialize and Reset are naming conventions looked up by reflection,
        /// ShouldSerialize by protobuf-net and System.ComponentModel. Both only route to the
        /// Specified flag, which stays the single source of presence; renaming them breaks the
        /// lookup.
        /// </summary>
        private bool ShouldSerializedeviceToken() { return deviceTokenSpecified; }
        private void ResetdeviceToken() { deviceTokenSpecified = false; }

        private string _macAddress;
        [ProtoMember(10, IsRequired = true, Name = @"macAddress", DataFormat = DataFormat.Default)]
        public string macAddress
        {
            get { return _macAddress; }
            set { _macAddress = value; }
        }
        private string _secureKey;
        [ProtoMember(11, IsRequired = true, Name = @"secureKey", DataFormat = DataFormat.Default)]
        public string secureKey
        {
            get { return _secureKey; }
            set { _secureKey = value; }
        }
        private string _channel;
        [ProtoMember(12, IsRequired = true, Name = @"channel", DataFormat = DataFormat.Default)]
        public string channel
        {
            get { return _channel; }
            set { _channel = value; }
        }
        /// <summary>
        /// version is a required uint written as an unsigned varint; a request that never sets it
        /// still sends 0 under tag 13 because of IsRequired.
        /// </summary>
        private uint _version;
        [ProtoMember(13, IsRequired = true, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        public uint version
        {
            get { return _version; }
            set { _version = value; }
        }
        private string _loginipaddress;
        [ProtoMember(14, IsRequired = false, Name = @"loginipaddress", DataFormat = DataFormat.Default)]
        public string loginipaddress
        {
            get { return _loginipaddress ?? ""; }
            set { _loginipaddress = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool loginipaddressSpecified { get { return _loginipaddress != null; } set { if (value == (_loginipaddress == null)) _loginipaddress = value ? this.loginipaddress : (string)null; } }
        private bool ShouldSerializeloginipaddress() { return loginipaddressSpecified; }
        private void Resetloginipaddress() { loginipaddressSpecified = false; }

        /// <summary>
        /// Optional numbers use a nullable backing field so that "unset" differs from 0: the getter
        /// maps null to 0, and the Specified flag reports whether a value was assigned. Trace: a
        /// new instance gives loginipport 0 with loginipportSpecified false, so nothing is written.
        /// Assigning 0 leaves the getter at 0 but sets the flag, so tag 15 is written with value 0.
        /// </summary>
        private uint? _loginipport;
        [ProtoMember(15, IsRequired = false, Name = @"loginipport", DataFormat = DataFormat.TwosComplement)]
        public uint loginipport
        {
            get { return _loginipport ?? default(uint); }
            set { _loginipport = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool loginipportSpecified { get { return _loginipport != null; } set { if (value == (_loginipport == null)) _loginipport = value ? this.loginipport : (uint?)null; } }
        private bool ShouldSerializeloginipport() { return loginipportSpecified; }
        private void Resetloginipport() { loginipportSpecified = false; }

        /// <summary>
        /// gameserveripaddress is held as a uint, so callers assign it a number even though the
        /// neighbouring loginipaddress is a string. Its presence logic is the same as for
        /// loginipport.
        /// </summary>
        private uint? _gameserveripaddress;
        [ProtoMember(16, IsRequired = false, Name = @"gameserveripaddress", DataFormat = DataFormat.TwosComplement)]
        public uint gameserveripaddress
        {
            get { return _gameserveripaddress ?? default(uint); }
            set { _gameserveripaddress = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool gameserveripaddressSpecified { get { return _gameserveripaddress != null; } set { if (value == (_gameserveripaddress == null)) _gameserveripaddress = value ? this.gameserveripaddress : (uint?)null; } }
        private bool ShouldSerializegameserveripaddress() { return gameserveripaddressSpecified; }
        private void Resetgameserveripaddress() { gameserveripaddressSpecified = false; }

        private uint? _gameserveripport;
        [ProtoMember(17, IsRequired = false, Name = @"gameserveripport", DataFormat = DataFormat.TwosComplement)]
        public uint gameserveripport
        {
            get { return _gameserveripport ?? default(uint); }
            set { _gameserveripport = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool gameserveripportSpecified { get { return _gameserveripport != null; } set { if (value == (_gameserveripport == null)) _gameserveripport = value ? this.gameserveripport : (uint?)null; } }
        private bool ShouldSerializegameserveripport() { return gameserveripportSpecified; }
        private void Resetgameserveripport() { gameserveripportSpecified = false; }

        private string _mobilenumber;
        [ProtoMember(18, IsRequired = false, Name = @"mobilenumber", DataFormat = DataFormat.Default)]
        public string mobilenumber
        {
            get { return _mobilenumber ?? ""; }
            set { _mobilenumber = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool mobilenumberSpecified { get { return _mobilenumber != null; } set { if (value == (_mobilenumber == null)) _mobilenumber = value ? this.mobilenumber : (string)null; } }
        private bool ShouldSerializemobilenumber() { return mobilenumberSpecified; }
        private void Resetmobilenumber() { mobilenumberSpecified = false; }

        /// <summary>
        /// channelid is a signed int encoded with TwosComplement, so a negative value is
        /// sign-extended and occupies ten bytes on the wire. Non-negative values cost the same as
        /// their uint neighbours.
        /// </summary>
        private int? _channelid;
        [ProtoMember(19, IsRequired = false, Name = @"channelid", DataFormat = DataFormat.TwosComplement)]
        public int channelid
        {
            get { return _channelid ?? default(int); }
            set { _channelid = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool channelidSpecified { get { return _channelid != null; } set { if (value == (_channelid == null)) _channelid = value ? this.channelid : (int?)null; } }
        private bool ShouldSerializechannelid() { return channelidSpecified; }
        private void Resetchannelid() { channelidSpecified = false; }

        private string _imei;
        [ProtoMember(20, IsRequired = false, Name = @"imei", DataFormat = DataFormat.Default)]
        public string imei
        {
            get { return _imei ?? ""; }
            set { _imei = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool imeiSpecified { get { return _imei != null; } set { if (value == (_imei == null)) _imei = value ? this.imei : (string)null; } }
        private bool ShouldSerializeimei() { return imeiSpecified; }
        private void Resetimei() { imeiSpecified = false; }

        /// <summary>
        /// gameCode, gameID and lobbyGameCode are three separate optional ints under tags 21, 24
        /// and 27; setting one neither sets nor clears the others.
        /// </summary>
        private int? _gameCode;
        [ProtoMember(21, IsRequired = false, Name = @"gameCode", DataFormat = DataFormat.TwosComplement)]
        public int gameCode
        {
            get { return _gameCode ?? default(int); }
            set { _gameCode = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool gameCodeSpecified { get { return _gameCode != null; } set { if (value == (_gameCode == null)) _gameCode = value ? this.gameCode : (int?)null; } }
        private bool ShouldSerializegameCode() { return gameCodeSpecified; }
        private void ResetgameCode() { gameCodeSpecified = false; }

        private string _userIDCard;
        [ProtoMember(22, IsRequired = false, Name = @"userIDCard", DataFormat = DataFormat.Default)]
        public string userIDCard
        {
            get { return _userIDCard ?? ""; }
            set { _userIDCard = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool userIDCardSpecified { get { return _userIDCard != null; } set { if (value == (_userIDCard == null)) _userIDCard = value ? this.userIDCard : (string)null; } }
        private bool ShouldSerializeuserIDCard() { return userIDCardSpecified; }
        private void ResetuserIDCard() { userIDCardSpecified = false; }

        private string _userIDCardName;
        [ProtoMember(23, IsRequired = false, Name = @"userIDCardName", DataFormat = DataFormat.Default)]
        public string userIDCardName
        {
            get { return _userIDCardName ?? ""; }
            set { _userIDCardName = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool userIDCardNameSpecified { get { return _userIDCardName != null; } set { if (value == (_userIDCardName == null)) _userIDCardName = value ? this.userIDCardName : (string)null; } }
        private bool ShouldSerializeuserIDCardName() { return userIDCardNameSpecified; }
        private void ResetuserIDCardName() { userIDCardNameSpecified = false; }

        private int? _gameID;
        [ProtoMember(24, IsRequired = false, Name = @"gameID", DataFormat = DataFormat.TwosComplement)]
        public int gameID
        {
            get { return _gameID ?? default(int); }
            set { _gameID = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool gameIDSpecified { get { return _gameID != null; } set { if (value == (_gameID == null)) _gameID = value ? this.gameID : (int?)null; } }
        private bool ShouldSerializegameID() { return gameIDSpecified; }
        private void ResetgameID() { gameIDSpecified = false; }

        private uint? _androidVersion;
        [ProtoMember(25, IsRequired = false, Name = @"androidVersion", DataFormat = DataFormat.TwosComplement)]
        public uint androidVersion
        {
            get { return _androidVersion ?? default(uint); }
            set { _androidVersion = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool androidVersionSpecified { get { return _androidVersion != null; } set { if (value == (_androidVersion == null)) _androidVersion = value ? this.androidVersion : (uint?)null; } }
        private bool ShouldSerializeandroidVersion() { return androidVersionSpecified; }
        private void ResetandroidVersion() { androidVersionSpecified = false; }

        /// <summary>
        /// language is stored as a plain int, not an enum, so any integer is accepted and sent as
        /// given once set.
        /// </summary>
        private int? _language;
        [ProtoMember(26, IsRequired = false, Name = @"language", DataFormat = DataFormat.TwosComplement)]
        public int language
        {
            get { return _language ?? default(int); }
            set { _language = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool languageSpecified { get { return _language != null; } set { if (value == (_language == null)) _language = value ? this.language : (int?)null; } }
        private bool ShouldSerializelanguage() { return languageSpecified; }
        private void Resetlanguage() { languageSpecified = false; }

        private int? _lobbyGameCode;
        [ProtoMember(27, IsRequired = false, Name = @"lobbyGameCode", DataFormat = DataFormat.TwosComplement)]
        public int lobbyGameCode
        {
            get { return _lobbyGameCode ?? default(int); }
            set { _lobbyGameCode = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool lobbyGameCodeSpecified { get { return _lobbyGameCode != null; } set { if (value == (_lobbyGameCode == null)) _lobbyGameCode = value ? this.lobbyGameCode : (int?)null; } }
        private bool ShouldSerializelobbyGameCode() { return lobbyGameCodeSpecified; }
        private void ResetlobbyGameCode() { lobbyGameCodeSpecified = false; }

        private string _lobbyTag;
        [ProtoMember(28, IsRequired = false, Name = @"lobbyTag", DataFormat = DataFormat.Default)]
        public string lobbyTag
        {
            get { return _lobbyTag ?? ""; }
            set { _lobbyTag = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool lobbyTagSpecified { get { return _lobbyTag != null; } set { if (value == (_lobbyTag == null)) _lobbyTag = value ? this.lobbyTag : (string)null; } }
        private bool ShouldSerializelobbyTag() { return lobbyTagSpecified; }
        private void ResetlobbyTag() { lobbyTagSpecified = false; }

        private string _packageChannelName;
        [ProtoMember(29, IsRequired = false, Name = @"packageChannelName", DataFormat = DataFormat.Default)]
        public string packageChannelName
        {
            get { return _packageChannelName ?? ""; }
            set { _packageChannelName = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool packageChannelNameSpecified { get { return _packageChannelName != null; } set { if (value == (_packageChannelName == null)) _packageChannelName = value ? this.packageChannelName : (string)null; } }
        private bool ShouldSerializepackageChannelName() { return packageChannelNameSpecified; }
        private void ResetpackageChannelName() { packageChannelNameSpecified = false; }

        private string _packageSignature;
        [ProtoMember(30, IsRequired = false, Name = @"packageSignature", DataFormat = DataFormat.Default)]
        public string packageSignature
        {
            get { return _packageSignature ?? ""; }
            set { _packageSignature = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool packageSignatureSpecified { get { return _packageSignature != null; } set { if (value == (_packageSignature == null)) _packageSignature = value ? this.packageSignature : (string)null; } }
        private bool ShouldSerializepackageSignature() { return packageSignatureSpecified; }
        private void ResetpackageSignature() { packageSignatureSpecified = false; }

        private string _packageName;
        [ProtoMember(31, IsRequired = false, Name = @"packageName", DataFormat = DataFormat.Default)]
        public string packageName
        {
            get { return _packageName ?? ""; }
            set { _packageName = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool packageNameSpecified { get { return _packageName != null; } set { if (value == (_packageName == null)) _packageName = value ? this.packageName : (string)null; } }
        private bool ShouldSerializepackageName() { return packageNameSpecified; }
        private void ResetpackageName() { packageNameSpecified = false; }

        /// <summary>
        /// Nested messages have no Specified flag: null is the only absent state, a null member is
        /// left off the wire, and DefaultValue(null) states that same default for
        /// ComponentModel-based tools. A non-null but empty instance counts as present and is
        /// written as an empty sub-message.
        /// </summary>
        private MobileRegisterInfo _mobileRegisterInfo;
        [ProtoMember(32, IsRequired = false, Name = @"mobileRegisterInfo", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public MobileRegisterInfo mobileRegisterInfo
        {
            get { return _mobileRegisterInfo; }
            set { _mobileRegisterInfo = value; }
        }
        private WeChatAuthInfo _weChatAuthInfo;
        [ProtoMember(33, IsRequired = false, Name = @"weChatAuthInfo", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public WeChatAuthInfo weChatAuthInfo
        {
            get { return _weChatAuthInfo; }
            set { _weChatAuthInfo = value; }
        }
        private WeChatLoginInfo _weChatLoginInfo;
        [ProtoMember(34, IsRequired = false, Name = @"weChatLoginInfo", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public WeChatLoginInfo weChatLoginInfo
        {
            get { return _weChatLoginInfo; }
            set { _weChatLoginInfo = value; }
        }
        private QQAuthInfo _qqAuthInfo;
        [ProtoMember(35, IsRequired = false, Name = @"qqAuthInfo", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public QQAuthInfo qqAuthInfo
        {
            get { return _qqAuthInfo; }
            set { _qqAuthInfo = value; }
        }
        /// <summary>
        /// thirdPartyAuthInfo holds the ThirdPartyAuthInfo type defined below, so its three strings
        /// travel inside tag 36 of this message.
        /// </summary>
        private ThirdPartyAuthInfo _thirdPartyAuthInfo;
        [ProtoMember(36, IsRequired = false, Name = @"thirdPartyAuthInfo", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public ThirdPartyAuthInfo thirdPartyAuthInfo
        {
            get { return _thirdPartyAuthInfo; }
            set { _thirdPartyAuthInfo = value; }
        }
        /// <summary>
        /// td and secureNumber are optional strings with the same null-to-empty getter and
        /// Specified flag as deviceToken.
        /// </summary>
        private string _td;
        [ProtoMember(37, IsRequired = false, Name = @"td", DataFormat = DataFormat.Default)]
        public string td
        {
            get { return _td ?? ""; }
            set { _td = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool tdSpecified { get { return _td != null; } set { if (value == (_td == null)) _td = value ? this.td : (string)null; } }
        private bool ShouldSerializetd() { return tdSpecified; }
        private void Resettd() { tdSpecified = false; }

        private string _secureNumber;
        [ProtoMember(38, IsRequired = false, Name = @"secureNumber", DataFormat = DataFormat.Default)]
        public string secureNumber
        {
            get { return _secureNumber ?? ""; }
            set { _secureNumber = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool secureNumberSpecified { get { return _secureNumber != null; } set { if (value == (_secureNumber == null)) _secureNumber = value ? this.secureNumber : (string)null; } }
        private bool ShouldSerializesecureNumber() { return secureNumberSpecified; }
        private void ResetsecureNumber() { secureNumberSpecified = false; }

        /// <summary>
        /// newLoginType is a plain optional int, separate from the required enum loginType at tag
        /// 1. Nothing here keeps the two consistent, so each must be set on its own.
        /// </summary>
        private int? _newLoginType;
        [ProtoMember(39, IsRequired = false, Name = @"newLoginType", DataFormat = DataFormat.TwosComplement)]
        public int newLoginType
        {
            get { return _newLoginType ?? default(int); }
            set { _newLoginType = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool newLoginTypeSpecified { get { return _newLoginType != null; } set { if (value == (_newLoginType == null)) _newLoginType = value ? this.newLoginType : (int?)null; } }
        private bool ShouldSerializenewLoginType() { return newLoginTypeSpecified; }
        private void ResetnewLoginType() { newLoginTypeSpecified = false; }

        /// <summary>
        /// userIDAuthInfo holds the highest tag, 40. A new member needs a tag not used above;
        /// reusing one of 1 to 40 would make existing encoded data decode into the wrong field.
        /// </summary>
        private UserIDAuthInfo _userIDAuthInfo;
        [ProtoMember(40, IsRequired = false, Name = @"userIDAuthInfo", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public UserIDAuthInfo userIDAuthInfo
        {
            get { return _userIDAuthInfo; }
            set { _userIDAuthInfo = value; }
        }

        /// <summary>
        /// Returns the same constant for every instance, whatever the field values, overriding the
        /// base class member. Anything that reads Id sees this value for every request of this
        /// type.
        /// </summary>
        public override int Id
        {
            get
            {
                return 20001;
            }
        }

        /// <summary>
        /// Resets only loginType, gameType, account, password and nickname, with loginType set to
        /// enumLoginTypeToRegisterNewUser. Every other field keeps whatever it held, including
        /// optional ones with their Specified flags and the nested messages, so those must be reset
        /// separately before an instance is reused.
        /// </summary>
        public override void Clear()
        {
            loginType = EnumLoginType.enumLoginTypeToRegisterNewUser;
            gameType = EnumGameType.enumGameTypeUnknown;
            // Assigning null to these required strings leaves them without a value, unlike the
            // optional strings, whose getters would return empty text.
            account = null;
            password = null;
            nickname = null;
        }
    }

    /// <summary>
    /// Third-party account of FishingLoginRequest.thirdPartyAuthInfo, filled from the SDK login.
    /// </summary>
    [System.Serializable, ProtoContract]
    public class ThirdPartyAuthInfo
    {
        /// <summary>
        /// Unlike the optional members of FishingLoginRequest, these have no Specified flag and no
        /// empty-string fallback. An unset member reads back as null, and null is the only way to
        /// leave it off the wire.
        /// </summary>
        private string _appID;
        private string _openID;
        private string _accessToken;

        /// <summary>
        /// appID, openID and accessToken use tags 1 to 3 within this sub-message; these numbers are
        /// scoped to ThirdPartyAuthInfo and do not clash with tags 1 to 3 of the outer request.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"appID", DataFormat = DataFormat.Default)]
        public string appID
        {
            get { return _appID; }
            set { _appID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"openID", DataFormat = DataFormat.Default)]
        public string openID
        {
            get { return _openID; }
            set { _openID = value; }
        }

        /// <summary>
        /// The getter returns the stored reference unchanged, so an empty string assigned here is
        /// still written, while null is skipped.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"accessToken", DataFormat = DataFormat.Default)]
        public string accessToken
        {
            get { return _accessToken; }
            set { _accessToken = value; }
        }
    }
}
