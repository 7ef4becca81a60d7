/*
 * Defines a protobuf-net message contract for a user record: six required scalar fields, forty-two
 * optional fields and one repeated list of nested UserSpecialGameInfo entries. Required members
 * sit in plain fields and are always written. Each optional member keeps a nullable backing field
 * where null means absent. It also has a value property that reads absent as empty or zero, a
 * Specified flag, and private ShouldSerialize and Reset helpers matched to the property by name.
 * The backing fields are the only state, and no call order is needed: assigning a value marks it
 * present, and clearing its flag removes it.
 */
namespace Galvaro.Net.PB 
{
  /// <summary>
  /// Serializable marks the type for runtime serializers that honour that attribute. ProtoContract
  /// with an explicit Name fixes the message name protobuf-net reports, for instance when it emits
  /// a schema, whatever the C# class is later called.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DetailUserInfo")]
  public class DetailUserInfo
  {
    /// <summary>
    /// The backing fields for the six required members hold plain values with no presence tracking,
    /// so a zero count and a count never set look the same to readers and to the serializer.
    /// </summary>
    private ulong _userID;
    private uint _winCount;
    private uint _lostCount;
    private uint _drawCount;
    /// <summary>
    /// Unlike the other strings, _gift has no initializer and its getter has no empty-string
    /// fallback, so a new instance reads gift as null until something assigns it.
    /// </summary>
    private string _gift;
    private int _speakerCount;
    private string _password;
    private string _user_email;
    private string _user_device_id;
    /// <summary>
    /// From here on every value-type field is nullable. Null records that the optional field is
    /// absent, and only the property setters or a Specified setter make it non-null, so a freshly
    /// constructed object has none of its optional fields present.
    /// </summary>
    private int? _wallet = default(int?);
    private string _ip;
    private string _mac;
    private int? _isblock = default(int?);
    private string _channel_id;
    private string _activate_device;
    private string _uuid;
    private string _location;
    private string _officalgiftinfo;
    private int? _consecutive_login = default(int?);
    private string _registertime;
    private string _lastlogintime;
    private string _property;
    private long? _lastlogintime_int = default(long?);
    private long? _gift_given_time = default(long?);
    private long? _viplasteffectivetime = default(long?);
    private long? _totalbuychips = default(long?);
    private long? _monthbuychips = default(long?);
    private uint? _totalcompetitiontimes = default(uint?);
    private string _mobilenumber;
    private long? _selfpooltotalwin = default(long?);
    private long? _selfpooltotalcost = default(long?);
    private int? _selfpooltotalgametime = default(int?);
    private uint? _BuySpecialGoodsFirst = default(uint?);
    private long? _vip_left_seconds = default(long?);
    private long? _fishexp = default(long?);
    private long? _fishlevel = default(long?);
    private long? _fishpowerpool = default(long?);
    private long? _payContribution = default(long?);
    private int? _payBonusGameCount = default(int?);
    private int? _winCountGuanDan = default(int?);
    private int? _loseCountGuanDan = default(int?);
    private string _lastLoginIp;
    private string _lastLoginMac;
    private long? _lastModifyNickTime = default(long?);
    private long? _lastUnbindMobileTime = default(long?);
    private int? _newUserBenefitStatus= default(int?);
    private int? _guildID = default(int?);
    private bool? _isInRedList = default(bool?);
    /// <summary>
    /// Readonly and created at construction, so the repeated field 49 is never null on any
    /// instance; callers and the deserializer fill it in place rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Galvaro.Net.PB.UserSpecialGameInfo> _specialGameInfo = new global::System.Collections.Generic.List<global::Galvaro.Net.PB.UserSpecialGameInfo>();

    /// <summary>
    /// Tag numbers such as 1 are each member's wire identity, so changing a number or a member's
    /// type breaks agreement with any peer built from the same schema. IsRequired makes
    /// protobuf-net write the field even when it holds 0. TwosComplement on this ulong gives a
    /// plain varint: 300 becomes the two bytes 0xAC 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong userID
    {
      get { return _userID; }
      set { _userID = value; }
    }

    /// <summary>
    /// winCount, lostCount and drawCount are unsigned, so their plain varint never grows past five
    /// bytes and can never carry a negative value; 127 fits in one byte and 128 needs two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint winCount
    {
      get { return _winCount; }
      set { _winCount = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint lostCount
    {
      get { return _lostCount; }
      set { _lostCount = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint drawCount
    {
      get { return _drawCount; }
      set { _drawCount = value; }
    }
    
    /// <summary>
    /// A required string, written as a length-prefixed UTF-8 value. Because the getter hands back
    /// the raw field, callers here can receive null, which the optional string properties below
    /// never return.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
           
    public string gift
    {
      get { return _gift; }
      set { _gift = value; }
    }

    /// <summary>
    /// speakerCount is signed and uses TwosComplement rather than zigzag encoding. Any negative
    /// value, even -1, is sign-extended to 64 bits and costs ten bytes on the wire, while 0 through
    /// 127 take one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int speakerCount
    {
      get { return _speakerCount; }
      set { _speakerCount = value; }
    }

    /// <summary>
    /// Field 7 opens the pattern that every optional member below repeats: a value property, a
    /// Specified flag over the backing field, and private ShouldSerialize and Reset methods that
    /// forward to that flag. IsRequired = false lets protobuf-net skip the field whenever
    /// ShouldSerializepassword reports it absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password
    {
      // Absent reads as the empty string, so password alone cannot tell an unset field from one
      // explicitly set to ""; passwordSpecified is what distinguishes them.
      get { return _password ?? ("");  }
      set { _password = value; }
    }
    /// <summary>
    /// XmlIgnore keeps the presence flag out of XML output, and Browsable(false) hides it from
    /// property grids, so only the value property shows there.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool passwordSpecified
    {
      // Presence depends only on the backing field being non-null; assigning "" through the setter
      // counts as present.
      get { return _password != null; }
      // The guard acts only when the flag would change. In the four cases: true on an absent field
      // compares true == true and stores the getter's fallback "", so the field becomes present
      // and empty. True on a present field leaves it alone. False on a present field stores null,
      // and false on an absent field does nothing. Assigning null straight to password has the
      // same effect as setting the flag false.
      set { if (value == (_password == null)) _password = value ? this.password : null; }
    }
    /// <summary>
    /// protobuf-net consults this by name before writing field 7, so an absent password produces no
    /// bytes at all rather than an empty string.
    /// </summary>
    private bool ShouldSerializepassword() { return passwordSpecified; }
    /// <summary>
    /// Reset clears presence by going through the flag setter, which nulls the field only if it was
    /// present.
    /// </summary>
    private void Resetpassword() { passwordSpecified = false; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_email 
    {
      // Same fallback rule as password: an email that was never received reads as "" rather than
      // null.
      get { return _user_email ?? ""; }
      set { _user_email = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_emailSpecified
    {
      get { return _user_email != null; }
      set { if (value == (_user_email == null)) _user_email = value ? this.user_email : null; }
    }
    private bool ShouldSerializeuser_email() { return user_emailSpecified; }
    private void Resetuser_email() { user_emailSpecified = false; }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_device_id 
    {
      get { return _user_device_id ?? ""; }
      set { _user_device_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool user_device_idSpecified
    {
      get { return _user_device_id != null; }
      set { if (value == (_user_device_id == null)) _user_device_id = value ? this.user_device_id : null; }
    }
    private bool ShouldSerializeuser_device_id() { return user_device_idSpecified; }
    private void Resetuser_device_id() { user_device_idSpecified = false; }
    
    /// <summary>
    /// wallet is the first optional value-type member. It follows the same pattern with an int?
    /// backing field and signed TwosComplement encoding, so a negative wallet value costs ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int wallet 
    {
      // Absent reads as 0, so a stored 0 and a missing field look identical through this property;
      // walletSpecified tells them apart.
      get { return _wallet ?? default(int);  }
      // Any assignment, including wallet = 0, makes the field present, so it is written even
      // though its value equals the default.
      set { _wallet = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool walletSpecified
    {
      get { return _wallet != null; }
      // For value types the flag setter fills an absent field with the getter's fallback. Setting
      // walletSpecified = true on a fresh object stores 0, and setting it false afterwards
      // restores null.
      set { if (value == (_wallet == null)) _wallet = value ? this.wallet : default(int?); }
    }
    private bool ShouldSerializewallet() { return walletSpecified; }
    private void Resetwallet() { walletSpecified = false; }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ip 
    {
      get { return _ip ?? ""; }
      set { _ip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool ipSpecified
    {
      get { return _ip != null; }
      // Setting ipSpecified = true on an absent ip stores "", so the message then carries an empty
      // string for field 11 instead of omitting it.
      set { if (value == (_ip == null)) _ip = value ? this.ip : null; }
    }
    private bool ShouldSerializeip() { return ipSpecified; }
    private void Resetip() { ipSpecified = false; }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mac 
    {
      get { return _mac ?? ""; }
      set { _mac = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool macSpecified
    {
      get { return _mac != null; }
      set { if (value == (_mac == null)) _mac = value ? this.mac : null; }
    }
    private bool ShouldSerializemac() { return macSpecified; }
    private void Resetmac() { macSpecified = false; }

    /// <summary>
    /// isblock follows the int pattern of wallet: absent reads as 0, and only isblockSpecified
    /// shows whether a 0 was actually sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int isblock 
    {
      get { return _isblock ?? default(int);  }
      set { _isblock = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool isblockSpecified
    {
      get { return _isblock != null; }
      set { if (value == (_isblock == null)) _isblock = value ? this.isblock : default(int?); }
    }
    private bool ShouldSerializeisblock() { return isblockSpecified; }
    private void Resetisblock() { isblockSpecified = false; }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel_id 
    {
      get { return _channel_id ?? ""; }
      set { _channel_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool channel_idSpecified
    {
      get { return _channel_id != null; }
      set { if (value == (_channel_id == null)) _channel_id = value ? this.channel_id : null; }
    }
    private bool ShouldSerializechannel_id() { return channel_idSpecified; }
    private void Resetchannel_id() { channel_idSpecified = false; }
    /// <summary>
    /// Field 15 is the last tag whose key fits in one byte: (15 &lt;&lt; 3) | 2 = 122 for this
    /// length-delimited string.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string activate_device 
    {
      get { return _activate_device ?? ""; }
      set { _activate_device = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool activate_deviceSpecified
    {
      get { return _activate_device != null; }
      set { if (value == (_activate_device == null)) _activate_device = value ? this.activate_device : null; }
    }
    private bool ShouldSerializeactivate_device() { return activate_deviceSpecified; }
    private void Resetactivate_device() { activate_deviceSpecified = false; }

    /// <summary>
    /// From field 16 onward each key needs two bytes. (16 &lt;&lt; 3) | 2 = 130 exceeds the
    /// one-byte varint limit of 127, so every present member from here costs one extra byte of
    /// overhead.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string uuid 
    {
      get { return _uuid ?? ""; }
      set { _uuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool uuidSpecified
    {
      get { return _uuid != null; }
      set { if (value == (_uuid == null)) _uuid = value ? this.uuid : null; }
    }
    private bool ShouldSerializeuuid() { return uuidSpecified; }
    private void Resetuuid() { uuidSpecified = false; }

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string location 
    {
      get { return _location ?? ""; }
      set { _location = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool locationSpecified
    {
      get { return _location != null; }
      set { if (value == (_location == null)) _location = value ? this.location : null; }
    }
    private bool ShouldSerializelocation() { return locationSpecified; }
    private void Resetlocation() { locationSpecified = false; }

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string officalgiftinfo 
    {
      get { return _officalgiftinfo ?? ""; }
      set { _officalgiftinfo = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool officalgiftinfoSpecified
    {
      get { return _officalgiftinfo != null; }
      set { if (value == (_officalgiftinfo == null)) _officalgiftinfo = value ? this.officalgiftinfo : null; }
    }
    /// <summary>
    /// Like every ShouldSerialize method here, this returns presence, not non-emptiness, so an
    /// officalgiftinfo of "" is still written as a zero-length string.
    /// </summary>
    private bool ShouldSerializeofficalgiftinfo() { return officalgiftinfoSpecified; }
    private void Resetofficalgiftinfo() { officalgiftinfoSpecified = false; }

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int consecutive_login 
    {
      // consecutive_login reads as 0 when absent. An increment through the property, as in
      // consecutive_login++, reads the fallback 0 and stores 1, which also makes the field
      // present.
      get { return _consecutive_login ?? default(int);  }
      set { _consecutive_login = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool consecutive_loginSpecified
    {
      get { return _consecutive_login != null; }
      set { if (value == (_consecutive_login == null)) _consecutive_login = value ? this.consecutive_login : default(int?); }
    }
    private bool ShouldSerializeconsecutive_login() { return consecutive_loginSpecified; }
    private void Resetconsecutive_login() { consecutive_loginSpecified = false; }

    /// <summary>
    /// registertime and lastlogintime are carried as strings with "" fallbacks, while
    /// lastlogintime_int below is a separate signed 64-bit field; nothing in this type keeps the
    /// two in step.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string registertime 
    {
      get { return _registertime ?? ""; }
      set { _registertime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool registertimeSpecified
    {
      get { return _registertime != null; }
      set { if (value == (_registertime == null)) _registertime = value ? this.registertime : null; }
    }
    private bool ShouldSerializeregistertime() { return registertimeSpecified; }
    private void Resetregistertime() { registertimeSpecified = false; }

    [global::ProtoBuf.ProtoMember(21, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string lastlogintime 
    {
      get { return _lastlogintime ?? ""; }
      set { _lastlogintime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool lastlogintimeSpecified
    {
      get { return _lastlogintime != null; }
      set { if (value == (_lastlogintime == null)) _lastlogintime = value ? this.lastlogintime : null; }
    }
    private bool ShouldSerializelastlogintime() { return lastlogintimeSpecified; }
    private void Resetlastlogintime() { lastlogintimeSpecified = false; }

    [global::ProtoBuf.ProtoMember(22, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string property 
    {
      get { return _property ?? ""; }
      set { _property = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool propertySpecified
    {
      get { return _property != null; }
      set { if (value == (_property == null)) _property = value ? this.property : null; }
    }
    private bool ShouldSerializeproperty() { return propertySpecified; }
    private void Resetproperty() { propertySpecified = false; }

    /// <summary>
    /// Long members also use TwosComplement: values up to 127 take one byte, a value such as
    /// 1,700,000,000 takes five bytes, and any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastlogintime_int 
    {
      get { return _lastlogintime_int ?? default(long);  }
      set { _lastlogintime_int = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool lastlogintime_intSpecified
    {
      get { return _lastlogintime_int != null; }
      // Same presence rules as the int members, with 0L stored as the fallback when the flag is
      // set true on an absent field.
      set { if (value == (_lastlogintime_int == null)) _lastlogintime_int = value ? this.lastlogintime_int : default(long?); }
    }
    private bool ShouldSerializelastlogintime_int() { return lastlogintime_intSpecified; }
    private void Resetlastlogintime_int() { lastlogintime_intSpecified = false; }

    [global::ProtoBuf.ProtoMember(24, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long gift_given_time 
    {
      get { return _gift_given_time ?? default(long);  }
      set { _gift_given_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool gift_given_timeSpecified
    {
      get { return _gift_given_time != null; }
      set { if (value == (_gift_given_time == null)) _gift_given_time = value ? this.gift_given_time : default(long?); }
    }
    private bool ShouldSerializegift_given_time() { return gift_given_timeSpecified; }
    private void Resetgift_given_time() { gift_given_timeSpecified = false; }

    [global::ProtoBuf.ProtoMember(25, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long viplasteffectivetime 
    {
      get { return _viplasteffectivetime ?? default(long);  }
      set { _viplasteffectivetime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool viplasteffectivetimeSpecified
    {
      get { return _viplasteffectivetime != null; }
      set { if (value == (_viplasteffectivetime == null)) _viplasteffectivetime = value ? this.viplasteffectivetime : default(long?); }
    }
    private bool ShouldSerializeviplasteffectivetime() { return viplasteffectivetimeSpecified; }
    private void Resetviplasteffectivetime() { viplasteffectivetimeSpecified = false; }

    [global::ProtoBuf.ProtoMember(26, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long totalbuychips 
    {
      get { return _totalbuychips ?? default(long);  }
      set { _totalbuychips = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool totalbuychipsSpecified
    {
      get { return _totalbuychips != null; }
      set { if (value == (_totalbuychips == null)) _totalbuychips = value ? this.totalbuychips : default(long?); }
    }
    private bool ShouldSerializetotalbuychips() { return totalbuychipsSpecified; }
    private void Resettotalbuychips() { totalbuychipsSpecified = false; }

    [global::ProtoBuf.ProtoMember(27, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long monthbuychips 
    {
      get { return _monthbuychips ?? default(long);  }
      set { _monthbuychips = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool monthbuychipsSpecified
    {
      get { return _monthbuychips != null; }
      set { if (value == (_monthbuychips == null)) _monthbuychips = value ? this.monthbuychips : default(long?); }
    }
    private bool ShouldSerializemonthbuychips() { return monthbuychipsSpecified; }
    private void Resetmonthbuychips() { monthbuychipsSpecified = false; }

    /// <summary>
    /// totalcompetitiontimes is an optional uint. Its plain varint can never be negative and tops
    /// out at five bytes, and absence reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint totalcompetitiontimes 
    {
      get { return _totalcompetitiontimes ?? default(uint);  }
      set { _totalcompetitiontimes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool totalcompetitiontimesSpecified
    {
      get { return _totalcompetitiontimes != null; }
      set { if (value == (_totalcompetitiontimes == null)) _totalcompetitiontimes = value ? this.totalcompetitiontimes : default(uint?); }
    }
    private bool ShouldSerializetotalcompetitiontimes() { return totalcompetitiontimesSpecified; }
    private void Resettotalcompetitiontimes() { totalcompetitiontimesSpecified = false; }

    /// <summary>
    /// mobilenumber is a string member like ip and mac, so an absent number reads as "" and only
    /// mobilenumberSpecified shows it was never sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mobilenumber 
    {
      get { return _mobilenumber ?? ""; }
      set { _mobilenumber = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool mobilenumberSpecified
    {
      get { return _mobilenumber != null; }
      set { if (value == (_mobilenumber == null)) _mobilenumber = value ? this.mobilenumber : null; }
    }
    private bool ShouldSerializemobilenumber() { return mobilenumberSpecified; }
    private void Resetmobilenumber() { mobilenumberSpecified = false; }

    /// <summary>
    /// selfpooltotalwin and selfpooltotalcost are independent optional longs; nothing in this type
    /// derives one from the other or checks either against selfpooltotalgametime.
    /// </summary>
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long selfpooltotalwin 
    {
      get { return _selfpooltotalwin ?? default(long);  }
      set { _selfpooltotalwin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool selfpooltotalwinSpecified
    {
      get { return _selfpooltotalwin != null; }
      set { if (value == (_selfpooltotalwin == null)) _selfpooltotalwin = value ? this.selfpooltotalwin : default(long?); }
    }
    private bool ShouldSerializeselfpooltotalwin() { return selfpooltotalwinSpecified; }
    private void Resetselfpooltotalwin() { selfpooltotalwinSpecified = false; }

    [global::ProtoBuf.ProtoMember(31, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long selfpooltotalcost 
    {
      get { return _selfpooltotalcost ?? default(long);  }
      set { _selfpooltotalcost = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool selfpooltotalcostSpecified
    {
      get { return _selfpooltotalcost != null; }
      set { if (value == (_selfpooltotalcost == null)) _selfpooltotalcost = value ? this.selfpooltotalcost : default(long?); }
    }
    private bool ShouldSerializeselfpooltotalcost() { return selfpooltotalcostSpecified; }
    private void Resetselfpooltotalcost() { selfpooltotalcostSpecified = false; }

    [global::ProtoBuf.ProtoMember(32, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int selfpooltotalgametime 
    {
      get { return _selfpooltotalgametime ?? default(int);  }
      set { _selfpooltotalgametime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool selfpooltotalgametimeSpecified
    {
      get { return _selfpooltotalgametime != null; }
      set { if (value == (_selfpooltotalgametime == null)) _selfpooltotalgametime = value ? this.selfpooltotalgametime : default(int?); }
    }
    private bool ShouldSerializeselfpooltotalgametime() { return selfpooltotalgametimeSpecified; }
    private void Resetselfpooltotalgametime() { selfpooltotalgametimeSpecified = false; }

    [global::ProtoBuf.ProtoMember(33, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint BuySpecialGoodsFirst 
    {
      get { return _BuySpecialGoodsFirst ?? default(uint);  }
      set { _BuySpecialGoodsFirst = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool BuySpecialGoodsFirstSpecified
    {
      get { return _BuySpecialGoodsFirst != null; }
      set { if (value == (_BuySpecialGoodsFirst == null)) _BuySpecialGoodsFirst = value ? this.BuySpecialGoodsFirst : default(uint?); }
    }
    /// <summary>
    /// The ShouldSerialize and Reset methods are paired with their property purely by name,
    /// including case, as with the capital B here. Renaming the property without renaming these
    /// methods breaks that link.
    /// </summary>
    private bool ShouldSerializeBuySpecialGoodsFirst() { return BuySpecialGoodsFirstSpecified; }
    private void ResetBuySpecialGoodsFirst() { BuySpecialGoodsFirstSpecified = false; }

    [global::ProtoBuf.ProtoMember(34, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long vip_left_seconds 
    {
      get { return _vip_left_seconds ?? default(long);  }
      set { _vip_left_seconds = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool vip_left_secondsSpecified
    {
      get { return _vip_left_seconds != null; }
      set { if (value == (_vip_left_seconds == null)) _vip_left_seconds = value ? this.vip_left_seconds : default(long?); }
    }
    private bool ShouldSerializevip_left_seconds() { return vip_left_secondsSpecified; }
    private void Resetvip_left_seconds() { vip_left_secondsSpecified = false; }

    /// <summary>
    /// fishexp, fishlevel and fishpowerpool are three separate optional longs, each with its own
    /// presence flag, so a message can carry any subset of them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long fishexp 
    {
      get { return _fishexp ?? default(long);  }
      set { _fishexp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool fishexpSpecified
    {
      get { return _fishexp != null; }
      set { if (value == (_fishexp == null)) _fishexp = value ? this.fishexp : default(long?); }
    }
    private bool ShouldSerializefishexp() { return fishexpSpecified; }
    private void Resetfishexp() { fishexpSpecified = false; }

    [global::ProtoBuf.ProtoMember(36, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long fishlevel 
    {
      get { return _fishlevel ?? default(long);  }
      set { _fishlevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool fishlevelSpecified
    {
      get { return _fishlevel != null; }
      set { if (value == (_fishlevel == null)) _fishlevel = value ? this.fishlevel : default(long?); }
    }
    private bool ShouldSerializefishlevel() { return fishlevelSpecified; }
    private void Resetfishlevel() { fishlevelSpecified = false; }

    [global::ProtoBuf.ProtoMember(37, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long fishpowerpool 
    {
      get { return _fishpowerpool ?? default(long);  }
      set { _fishpowerpool = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool fishpowerpoolSpecified
    {
      get { return _fishpowerpool != null; }
      set { if (value == (_fishpowerpool == null)) _fishpowerpool = value ? this.fishpowerpool : default(long?); }
    }
    private bool ShouldSerializefishpowerpool() { return fishpowerpoolSpecified; }
    private void Resetfishpowerpool() { fishpowerpoolSpecified = false; }

    /// <summary>
    /// payContribution is a long and payBonusGameCount an int. A value above 2,147,483,647 fits
    /// only the former, and casting a long into payBonusGameCount wraps in an unchecked context.
    /// </summary>
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long payContribution 
    {
      get { return _payContribution ?? default(long);  }
      set { _payContribution = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool payContributionSpecified
    {
      get { return _payContribution != null; }
      set { if (value == (_payContribution == null)) _payContribution = value ? this.payContribution : default(long?); }
    }
    private bool ShouldSerializepayContribution() { return payContributionSpecified; }
    private void ResetpayContribution() { payContributionSpecified = false; }

    [global::ProtoBuf.ProtoMember(39, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int payBonusGameCount 
    {
      get { return _payBonusGameCount ?? default(int);  }
      set { _payBonusGameCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool payBonusGameCountSpecified
    {
      get { return _payBonusGameCount != null; }
      set { if (value == (_payBonusGameCount == null)) _payBonusGameCount = value ? this.payBonusGameCount : default(int?); }
    }
    private bool ShouldSerializepayBonusGameCount() { return payBonusGameCountSpecified; }
    private void ResetpayBonusGameCount() { payBonusGameCountSpecified = false; }

    /// <summary>
    /// winCountGuanDan and loseCountGuanDan are signed int? members, unlike the required unsigned
    /// winCount and lostCount, so they can be absent and can hold negative values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int winCountGuanDan 
    {
      get { return _winCountGuanDan ?? default(int);  }
      set { _winCountGuanDan = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool winCountGuanDanSpecified
    {
      get { return _winCountGuanDan != null; }
      set { if (value == (_winCountGuanDan == null)) _winCountGuanDan = value ? this.winCountGuanDan : default(int?); }
    }
    private bool ShouldSerializewinCountGuanDan() { return winCountGuanDanSpecified; }
    private void ResetwinCountGuanDan() { winCountGuanDanSpecified = false; }

    [global::ProtoBuf.ProtoMember(41, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int loseCountGuanDan 
    {
      get { return _loseCountGuanDan ?? default(int);  }
      set { _loseCountGuanDan = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool loseCountGuanDanSpecified
    {
      get { return _loseCountGuanDan != null; }
      set { if (value == (_loseCountGuanDan == null)) _loseCountGuanDan = value ? this.loseCountGuanDan : default(int?); }
    }
    private bool ShouldSerializeloseCountGuanDan() { return loseCountGuanDanSpecified; }
    private void ResetloseCountGuanDan() { loseCountGuanDanSpecified = false; }

    /// <summary>
    /// lastLoginIp and lastLoginMac are distinct from the ip and mac fields 11 and 12; each of the
    /// four is set and tested for presence on its own.
    /// </summary>
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string lastLoginIp 
    {
      get { return _lastLoginIp ?? ""; }
      set { _lastLoginIp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool lastLoginIpSpecified
    {
      get { return _lastLoginIp != null; }
      set { if (value == (_lastLoginIp == null)) _lastLoginIp = value ? this.lastLoginIp : null; }
    }
    private bool ShouldSerializelastLoginIp() { return lastLoginIpSpecified; }
    private void ResetlastLoginIp() { lastLoginIpSpecified = false; }

    [global::ProtoBuf.ProtoMember(43, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string lastLoginMac 
    {
      get { return _lastLoginMac ?? ""; }
      set { _lastLoginMac = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool lastLoginMacSpecified
    {
      get { return _lastLoginMac != null; }
      set { if (value == (_lastLoginMac == null)) _lastLoginMac = value ? this.lastLoginMac : null; }
    }
    private bool ShouldSerializelastLoginMac() { return lastLoginMacSpecified; }
    private void ResetlastLoginMac() { lastLoginMacSpecified = false; }

    /// <summary>
    /// lastModifyNickTime and lastUnbindMobileTime read as 0 when absent, so a test such as
    /// lastModifyNickTime == 0 cannot tell a missing field from a sent zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(44, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastModifyNickTime 
    {
      get { return _lastModifyNickTime ?? default(long);  }
      set { _lastModifyNickTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool lastModifyNickTimeSpecified
    {
      get { return _lastModifyNickTime != null; }
      set { if (value == (_lastModifyNickTime == null)) _lastModifyNickTime = value ? this.lastModifyNickTime : default(long?); }
    }
    private bool ShouldSerializelastModifyNickTime() { return lastModifyNickTimeSpecified; }
    private void ResetlastModifyNickTime() { lastModifyNickTimeSpecified = false; }

    [global::ProtoBuf.ProtoMember(45, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastUnbindMobileTime 
    {
      get { return _lastUnbindMobileTime ?? default(long);  }
      set { _lastUnbindMobileTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool lastUnbindMobileTimeSpecified
    {
      get { return _lastUnbindMobileTime != null; }
      set { if (value == (_lastUnbindMobileTime == null)) _lastUnbindMobileTime = value ? this.lastUnbindMobileTime : default(long?); }
    }
    private bool ShouldSerializelastUnbindMobileTime() { return lastUnbindMobileTimeSpecified; }
    private void ResetlastUnbindMobileTime() { lastUnbindMobileTimeSpecified = false; }

    [global::ProtoBuf.ProtoMember(46, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int newUserBenefitStatus 
    {
      get { return _newUserBenefitStatus ?? default(int);  }
      set { _newUserBenefitStatus = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool newUserBenefitStatusSpecified
    {
      get { return _newUserBenefitStatus != null; }
      set { if (value == (_newUserBenefitStatus == null)) _newUserBenefitStatus = value ? this.newUserBenefitStatus : default(int?); }
    }
    private bool ShouldSerializenewUserBenefitStatus() { return newUserBenefitStatusSpecified; }
    private void ResetnewUserBenefitStatus() { newUserBenefitStatusSpecified = false; }

    /// <summary>
    /// guildID reads as 0 when absent, so comparing it with 0 cannot separate a sent zero from a
    /// missing field; guildIDSpecified does.
    /// </summary>
    [global::ProtoBuf.ProtoMember(47, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int guildID 
    {
      get { return _guildID ?? default(int);  }
      set { _guildID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool guildIDSpecified
    {
      get { return _guildID != null; }
      set { if (value == (_guildID == null)) _guildID = value ? this.guildID : default(int?); }
    }
    private bool ShouldSerializeguildID() { return guildIDSpecified; }
    private void ResetguildID() { guildIDSpecified = false; }

    /// <summary>
    /// The only bool member. DataFormat.Default writes it as a one-byte varint, 0 or 1, after the
    /// key (48 &lt;&lt; 3) | 0 = 384, which takes two bytes, so a present isInRedList costs three
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(48, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isInRedList 
    {
      // Absent reads as false, so isInRedList == false holds both for a sent false and for no
      // field at all.
      get { return _isInRedList ?? default(bool);  }
      set { _isInRedList = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public bool isInRedListSpecified
    {
      get { return _isInRedList != null; }
      // Setting the flag true on an absent field stores false, which is then written as an
      // explicit false.
      set { if (value == (_isInRedList == null)) _isInRedList = value ? this.isInRedList : default(bool?); }
    }
    private bool ShouldSerializeisInRedList() { return isInRedListSpecified; }
    private void ResetisInRedList() { isInRedListSpecified = false; }

    /// <summary>
    /// Field 49 has no IsRequired and no Specified pattern; presence is simply whether the list has
    /// elements. Each element is written as its own field-49 entry, and an empty list writes
    /// nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(49, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Galvaro.Net.PB.UserSpecialGameInfo> specialGameInfo
    {
      // Only a getter is exposed, so the list instance is fixed for the object's lifetime.
      // protobuf-net adds decoded elements to it, so deserializing into an object that already
      // holds entries appends rather than replaces; call Clear first to start from an empty list.
      get { return _specialGameInfo; }
    }
  }
}
