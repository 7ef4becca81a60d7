/*
 * Packet 40074, carrying a required index, an optional result and a repeated list of
 * FishingItemPair rewards.
 */
namespace Galvaro.Net.PB
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FishingNewGuideReqRes")]
  public class FishingNewGuideReqRes : FishingMsgDataBase
  {
    /// <summary>
    /// Resets the object in place instead of replacing it. rewardItem is emptied with List.Clear,
    /// so any existing references to that list stay valid.
    /// </summary>
    public override void Clear() { _nIndex = 0; 
        _nResult = new int();

        rewardItem.Clear();        }
    public FishingNewGuideReqRes() {}
    
    private int _nIndex;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nIndex
    {
      get { return _nIndex; }
      set { _nIndex = value; }
    }
    /// <summary>
    /// Only nResult has a Specified flag. nIndex is required and is always written.
    /// </summary>
    private int? _nResult = default(int?);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nResult
    {
      get { return _nResult ?? default(int); }
      set { _nResult = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nResultSpecified
    {
      get { return _nResult != null; }
      set { if (value == (_nResult == null)) _nResult = value ? this.nResult : (int?)null; }
    }
    private bool ShouldSerializenResult() { return nResultSpecified; }
    private void ResetnResult() { nResultSpecified = false; }
    
    /// <summary>
    /// Readonly and get-only. Deserializing into an instance that was not cleared appends to the
    /// rewards already in this list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FishingItemPair> _rewardItem = new global::System.Collections.Generic.List<FishingItemPair>();
    [global::ProtoBuf.ProtoMember(3, Name=@"rewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FishingItemPair> rewardItem
    {
      get { return _rewardItem; }
    }

    public override int Id
    {
        get { return 40074; }
    }
  }

}
