/*
 * Six required uint fields describing one fish entry; this is the element type of
 * FishingNowTollgateFishInfo.fishinfo. It is a plain contract rather than a packet, so it has no
 * Id and no Clear.
 */
namespace Galvaro.Net.PB
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract()]
  public class FishingNowFishInfo
  {
    public FishingNowFishInfo() {}
    
    /// <summary>
    /// Every field in this class is required, so all six are written on each serialization even
    /// when they are 0, and none has a Specified flag. A new instance holds 0 in each.
    /// </summary>
    private uint _fishType;
    /// <summary>
    /// TwosComplement on a uint writes a plain varint: small values take one byte and the largest
    /// take five.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fishType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint fishType
    {
      get { return _fishType; }
      set { _fishType = value; }
    }
    private uint _fishMainID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"fishMainID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint fishMainID
    {
      get { return _fishMainID; }
      set { _fishMainID = value; }
    }
    private uint _flag;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
    private uint _fishTrackID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"fishTrackID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint fishTrackID
    {
      get { return _fishTrackID; }
      set { _fishTrackID = value; }
    }
    private uint _fishScriptID;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"fishScriptID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint fishScriptID
    {
      get { return _fishScriptID; }
      set { _fishScriptID = value; }
    }
    private uint _createFrame;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"createFrame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint createFrame
    {
      get { return _createFrame; }
      set { _createFrame = value; }
    }

  }
}
