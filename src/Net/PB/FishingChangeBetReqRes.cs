/*
 * Defines a five-field message that is registered under packet ID 40012. It has four required
 * fields and an optional power that follows the nullable Specified pattern. Clear resets every
 * field for reuse.
 */
namespace Galvaro.Net.PB
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract()]
  public class FishingChangeBetReqRes : FishingMsgDataBase
  {
    private int _result;
    private uint _seatID;
    private uint _changeBetIndex;
    private int _skinIndex;
    private int? _power;
    public override void RegisterToChannelHelper(NetworkChannelHelper channelHelper)
    {
      channelHelper.RegisterPacket(40012, typeof(FishingChangeBetReqRes));
    }

    public override void Clear()
    {
      result = 0;
      seatID = 0;
      changeBetIndex = 0;
      skinIndex = 0;
      // Clear sets power to 1, not 0, and because assignment fills the nullable field,
      // powerSpecified is true afterwards and a cleared object writes tag 5 as 1.
      power = 1;
    }

    public FishingChangeBetReqRes() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"seatID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint seatID
    {
      get { return _seatID; }
      set { _seatID = value; }
    }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"changeBetIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint changeBetIndex
    {
      get { return _changeBetIndex; }
      set { _changeBetIndex = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"skinIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skinIndex
    {
      get { return _skinIndex; }
      set { _skinIndex = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int power
    {
      // Reads 0 when tag 5 is absent, which differs from the 1 that Clear stores; check
      // powerSpecified to tell them apart.
      get { return _power ?? default(int); }
      set { _power = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool powerSpecified
    {
      get { return _power != null; }
      set 
      {
        if (value == (_power == null))
          _power = value ? this.power : (int?)null;
      }
    }
    
    private bool ShouldSerializepower() { return powerSpecified; }
    private void Resetpower() { powerSpecified = false; }
  }
}
