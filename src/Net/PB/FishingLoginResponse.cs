/*
 * Holds a login reply as a protobuf-net contract: a required result code, an optional nested
 * FishingBasicUserInfo, optional scalars and strings, and a repeated list of ModuleUpdateInfo.
 * Each optional scalar or string is kept in a nullable backing field, so "never set or never
 * received" stays distinct from "received as zero or empty". The public property hides that null
 * behind a default value. Its Specified twin, ShouldSerialize method and Reset method expose and
 * control whether the field is present. Unlike the classes derived from FishingMsgDataBase, it has
 * no Id and no Clear.
 */
namespace Galvaro.Net.PB
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract()]
  public class FishingLoginResponse
  {
    public FishingLoginResponse() {}
    
    /// <summary>
    /// Plain int with no null state: result is required, so it is written on every serialization,
    /// even when it is 0, and a fresh instance reads 0.
    /// </summary>
    private int _result;
    /// <summary>
    /// The number in each ProtoMember is the wire tag, and the peer matches fields by these tags.
    /// Renumbering or reusing a tag breaks decoding on the other side. TwosComplement writes a
    /// plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// An absent nested message stays null here. Unlike the scalars, it has no default value to
    /// fall back on, so callers must null-check it before reading its members.
    /// </summary>
    private FishingBasicUserInfo _basicUserInfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"basicUserInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public FishingBasicUserInfo basicUserInfo
    {
      get { return _basicUserInfo; }
      set { _basicUserInfo = value; }
    }
    /// <summary>
    /// Null means the field was not set or not received. The getter turns that into 0, so a caller
    /// that must tell a missing address from a sent 0 reads gameServerIpAddressSpecified instead.
    /// </summary>
    private uint? _gameServerIpAddress = default(uint?);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gameServerIpAddress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint gameServerIpAddress
    {
      get { return _gameServerIpAddress ?? default(uint); }
      set { _gameServerIpAddress = value; }
    }
    /// <summary>
    /// protobuf-net uses this flag as the presence test for the field. XmlIgnore keeps it out of
    /// XML output, and Browsable(false) hides it from property grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gameServerIpAddressSpecified
    {
      get { return _gameServerIpAddress != null; }
      // The setter only acts when the requested state differs from the current one. With the field
      // null, setting true stores this.gameServerIpAddress, which reads 0, so the field becomes a
      // present 0. Setting false on a present value drops it to null. Setting true on an already
      // present 5 keeps 5.
      set { if (value == (_gameServerIpAddress == null)) _gameServerIpAddress = value ? this.gameServerIpAddress : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerialize before writing tag 3 and skips the field when it returns
    /// false; Reset returns the field to absent. The same four-member pattern repeats for every
    /// optional scalar and string below.
    /// </summary>
    private bool ShouldSerializegameServerIpAddress() { return gameServerIpAddressSpecified; }
    private void ResetgameServerIpAddress() { gameServerIpAddressSpecified = false; }
    
    private uint? _gameServerIpPort = default(uint?);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gameServerIpPort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint gameServerIpPort
    {
      get { return _gameServerIpPort ?? default(uint); }
      set { _gameServerIpPort = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gameServerIpPortSpecified
    {
      get { return _gameServerIpPort != null; }
      set { if (value == (_gameServerIpPort == null)) _gameServerIpPort = value ? this.gameServerIpPort : (uint?)null; }
    }
    private bool ShouldSerializegameServerIpPort() { return gameServerIpPortSpecified; }
    private void ResetgameServerIpPort() { gameServerIpPortSpecified = false; }
    
    private int? _povertyRewardAvailableCount = default(int?);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"povertyRewardAvailableCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
    private int? _povertyRewardDailyMaxCount = default(int?);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"povertyRewardDailyMaxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
    private int? _firstBuyStatus = default(int?);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"firstBuyStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int firstBuyStatus
    {
      get { return _firstBuyStatus ?? default(int); }
      set { _firstBuyStatus = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool firstBuyStatusSpecified
    {
      get { return _firstBuyStatus != null; }
      set { if (value == (_firstBuyStatus == null)) _firstBuyStatus = value ? this.firstBuyStatus : (int?)null; }
    }
    private bool ShouldSerializefirstBuyStatus() { return firstBuyStatusSpecified; }
    private void ResetfirstBuyStatus() { firstBuyStatusSpecified = false; }
    
    /// <summary>
    /// Strings follow the same presence rule, with null meaning absent. The getter returns "" for a
    /// missing token, so an empty string read from it can mean either absent or sent empty;
    /// tokenSpecified tells them apart.
    /// </summary>
    private string _token;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
      // Setting tokenSpecified true on a null token stores "", which makes an empty string
      // present. Setting it false drops any value to null.
      set { if (value == (_token == null)) _token = value ? this.token : null; }
    }
    private bool ShouldSerializetoken() { return tokenSpecified; }
    private void Resettoken() { tokenSpecified = false; }
    
    private string _account;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string account
    {
      get { return _account ?? ""; }
      set { _account = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool accountSpecified
    {
      get { return _account != null; }
      set { if (value == (_account == null)) _account = value ? this.account : null; }
    }
    private bool ShouldSerializeaccount() { return accountSpecified; }
    private void Resetaccount() { accountSpecified = false; }
    
    private int? _unfinishedGameCode = default(int?);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"unfinishedGameCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
    private ulong? _loginHashFlagID = default(ulong?);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"loginHashFlagID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong loginHashFlagID
    {
      get { return _loginHashFlagID ?? default(ulong); }
      set { _loginHashFlagID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool loginHashFlagIDSpecified
    {
      get { return _loginHashFlagID != null; }
      set { if (value == (_loginHashFlagID == null)) _loginHashFlagID = value ? this.loginHashFlagID : (ulong?)null; }
    }
    private bool ShouldSerializeloginHashFlagID() { return loginHashFlagIDSpecified; }
    private void ResetloginHashFlagID() { loginHashFlagIDSpecified = false; }
    
    private int? _adWallStatus = default(int?);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"adWallStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
    /// <summary>
    /// The list is readonly and get-only, so it is never null and never replaced. protobuf-net
    /// fills a repeated field by adding to this same list, and an empty list writes nothing for tag
    /// 13.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ModuleUpdateInfo> _tdModuleUpdateInfo = new global::System.Collections.Generic.List<ModuleUpdateInfo>();
    [global::ProtoBuf.ProtoMember(13, Name=@"tdModuleUpdateInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ModuleUpdateInfo> tdModuleUpdateInfo
    {
      get { return _tdModuleUpdateInfo; }
    }
  }
}
