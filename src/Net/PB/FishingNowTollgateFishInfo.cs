/*
 * Packet 40007, holding a repeated list of FishingNowFishInfo entries under tag 1.
 */
namespace Galvaro.Net.PB
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FishingNowTollgateFishInfo")]
  public class FishingNowTollgateFishInfo : FishingMsgDataBase
  {
    /// <summary>
    /// Empties the list in place, so the same instance and list can be refilled.
    /// </summary>
    public override void Clear() {        fishinfo.Clear();        }
    public FishingNowTollgateFishInfo() {}
    
    private readonly global::System.Collections.Generic.List<FishingNowFishInfo> _fishinfo = new global::System.Collections.Generic.List<FishingNowFishInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"fishinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FishingNowFishInfo> fishinfo
    {
      get { return _fishinfo; }
    }

    public override int Id
    {
        get { return 40007; }
    }
  }

}
