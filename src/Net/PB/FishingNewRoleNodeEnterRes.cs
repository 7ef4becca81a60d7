/*
 * Packet 40002, made of two repeated lists under separate tags: one of FishingBasicUserInfo and
 * one of FishingSameTableRoleNodeInfo.
 */
namespace Galvaro.Net.PB
{

  [global::System.Serializable, global::ProtoBuf.ProtoContract()]
  public class FishingNewRoleNodeEnterRes : FishingMsgDataBase
  {
    /// <summary>
    /// Empties both lists in place, keeping the same list objects, so one instance can be refilled
    /// and reused.
    /// </summary>
    public override void Clear() {        fishBasicUserInfo.Clear();        sameTableRoleNodeInfo.Clear();        }
    public FishingNewRoleNodeEnterRes() {}

    private readonly global::System.Collections.Generic.List<FishingBasicUserInfo> _fishBasicUserInfo = new global::System.Collections.Generic.List<FishingBasicUserInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"fishBasicUserInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FishingBasicUserInfo> fishBasicUserInfo
    {
      get { return _fishBasicUserInfo; }
    }
  
    /// <summary>
    /// Nothing here ties this list's length or order to fishBasicUserInfo; an entry has no shown
    /// link to the same index in the other list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FishingSameTableRoleNodeInfo> _sameTableRoleNodeInfo = new global::System.Collections.Generic.List<FishingSameTableRoleNodeInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"sameTableRoleNodeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FishingSameTableRoleNodeInfo> sameTableRoleNodeInfo
    {
      get { return _sameTableRoleNodeInfo; }
    }

    public override int Id
    {
        get { return 40002; }
    }
  }

}
