/*
 * Wraps a single repeated list of nested entries under tag 6; tags with no member here are skipped
 * on decode. There is no Clear, so decoding into a reused instance adds to the entries already
 * there.
 */
namespace Galvaro.Net.PB
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract()]
  public class FishingDeadFishInfo
  {
    private readonly global::System.Collections.Generic.List<FishingShotDeadFishInfo> _shotFishInfo = new global::System.Collections.Generic.List<FishingShotDeadFishInfo>();
    public FishingDeadFishInfo() {}
    
    [global::ProtoBuf.ProtoMember(6, Name=@"shotFishInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FishingShotDeadFishInfo> shotFishInfo
    {
      get { return _shotFishInfo; }
    }
  }
}
