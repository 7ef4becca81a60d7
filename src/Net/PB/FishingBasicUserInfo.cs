/*
 * Defines a 26-field protobuf-net message and registers it with the channel helper under packet ID
 * 40000. Tags 1 to 7, 9 and 10 are required plain values. Every other scalar sits in a nullable
 * backing field, and its property reads 0 (or an empty string for account) when unset. Each of
 * those has a Specified flag and a ShouldSerialize/Reset pair, which protobuf-net uses so the tag
 * is written only when it holds a value. Tag 21 is a repeated list exposed read-only, which
 * decoding fills in place and Clear empties.
 */
namespace Galvaro.Net.PB
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract()]
  public class FishingBasicUserInfo : FishingMsgDataBase
  {
    /// <summary>
    /// Required tags live in plain fields, so a zero here can't be told apart from a value never
    /// assigned, and protobuf-net writes them on every serialize.
    /// </summary>
    private ulong _userID;
    private uint _expLevel;
    private uint _expValue;
    private long _money;
    private long _secondMoney;
    private uint _gunIndex;
    /// <summary>
    /// Unlike account, this string has no empty-string fallback in its getter, so it stays null
    /// until it is set or decoded.
    /// </summary>
    private string _nicName;
    /// <summary>
    /// Nullable backing: null means the optional tag was absent or reset, and that is what the
    /// matching Specified property reports.
    /// </summary>
    private uint? _seatID;
    private int _totalBuy;
    private int _vipLevel;
    private int? _roleIndex;
    /// <summary>
    /// The explicit null initializers match the default for int? and change nothing.
    /// </summary>
    private int? _silverTreasureBoxCount = null;
    private int? _goldenTreasureBoxCount = null;
    private int? _coupon;
    private long? _lastLoginTime;
    private int? _vipExp;
    private int? _vipLeftEffectiveDays;
    private int? _speakerCount;
    private int? _signCardCount;
    private int? _newGuideProgress;
    /// <summary>
    /// Readonly and created at construction, so anyone holding the list sees later decodes; with no
    /// property setter, decoding must add into this same instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FishingTournamentRoomApplyInfo> _tournamentRoomApplyInfo = new global::System.Collections.Generic.List<FishingTournamentRoomApplyInfo>();
    private int? _huaFeiQuan;
    private int? _wechatRedPacket;
    private int? _attackCount;

    /// <summary>
    /// Registers packet ID 40000 against this type with the channel helper.
    /// </summary>
    public override void RegisterToChannelHelper(NetworkChannelHelper channelHelper)
    {
      channelHelper.RegisterPacket(40000, typeof(FishingBasicUserInfo));
    }

    /// <summary>
    /// Empties the list, which the next decode would otherwise append to. Every other value is
    /// kept from its last use until the next decode overwrites it.
    /// </summary>
    public override void Clear()
    {
      _tournamentRoomApplyInfo.Clear();
    }
    
    public FishingBasicUserInfo() {}
    
    /// <summary>
    /// Tag 1 is required, so it is always written, even as 0; TwosComplement is a plain varint, so
    /// this unsigned 64-bit ID takes from 1 to 10 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong userID
    {
      get { return _userID; }
      set { _userID = value; }
    }
    
    /// <summary>
    /// Level and value are unsigned 32-bit varints: values under 128 take one byte, and the largest
    /// uint takes five.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"expLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint expLevel
    {
      get { return _expLevel; }
      set { _expLevel = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"expValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint expValue
    {
      get { return _expValue; }
      set { _expValue = value; }
    }

    /// <summary>
    /// money and secondMoney are signed 64-bit plain varints; TwosComplement does not zigzag, so
    /// any negative amount encodes to the full 10 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long money
    {
      get { return _money; }
      set { _money = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"secondMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long secondMoney
    {
      get { return _secondMoney; }
      set { _secondMoney = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"gunIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint gunIndex
    {
      get { return _gunIndex; }
      set { _gunIndex = value; }
    }

    /// <summary>
    /// Default format writes the string as UTF-8 with a length prefix.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"nicName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nicName
    {
      get { return _nicName; }
      set { _nicName = value; }
    }
    
    /// <summary>
    /// Optional tag 8 reads 0 when absent, so check seatIDSpecified to tell a missing seat from
    /// seat 0; assigning any value, including 0, marks it present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"seatID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint seatID
    {
      get { return _seatID ?? default(uint); }
      set { _seatID = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool seatIDSpecified
    {
      get { return _seatID != null; }
      set 
      {
        // Acts only when the flag actually changes. With _seatID null, setting true passes (true
        // == true) and stores this.seatID, which is 0. With _seatID 5, setting true fails (true ==
        // false) and keeps 5, while setting false passes and clears it to null.
        if (value == (_seatID == null))
          _seatID = value ? this.seatID : (uint?)null;
      }
    }
    
    /// <summary>
    /// protobuf-net finds ShouldSerializeX and ResetX by the property's name, so these must be
    /// renamed along with the property or the field loses its conditional write and reset.
    /// </summary>
    private bool ShouldSerializeseatID() { return seatIDSpecified; }
    private void ResetseatID() { seatIDSpecified = false; }
    
    /// <summary>
    /// Tags 9 and 10 are required again after optional tag 8; as signed ints without zigzag, a
    /// negative value takes 10 bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"totalBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalBuy
    {
      get { return _totalBuy; }
      set { _totalBuy = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }
    
    /// <summary>
    /// Same optional pattern as seatID, for a signed int; every optional numeric member below
    /// repeats it under its own tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"roleIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roleIndex
    {
      get { return _roleIndex ?? default(int); }
      set { _roleIndex = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roleIndexSpecified
    {
      get { return _roleIndex != null; }
      set 
      {
        if (value == (_roleIndex == null))
          _roleIndex = value ? this.roleIndex : (int?)null;
      }
    }
    
    private bool ShouldSerializeroleIndex() { return roleIndexSpecified; }
    private void ResetroleIndex() { roleIndexSpecified = false; }
    
    /// <summary>
    /// The silver and golden counts read 0 both when sent as 0 and when absent; only their
    /// Specified flags separate the two cases.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"silverTreasureBoxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"goldenTreasureBoxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"coupon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int coupon
    {
      get { return _coupon ?? default(int); }
      set { _coupon= value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool couponSpecified
    {
      get { return _coupon != null; }
      set 
      {
        if (value == (_coupon == null))
          _coupon = value ? this.coupon : (int?)null;
      }
    }

    private bool ShouldSerializecoupon() { return couponSpecified; }
    private void Resetcoupon() { couponSpecified = false; }

    /// <summary>
    /// The only optional long member, which is why its Specified setter casts null to long? instead
    /// of int?.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"lastLoginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastLoginTime
    {
      get { return _lastLoginTime ?? default(long); }
      set { _lastLoginTime = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lastLoginTimeSpecified
    {
      get { return _lastLoginTime != null; }
      set 
      {
        // Setting lastLoginTimeSpecified to true on an absent value stores 0, so the message then
        // carries tag 15 with value 0.
        if (value == (_lastLoginTime == null))
          _lastLoginTime = value ? this.lastLoginTime : (long?)null;
      }
    }

    private bool ShouldSerializelastLoginTime() { return lastLoginTimeSpecified; }
    private void ResetlastLoginTime() { lastLoginTimeSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"vipExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vipExp
    {
      get { return _vipExp ?? default(int); }
      set { _vipExp = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool vipExpSpecified
    {
      get { return _vipExp != null; }
      set 
      {
        if (value == (_vipExp == null))
          _vipExp = value ? this.vipExp : (int?)null;
      }
    }
    
    private bool ShouldSerializevipExp() { return vipExpSpecified; }
    private void ResetvipExp() { vipExpSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"vipLeftEffectiveDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vipLeftEffectiveDays
    {
      get { return _vipLeftEffectiveDays ?? default(int); }
      set { _vipLeftEffectiveDays = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool vipLeftEffectiveDaysSpecified
    {
      get { return _vipLeftEffectiveDays != null; }
      set 
      {
        if (value == (_vipLeftEffectiveDays == null))
          _vipLeftEffectiveDays = value ? this.vipLeftEffectiveDays : (int?)null;
      }
    }

    private bool ShouldSerializevipLeftEffectiveDays() { return vipLeftEffectiveDaysSpecified; }
    private void ResetvipLeftEffectiveDays() { vipLeftEffectiveDaysSpecified = false; }
    
    /// <summary>
    /// speakerCount, signCardCount and newGuideProgress follow the same optional pattern under tags
    /// 18 to 20.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"speakerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set 
      {
        if (value == (_speakerCount == null))
          _speakerCount = value ? this.speakerCount : (int?)null;
      }
    }

    private bool ShouldSerializespeakerCount() { return speakerCountSpecified; }
    private void ResetspeakerCount() { speakerCountSpecified = false; }

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"signCardCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        if (value == (_signCardCount == null))
          _signCardCount = value ? this.signCardCount : (int?)null;
      }
    }

    private bool ShouldSerializesignCardCount() { return signCardCountSpecified; }
    private void ResetsignCardCount() { signCardCountSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"newGuideProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int newGuideProgress
    {
      get { return _newGuideProgress ?? default(int); }
      set { _newGuideProgress = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool newGuideProgressSpecified
    {
      get { return _newGuideProgress != null; }
      set 
      {
        if (value == (_newGuideProgress == null))
          _newGuideProgress = value ? this.newGuideProgress : (int?)null;
      }
    }

    private bool ShouldSerializenewGuideProgress() { return newGuideProgressSpecified; }
    private void ResetnewGuideProgress() { newGuideProgressSpecified = false; }
    
    /// <summary>
    /// Repeated tag 21 of nested messages, each written as its own length-delimited entry; within
    /// this class only Clear empties it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, Name=@"tournamentRoomApplyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FishingTournamentRoomApplyInfo> tournamentRoomApplyInfo
    {
      get { return _tournamentRoomApplyInfo; }
    }

    /// <summary>
    /// Tags 22 to 24 resume the optional int pattern after the list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"huaFeiQuan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int huaFeiQuan
    {
      get { return _huaFeiQuan ?? default(int); }
      set { _huaFeiQuan= value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool huaFeiQuanSpecified
    {
      get { return _huaFeiQuan != null; }
      set 
      {
        if (value == (_huaFeiQuan == null))
          _huaFeiQuan = value ? this.huaFeiQuan : (int?)null;
      }
    }
    
    private bool ShouldSerializehuaFeiQuan() { return huaFeiQuanSpecified; }
    private void ResethuaFeiQuan() { huaFeiQuanSpecified = false; }

    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"wechatRedPacket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int wechatRedPacket
    {
      get { return _wechatRedPacket ?? default(int); }
      set { _wechatRedPacket= value; }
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

    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"attackCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attackCount
    {
      get { return _attackCount ?? default(int); }
      set { _attackCount= value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool attackCountSpecified
    {
      get { return _attackCount != null; }
      set 
      {
        if (value == (_attackCount == null))
          _attackCount = value ? this.attackCount : (int?)null;
      }
    }

    private bool ShouldSerializeattackCount() { return attackCountSpecified; }
    private void ResetattackCount() { attackCountSpecified = false; }

    /// <summary>
    /// Declared beside its property rather than with the fields above; placement does not affect
    /// wire order, which comes from the ProtoMember numbers.
    /// </summary>
    private string _account;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string account
    {
      // Reads as an empty string when null, so account never returns null even when tag 25 is
      // absent; use accountSpecified to tell absent from empty.
      get { return _account ?? ""; }
      // Assigning null here makes the field absent, the same as setting accountSpecified to false.
      set { _account = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool accountSpecified
    {
      get { return _account != null; }
      set 
      {
        // Turning the flag on for a null account stores this.account, which is an empty string, so
        // tag 25 is then sent as a zero-length string.
        if (value == (_account == null))
          _account = value ? this.account : (string)null;
      }
    }

    private bool ShouldSerializeaccount() { return accountSpecified; }
    private void Resetaccount() { accountSpecified = false; }

    /// <summary>
    /// Same optional int pattern as the fields above, under tag 26.
    /// </summary>
    private int? _loginRewardStatus;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"loginRewardStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int loginRewardStatus
    {
      get { return _loginRewardStatus ?? default(int); }
      set { _loginRewardStatus = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool loginRewardStatusSpecified
    {
      get { return _loginRewardStatus != null; }
      set 
      {
        if (value == (_loginRewardStatus == null))
          _loginRewardStatus = value ? this.loginRewardStatus : (int?)null;
      }
    }

    private bool ShouldSerializeloginRewardStatus() { return loginRewardStatusSpecified; }
    private void ResetloginRewardStatus() { loginRewardStatusSpecified = false; }
    
  }
}
