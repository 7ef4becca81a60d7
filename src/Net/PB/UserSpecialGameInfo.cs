/*
 * Defines a protobuf-net message pairing a required user ID with three optional values: a game
 * code, an item ID and an item value. Each optional value is kept in a nullable field, so presence
 * is tracked apart from the value. The getter returns 0 when the value is absent, and the matching
 * ...Specified property reports or changes presence. protobuf-net calls the ShouldSerialize...
 * methods to skip absent fields when writing and the Reset... methods to clear them.
 */
namespace Galvaro.Net.PB
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract()]
  public class UserSpecialGameInfo
  {
    private ulong _userID;
    private int? _gameCode;
    private int? _itemID;
    private long? _itemValue;
    /// <summary>
    /// Required and held in a plain field, so it is written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong userID
    {
      get { return _userID; }
      set { _userID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gameCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gameCode
    {
      get { return _gameCode ?? default(int); }
      set { _gameCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gameCodeSpecified
    {
      get { return _gameCode != null; }
      // Acts only when the requested presence differs from the current one: turning presence on
      // for an absent value stores 0 (the getter's default), turning it off stores null, and
      // setting it to its current state does nothing.
      set { if (value == (_gameCode == null)) _gameCode = value ? this.gameCode : (int?)null; }
    }
    private bool ShouldSerializegameCode() { return gameCodeSpecified; }
    private void ResetgameCode() { gameCodeSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int itemID
    {
      get { return _itemID ?? default(int); }
      set { _itemID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool itemIDSpecified
    {
      get { return _itemID != null; }
      set { if (value == (_itemID == null)) _itemID = value ? this.itemID : (int?)null; }
    }
    private bool ShouldSerializeitemID() { return itemIDSpecified; }
    private void ResetitemID() { itemIDSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"itemValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long itemValue
    {
      // Reading 0 here does not show whether a value was sent; itemValueSpecified tells an
      // explicit 0 from an absent one.
      get { return _itemValue ?? default(long); }
      set { _itemValue = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool itemValueSpecified
    {
      get { return _itemValue != null; }
      set { if (value == (_itemValue == null)) _itemValue = value ? this.itemValue : (long?)null; }
    }
    private bool ShouldSerializeitemValue() { return itemValueSpecified; }
    private void ResetitemValue() { itemValueSpecified = false; }
  }
}
