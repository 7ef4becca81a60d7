/*
 * Binds packet IDs 42000 and 42002 to one message type, so both IDs decode into the same shape.
 * That shape is an optional result plus two repeated fields. Clear resets result and empties both
 * lists before reuse.
 */
namespace Galvaro.Net.PB
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract()]
  public class FishingCommonReqRes : FishingMsgDataBase
  {
    private int? _result;
    private readonly global::System.Collections.Generic.List<long> _paramArr = new global::System.Collections.Generic.List<long>();
    private readonly global::System.Collections.Generic.List<FishingItemPair> _itemInfoArr = new global::System.Collections.Generic.List<FishingItemPair>();

    public override void RegisterToChannelHelper(NetworkChannelHelper channelHelper)
    {
      channelHelper.RegisterPacket(42000, typeof(FishingCommonReqRes));
      channelHelper.RegisterPacket(42002, typeof(FishingCommonReqRes));
    }

    public override void Clear()
    {
      // Assigning 0 fills the nullable field, so after Clear resultSpecified is true and tag 1 is
      // written as 0 rather than left out.
      result = 0;
      paramArr.Clear();
      itemInfoArr.Clear();
    }
    
    public FishingCommonReqRes() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result ?? default(int); }
      set { _result = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool resultSpecified
    {
      get { return _result != null; }
      set 
      {
        if (value == (_result == null))
          _result = value ? this.result : (int?)null;
      }
    }
    
    private bool ShouldSerializeresult() { return resultSpecified; }
    private void Resetresult() { resultSpecified = false; }
    
    /// <summary>
    /// Repeated signed 64-bit values; with no packing option set, each element is written with its
    /// own tag, and negative values take 10 bytes each.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"paramArr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> paramArr
    {
      get { return _paramArr; }
    }

    /// <summary>
    /// Nested item messages appended to during decode; Clear is what empties this list between
    /// uses.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"itemInfoArr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FishingItemPair> itemInfoArr
    {
      get { return _itemInfoArr; }
    }
  }
}
