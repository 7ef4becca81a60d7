/*
 * Defines the protobuf-net contract of a LoginResponse message. It is a FishingMsgDataBase
 * subclass that reports a fixed Id and has one required int plus many optional scalars, strings,
 * nested messages and repeated lists, each bound to a wire tag. Optional scalars and strings sit
 * in nullable backing fields. Their public getters hide null behind a fallback value, while the
 * paired Specified property and private ShouldSerialize method report whether a value is really
 * present, which protobuf-net checks before writing. Nested messages are plain references that are
 * omitted when null, and repeated fields are read-only lists that the serializer fills in place.
 * Clear returns an instance to an empty state so it can be decoded into again.
 */
namespace Galvaro.Net.PB
{
  /// <summary>
  /// ProtoContract makes protobuf-net map only members that carry ProtoMember, keyed by their tag
  /// numbers, so the Specified properties and the helper methods are never written themselves.
  /// Changing a tag number breaks compatibility with peers that use the old number, while renaming
  /// a property does not change the binary encoding.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract]
  public class LoginResponse : FishingMsgDataBase
  {
    /// <summary>
    /// A plain int rather than a nullable one because tag 1 is required. There is no absent state,
    /// so a fresh instance holds 0 and that 0 is still sent.
    /// </summary>
    private int _result;
    /// <summary>
    /// Backing field for a nested message. Null is its only "absent" marker, because unlike the
    /// scalar fields it has no Specified flag.
    /// </summary>
    private BasicUserInfo _basicUserInfo = null;
    /// <summary>
    /// Overrides the base message id. It returns the same constant for every instance and does not
    /// depend on any field, so it is available before anything is decoded.
    /// </summary>
    public override int Id
    {
      get
      {
        return 20002;
      }
    }

    /// <summary>
    /// Resets fields for reuse by assigning through the public setters. For nullable-backed scalars
    /// this stores a value rather than null. After Clear, gameserveripaddressSpecified,
    /// speakerCountSpecified, isGuestSpecified and the others read true. Those fields are then
    /// written as 0, false or -1 instead of being omitted. String and message fields set to null do
    /// become unspecified, as do update and feedback, and the lists are emptied.
    /// </summary>
    public override void Clear()
    {
      // result is required, so after Clear the message still carries tag 1 with value 0 rather
      // than omitting it.
      result = 0;
      basicUserInfo = null;
      // The lists are readonly and cannot be reassigned, so they are emptied in place. Any caller
      // that kept a reference from gameInfo or the other list getters sees that same list become
      // empty.
      _gameInfo.Clear();
      // Clearing through the Specified setter nulls the backing field only when a value is
      // present. If the field is already null the setter does nothing, so calling Clear twice is
      // harmless.
      updateSpecified = false;
      feedbackSpecified = false;
      _newGameInfo.Clear();
      _roomConfig.Clear();
      _tournamentRoomStatus.Clear();
      _tvTournamentInfo.Clear();
      _newGameTypeFlag.Clear();
      _hotGameTypeFlag.Clear();
      _moduleUpdateInfo.Clear();
      detailUserInfo = null;
      updateURL = null;
      iOSUpdateURL = null;
      latestVersion = null;
      updateInfo = null;
      gameserveripaddress = 0;
      gameserveripport = 0;
      bonusinfo = null;
      speakerCount = 0;
      offline2online = false;
      isGuest = false;
      channelid = 0;
      channel_newest_version = null;
      channel_update_type = 0;
      channel_update_url = null;
      channel_update_describe = null;
      baggageInfo = null;
      isFirstLoginToday = 0;
      isNewUser = false;
      newUpdateInfo = null;
      rankRewardAvailableCount = 0;
      lobbyLatestVersion = null;
      vipInfo = null;
      povertyRewardAvailableCount = 0;
      povertyRewardDailyMaxCount = 0;
      motorInfo = null;
      unfinishedGameCode = 0;
      token = null;
      adWallStatus = 0;
      // -1 equals the getter's fallback, so gameID reads the same before and after. The field now
      // counts as present, though, and as a negative TwosComplement int it is encoded
      // sign-extended as a ten-byte varint.
      gameID = -1;
      packageUpdateInfo = null;
      weChatLoginInfo = null;
      commonInfo = null;
      // specialInfo becomes absent, and its getter then returns null, not an empty array.
      specialInfo = null;
    }

    /// <summary>
    /// Each list is created once per instance and never replaced. protobuf-net decodes repeated
    /// fields by adding to the list the getter returns, so decoding into an instance that still
    /// holds elements appends to them. Call Clear first when reusing an instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameInfo> _gameInfo = new global::System.Collections.Generic.List<GameInfo>();
    private readonly global::System.Collections.Generic.List<NewGameInfo> _newGameInfo = new global::System.Collections.Generic.List<NewGameInfo>();
    private readonly global::System.Collections.Generic.List<GameRoomConfig> _roomConfig = new global::System.Collections.Generic.List<GameRoomConfig>();
    private readonly global::System.Collections.Generic.List<TournamentRoomStatus> _tournamentRoomStatus = new global::System.Collections.Generic.List<TournamentRoomStatus>();
    private readonly global::System.Collections.Generic.List<UserTVTournamentInfo> _tvTournamentInfo = new global::System.Collections.Generic.List<UserTVTournamentInfo>();
    private readonly global::System.Collections.Generic.List<int> _newGameTypeFlag = new global::System.Collections.Generic.List<int>();
    private readonly global::System.Collections.Generic.List<int> _hotGameTypeFlag = new global::System.Collections.Generic.List<int>();
    private readonly global::System.Collections.Generic.List<ModuleUpdateInfo> _moduleUpdateInfo = new global::System.Collections.Generic.List<ModuleUpdateInfo>();

    /// <summary>
    /// IsRequired makes protobuf-net write tag 1 even when result is 0. TwosComplement encodes the
    /// int as a plain varint, so a value such as 5 takes one byte while any negative value, for
    /// example -1, takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// DefaultValue(null) marks null as the default, so a null reference is not written. During
    /// decode, an absent tag leaves the field untouched, and a present tag for an already non-null
    /// object merges into that object instead of replacing it. That is why Clear sets these
    /// references to null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"basicUserInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(BasicUserInfo))]
    public BasicUserInfo basicUserInfo
    {
      get { return _basicUserInfo; }
      set { _basicUserInfo = value; }
    }
    /// <summary>
    /// There is no IsRequired and no Specified flag. An empty list is simply not written, and each
    /// GameInfo element goes out as its own length-delimited entry under tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"gameInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameInfo> gameInfo
    {
      get { return _gameInfo; }
    }
  
    /// <summary>
    /// Nullable so that "never set or received" (null) can be told apart from an explicit value.
    /// The public property below cannot show that difference.
    /// </summary>
    private EnumNewVersion? _update;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"update", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EnumNewVersion update
    {
      // When unset, the getter reports enumUpdateTipNoNewVersion, so a reader cannot tell an
      // absent field from one sent with that value. Check updateSpecified for that.
      get { return _update ?? EnumNewVersion.enumUpdateTipNoNewVersion; }
      set { _update = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this flag out of XmlSerializer output and designer
    /// property grids. It holds no data of its own and only reflects whether the backing field is
    /// null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool updateSpecified
    {
      get { return _update != null; }
      // Acts only when the requested state differs from the current one. On a fresh instance,
      // setting true finds _update null, so value equals (null == null) and the getter's fallback
      // enumUpdateTipNoNewVersion is stored and will be written. Setting true when a value is
      // already present keeps that value. Setting false drops it, and the earlier value is lost.
      set { if (value == (_update == null)) _update = value ? this.update : (EnumNewVersion?)null; }
    }
    /// <summary>
    /// protobuf-net looks up ShouldSerialize followed by the member name and skips writing the
    /// field when it returns false. Being private does not hide the method from that reflection
    /// lookup.
    /// </summary>
    private bool ShouldSerializeupdate() { return updateSpecified; }
    /// <summary>
    /// Reset followed by the member name is the System.ComponentModel pattern for restoring a
    /// default. Here it only marks the field absent.
    /// </summary>
    private void Resetupdate() { updateSpecified = false; }
  
    private string _updateURL;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"updateURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string updateURL
    {
      // Returns "" when unset, so an absent string and a sent empty string read alike. Only
      // updateURLSpecified tells them apart.
      get { return _updateURL ?? ""; }
      set { _updateURL = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool updateURLSpecified
    {
      get { return _updateURL != null; }
      // Setting true on an absent string stores "", which is then written as tag 5 with zero
      // length rather than omitted.
      set { if (value == (_updateURL == null)) _updateURL = value ? this.updateURL : (string)null; }
    }
    private bool ShouldSerializeupdateURL() { return updateURLSpecified; }
    private void ResetupdateURL() { updateURLSpecified = false; }
  
    private string _iOSUpdateURL;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iOSUpdateURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string iOSUpdateURL
    {
      get { return _iOSUpdateURL ?? ""; }
      set { _iOSUpdateURL = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool iOSUpdateURLSpecified
    {
      get { return _iOSUpdateURL != null; }
      set { if (value == (_iOSUpdateURL == null)) _iOSUpdateURL = value ? this.iOSUpdateURL : (string)null; }
    }
    private bool ShouldSerializeiOSUpdateURL() { return iOSUpdateURLSpecified; }
    private void ResetiOSUpdateURL() { iOSUpdateURLSpecified = false; }
  
    private string _latestVersion;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"latestVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string latestVersion
    {
      get { return _latestVersion ?? ""; }
      set { _latestVersion = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool latestVersionSpecified
    {
      get { return _latestVersion != null; }
      set { if (value == (_latestVersion == null)) _latestVersion = value ? this.latestVersion : (string)null; }
    }
    private bool ShouldSerializelatestVersion() { return latestVersionSpecified; }
    private void ResetlatestVersion() { latestVersionSpecified = false; }
  
    private string _updateInfo;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"updateInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string updateInfo
    {
      get { return _updateInfo ?? ""; }
      set { _updateInfo = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool updateInfoSpecified
    {
      get { return _updateInfo != null; }
      set { if (value == (_updateInfo == null)) _updateInfo = value ? this.updateInfo : (string)null; }
    }
    private bool ShouldSerializeupdateInfo() { return updateInfoSpecified; }
    private void ResetupdateInfo() { updateInfoSpecified = false; }
  
    /// <summary>
    /// Unsigned, and TwosComplement writes it as a plain varint. Values up to 127 take one byte,
    /// and the largest uint, 4294967295, takes five.
    /// </summary>
    private uint? _gameserveripaddress;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"gameserveripaddress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint gameserveripaddress
    {
      get { return _gameserveripaddress ?? default(uint); }
      set { _gameserveripaddress = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gameserveripaddressSpecified
    {
      get { return _gameserveripaddress != null; }
      // Setting true on an absent value stores 0 from the getter's fallback, and that 0 is then
      // written.
      set { if (value == (_gameserveripaddress == null)) _gameserveripaddress = value ? this.gameserveripaddress : (uint?)null; }
    }
    private bool ShouldSerializegameserveripaddress() { return gameserveripaddressSpecified; }
    private void Resetgameserveripaddress() { gameserveripaddressSpecified = false; }
  
    private uint? _gameserveripport;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"gameserveripport", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint gameserveripport
    {
      get { return _gameserveripport ?? default(uint); }
      set { _gameserveripport = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gameserveripportSpecified
    {
      get { return _gameserveripport != null; }
      set { if (value == (_gameserveripport == null)) _gameserveripport = value ? this.gameserveripport : (uint?)null; }
    }
    private bool ShouldSerializegameserveripport() { return gameserveripportSpecified; }
    private void Resetgameserveripport() { gameserveripportSpecified = false; }
  
    /// <summary>
    /// There is no Specified pair: presence is just whether the reference is null, and assigning
    /// null removes tag 18 from the output.
    /// </summary>
    private ChipsBonusInfo _bonusinfo = null;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"bonusinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(ChipsBonusInfo))]
    public ChipsBonusInfo bonusinfo
    {
      get { return _bonusinfo; }
      set { _bonusinfo = value; }
    }
    private int? _speakerCount;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"speakerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int speakerCount
    {
      get { return _speakerCount ?? default(int); }
      set { _speakerCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool speakerCountSpecified
    {
      get { return _speakerCount != null; }
      set { if (value == (_speakerCount == null)) _speakerCount = value ? this.speakerCount : (int?)null; }
    }
    private bool ShouldSerializespeakerCount() { return speakerCountSpecified; }
    private void ResetspeakerCount() { speakerCountSpecified = false; }
  
    private EnumFeedBackOperation? _feedback;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"feedback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EnumFeedBackOperation feedback
    {
      // Like update, the fallback here is a named enum member. A message that omitted tag 20
      // therefore reads as enumFeedBackOpen, and setting feedbackSpecified true stores that value.
      get { return _feedback ?? EnumFeedBackOperation.enumFeedBackOpen; }
      set { _feedback = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool feedbackSpecified
    {
      get { return _feedback != null; }
      set { if (value == (_feedback == null)) _feedback = value ? this.feedback : (EnumFeedBackOperation?)null; }
    }
    private bool ShouldSerializefeedback() { return feedbackSpecified; }
    private void Resetfeedback() { feedbackSpecified = false; }
  
    /// <summary>
    /// Repeated like gameInfo; decoded NewGameInfo items are appended to this readonly list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, Name=@"newGameInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NewGameInfo> newGameInfo
    {
      get { return _newGameInfo; }
    }
  
    /// <summary>
    /// A bool with DataFormat.Default goes out as a varint 0 or 1. An explicitly set false is still
    /// written, since only a null backing field suppresses it.
    /// </summary>
    private bool? _offline2online;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"offline2online", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool offline2online
    {
      get { return _offline2online ?? default(bool); }
      set { _offline2online = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool offline2onlineSpecified
    {
      get { return _offline2online != null; }
      set { if (value == (_offline2online == null)) _offline2online = value ? this.offline2online : (bool?)null; }
    }
    private bool ShouldSerializeoffline2online() { return offline2onlineSpecified; }
    private void Resetoffline2online() { offline2onlineSpecified = false; }
  
    private bool? _isGuest;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"isGuest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isGuest
    {
      get { return _isGuest ?? default(bool); }
      set { _isGuest = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isGuestSpecified
    {
      get { return _isGuest != null; }
      set { if (value == (_isGuest == null)) _isGuest = value ? this.isGuest : (bool?)null; }
    }
    private bool ShouldSerializeisGuest() { return isGuestSpecified; }
    private void ResetisGuest() { isGuestSpecified = false; }
  
    /// <summary>
    /// Same nullable-int pattern as speakerCount: absent reads as 0, so use channelidSpecified to
    /// know whether tag 24 arrived.
    /// </summary>
    private int? _channelid;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"channelid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int channelid
    {
      get { return _channelid ?? default(int); }
      set { _channelid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool channelidSpecified
    {
      get { return _channelid != null; }
      set { if (value == (_channelid == null)) _channelid = value ? this.channelid : (int?)null; }
    }
    private bool ShouldSerializechannelid() { return channelidSpecified; }
    private void Resetchannelid() { channelidSpecified = false; }
  
    /// <summary>
    /// The string fields at tags 25, 27 and 28 follow the updateURL pattern, and their getters
    /// return "" when absent.
    /// </summary>
    private string _channel_newest_version;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"channel_newest_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel_newest_version
    {
      get { return _channel_newest_version ?? ""; }
      set { _channel_newest_version = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool channel_newest_versionSpecified
    {
      get { return _channel_newest_version != null; }
      set { if (value == (_channel_newest_version == null)) _channel_newest_version = value ? this.channel_newest_version : (string)null; }
    }
    private bool ShouldSerializechannel_newest_version() { return channel_newest_versionSpecified; }
    private void Resetchannel_newest_version() { channel_newest_versionSpecified = false; }
  
    private int? _channel_update_type;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"channel_update_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int channel_update_type
    {
      get { return _channel_update_type ?? default(int); }
      set { _channel_update_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool channel_update_typeSpecified
    {
      get { return _channel_update_type != null; }
      set { if (value == (_channel_update_type == null)) _channel_update_type = value ? this.channel_update_type : (int?)null; }
    }
    private bool ShouldSerializechannel_update_type() { return channel_update_typeSpecified; }
    private void Resetchannel_update_type() { channel_update_typeSpecified = false; }
  
    private string _channel_update_url;
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"channel_update_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel_update_url
    {
      get { return _channel_update_url ?? ""; }
      set { _channel_update_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool channel_update_urlSpecified
    {
      get { return _channel_update_url != null; }
      set { if (value == (_channel_update_url == null)) _channel_update_url = value ? this.channel_update_url : (string)null; }
    }
    private bool ShouldSerializechannel_update_url() { return channel_update_urlSpecified; }
    private void Resetchannel_update_url() { channel_update_urlSpecified = false; }
  
    private string _channel_update_describe;
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"channel_update_describe", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel_update_describe
    {
      get { return _channel_update_describe ?? ""; }
      set { _channel_update_describe = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool channel_update_describeSpecified
    {
      get { return _channel_update_describe != null; }
      set { if (value == (_channel_update_describe == null)) _channel_update_describe = value ? this.channel_update_describe : (string)null; }
    }
    private bool ShouldSerializechannel_update_describe() { return channel_update_describeSpecified; }
    private void Resetchannel_update_describe() { channel_update_describeSpecified = false; }
  
    /// <summary>
    /// A nested message that is present only when non-null. On decode, a tag-29 entry merges into
    /// an existing object if one is already assigned.
    /// </summary>
    private BaggageInfo _baggageInfo = null;
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"baggageInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(BaggageInfo))]
    public BaggageInfo baggageInfo
    {
      get { return _baggageInfo; }
      set { _baggageInfo = value; }
    }
    /// <summary>
    /// Declared as an int, not a bool, so any integer is accepted and written; absent reads as 0.
    /// </summary>
    private int? _isFirstLoginToday;
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"isFirstLoginToday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int isFirstLoginToday
    {
      get { return _isFirstLoginToday ?? default(int); }
      set { _isFirstLoginToday = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isFirstLoginTodaySpecified
    {
      get { return _isFirstLoginToday != null; }
      set { if (value == (_isFirstLoginToday == null)) _isFirstLoginToday = value ? this.isFirstLoginToday : (int?)null; }
    }
    private bool ShouldSerializeisFirstLoginToday() { return isFirstLoginTodaySpecified; }
    private void ResetisFirstLoginToday() { isFirstLoginTodaySpecified = false; }
  
    private bool? _isNewUser;
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"isNewUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isNewUser
    {
      get { return _isNewUser ?? default(bool); }
      set { _isNewUser = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isNewUserSpecified
    {
      get { return _isNewUser != null; }
      set { if (value == (_isNewUser == null)) _isNewUser = value ? this.isNewUser : (bool?)null; }
    }
    private bool ShouldSerializeisNewUser() { return isNewUserSpecified; }
    private void ResetisNewUser() { isNewUserSpecified = false; }
  
    /// <summary>
    /// The type is UpdateInfo, while the string property updateInfo at tag 8 is a separate member.
    /// The two do not share state.
    /// </summary>
    private UpdateInfo _newUpdateInfo = null;
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"newUpdateInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(UpdateInfo))]
    public UpdateInfo newUpdateInfo
    {
      get { return _newUpdateInfo; }
      set { _newUpdateInfo = value; }
    }
    private int? _rankRewardAvailableCount;
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"rankRewardAvailableCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rankRewardAvailableCount
    {
      get { return _rankRewardAvailableCount ?? default(int); }
      set { _rankRewardAvailableCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rankRewardAvailableCountSpecified
    {
      get { return _rankRewardAvailableCount != null; }
      set { if (value == (_rankRewardAvailableCount == null)) _rankRewardAvailableCount = value ? this.rankRewardAvailableCount : (int?)null; }
    }
    private bool ShouldSerializerankRewardAvailableCount() { return rankRewardAvailableCountSpecified; }
    private void ResetrankRewardAvailableCount() { rankRewardAvailableCountSpecified = false; }
  
    /// <summary>
    /// Repeated GameRoomConfig entries under tag 34. The list is never null, so callers can iterate
    /// it without a check even when nothing was received.
    /// </summary>
    [global::ProtoBuf.ProtoMember(34, Name=@"roomConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameRoomConfig> roomConfig
    {
      get { return _roomConfig; }
    }
  
    [global::ProtoBuf.ProtoMember(35, Name=@"tournamentRoomStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TournamentRoomStatus> tournamentRoomStatus
    {
      get { return _tournamentRoomStatus; }
    }
  
    /// <summary>
    /// Optional string under tag 36, with the same "" fallback as the other strings.
    /// </summary>
    private string _lobbyLatestVersion;
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"lobbyLatestVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string lobbyLatestVersion
    {
      get { return _lobbyLatestVersion ?? ""; }
      set { _lobbyLatestVersion = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lobbyLatestVersionSpecified
    {
      get { return _lobbyLatestVersion != null; }
      set { if (value == (_lobbyLatestVersion == null)) _lobbyLatestVersion = value ? this.lobbyLatestVersion : (string)null; }
    }
    private bool ShouldSerializelobbyLatestVersion() { return lobbyLatestVersionSpecified; }
    private void ResetlobbyLatestVersion() { lobbyLatestVersionSpecified = false; }
  
    private VipInfo _vipInfo = null;
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"vipInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(VipInfo))]
    public VipInfo vipInfo
    {
      get { return _vipInfo; }
      set { _vipInfo = value; }
    }
    /// <summary>
    /// The counters at tags 38 and 39 are independent optional ints. No code here relates one to
    /// the other or limits either.
    /// </summary>
    private int? _povertyRewardAvailableCount;
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"povertyRewardAvailableCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int povertyRewardAvailableCount
    {
      get { return _povertyRewardAvailableCount ?? default(int); }
      set { _povertyRewardAvailableCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool povertyRewardAvailableCountSpecified
    {
      get { return _povertyRewardAvailableCount != null; }
      set { if (value == (_povertyRewardAvailableCount == null)) _povertyRewardAvailableCount = value ? this.povertyRewardAvailableCount : (int?)null; }
    }
    private bool ShouldSerializepovertyRewardAvailableCount() { return povertyRewardAvailableCountSpecified; }
    private void ResetpovertyRewardAvailableCount() { povertyRewardAvailableCountSpecified = false; }
  
    private int? _povertyRewardDailyMaxCount;
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"povertyRewardDailyMaxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int povertyRewardDailyMaxCount
    {
      get { return _povertyRewardDailyMaxCount ?? default(int); }
      set { _povertyRewardDailyMaxCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool povertyRewardDailyMaxCountSpecified
    {
      get { return _povertyRewardDailyMaxCount != null; }
      set { if (value == (_povertyRewardDailyMaxCount == null)) _povertyRewardDailyMaxCount = value ? this.povertyRewardDailyMaxCount : (int?)null; }
    }
    private bool ShouldSerializepovertyRewardDailyMaxCount() { return povertyRewardDailyMaxCountSpecified; }
    private void ResetpovertyRewardDailyMaxCount() { povertyRewardDailyMaxCountSpecified = false; }
  
    private MotorInfo _motorInfo = null;
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"motorInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MotorInfo))]
    public MotorInfo motorInfo
    {
      get { return _motorInfo; }
      set { _motorInfo = value; }
    }
    /// <summary>
    /// Absent reads as 0, which callers cannot tell apart from an explicit 0 without
    /// unfinishedGameCodeSpecified.
    /// </summary>
    private int? _unfinishedGameCode;
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"unfinishedGameCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int unfinishedGameCode
    {
      get { return _unfinishedGameCode ?? default(int); }
      set { _unfinishedGameCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unfinishedGameCodeSpecified
    {
      get { return _unfinishedGameCode != null; }
      set { if (value == (_unfinishedGameCode == null)) _unfinishedGameCode = value ? this.unfinishedGameCode : (int?)null; }
    }
    private bool ShouldSerializeunfinishedGameCode() { return unfinishedGameCodeSpecified; }
    private void ResetunfinishedGameCode() { unfinishedGameCodeSpecified = false; }
  
    /// <summary>
    /// Returns "" when absent. When presence matters, check tokenSpecified rather than comparing to
    /// "".
    /// </summary>
    private string _token;
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string token
    {
      get { return _token ?? ""; }
      set { _token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tokenSpecified
    {
      get { return _token != null; }
      set { if (value == (_token == null)) _token = value ? this.token : (string)null; }
    }
    private bool ShouldSerializetoken() { return tokenSpecified; }
    private void Resettoken() { tokenSpecified = false; }
  
    private int? _adWallStatus;
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"adWallStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int adWallStatus
    {
      get { return _adWallStatus ?? default(int); }
      set { _adWallStatus = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool adWallStatusSpecified
    {
      get { return _adWallStatus != null; }
      set { if (value == (_adWallStatus == null)) _adWallStatus = value ? this.adWallStatus : (int?)null; }
    }
    private bool ShouldSerializeadWallStatus() { return adWallStatusSpecified; }
    private void ResetadWallStatus() { adWallStatusSpecified = false; }
  
    private int? _gameID;
    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"gameID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gameID
    {
      // Among the int members, only gameID falls back to -1 instead of 0. An absent tag 44 reads
      // as -1, and setting gameIDSpecified true on an absent value stores -1.
      get { return _gameID ?? -1; }
      set { _gameID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gameIDSpecified
    {
      get { return _gameID != null; }
      set { if (value == (_gameID == null)) _gameID = value ? this.gameID : (int?)null; }
    }
    private bool ShouldSerializegameID() { return gameIDSpecified; }
    private void ResetgameID() { gameIDSpecified = false; }
  
    /// <summary>
    /// A nested message at tag 45. Like basicUserInfo, it is omitted when null and merged into
    /// during decode when already set.
    /// </summary>
    private DetailUserInfo _detailUserInfo = null;
    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"detailUserInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(DetailUserInfo))]
    public DetailUserInfo detailUserInfo
    {
      get { return _detailUserInfo; }
      set { _detailUserInfo = value; }
    }
    /// <summary>
    /// Repeated UserTVTournamentInfo messages under tag 46, appended on decode.
    /// </summary>
    [global::ProtoBuf.ProtoMember(46, Name=@"tvTournamentInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UserTVTournamentInfo> tvTournamentInfo
    {
      get { return _tvTournamentInfo; }
    }
  
    /// <summary>
    /// The repeated ints use TwosComplement and are not marked packed, so each element is written
    /// with its own tag-47 key. A list of three values yields three key-value pairs.
    /// </summary>
    [global::ProtoBuf.ProtoMember(47, Name=@"newGameTypeFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> newGameTypeFlag
    {
      get { return _newGameTypeFlag; }
    }
  
    /// <summary>
    /// Same encoding as newGameTypeFlag, under tag 48. The two lists are independent, and nothing
    /// here stops them holding the same values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(48, Name=@"hotGameTypeFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> hotGameTypeFlag
    {
      get { return _hotGameTypeFlag; }
    }
  
    /// <summary>
    /// A nested message under tag 49, distinct from newUpdateInfo and moduleUpdateInfo, which sit
    /// under their own tags.
    /// </summary>
    private PackageUpdateInfo _packageUpdateInfo = null;
    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"packageUpdateInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PackageUpdateInfo))]
    public PackageUpdateInfo packageUpdateInfo
    {
      get { return _packageUpdateInfo; }
      set { _packageUpdateInfo = value; }
    }
    /// <summary>
    /// Repeated ModuleUpdateInfo messages under tag 50. Clear empties this list in place rather
    /// than replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(50, Name=@"moduleUpdateInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ModuleUpdateInfo> moduleUpdateInfo
    {
      get { return _moduleUpdateInfo; }
    }
  
    /// <summary>
    /// A nested message at tag 51, written only when non-null.
    /// </summary>
    private WeChatLoginInfo _weChatLoginInfo = null;
    [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"weChatLoginInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(WeChatLoginInfo))]
    public WeChatLoginInfo weChatLoginInfo
    {
      get { return _weChatLoginInfo; }
      set { _weChatLoginInfo = value; }
    }
    /// <summary>
    /// A nested message at tag 52. Like the other references it has no fallback, so its getter
    /// returns null when absent and callers must check before dereferencing.
    /// </summary>
    private LoginCommonInfo _commonInfo = null;
    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"commonInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(LoginCommonInfo))]
    public LoginCommonInfo commonInfo
    {
      get { return _commonInfo; }
      set { _commonInfo = value; }
    }
    /// <summary>
    /// Raw bytes under tag 53, written as a length-delimited field. The setter stores the caller's
    /// array reference, so later changes to that array show up here.
    /// </summary>
    private byte[] _specialInfo;
    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"specialInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] specialInfo
    {
      // default(byte[]) is null, so unlike the string members this getter returns null when
      // absent. Check for null before reading Length.
      get { return _specialInfo ?? default(byte[]); }
      set { _specialInfo = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool specialInfoSpecified
    {
      get { return _specialInfo != null; }
      set { if (value == (_specialInfo == null)) _specialInfo = value ? this.specialInfo : (byte[])null; }
    }
    private bool ShouldSerializespecialInfo() { return specialInfoSpecified; }
    private void ResetspecialInfo() { specialInfoSpecified = false; }
  }

}
