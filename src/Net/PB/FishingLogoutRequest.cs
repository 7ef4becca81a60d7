/*
 * A logout packet numbered 40028 whose only body field is the required userID.
 */
namespace Galvaro.Net.PB
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract()]
  public class FishingLogoutRequest : FishingMsgDataBase
  {
    /// <summary>
    /// Clear sets userID back to 0; because the field is required, a cleared packet still writes
    /// that 0.
    /// </summary>
    public override void Clear() { _userID = 0; }
    public FishingLogoutRequest() {}
    
    private ulong _userID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong userID
    {
      get { return _userID; }
      set { _userID = value; }
    }
    public override int Id
    {
      get{ return 40028;}
    }
  }

}
