/*
 * Defines a one-field message whose packet ID, 40068, comes from overriding Id rather than from
 * registering with the channel helper. Its empty Clear leaves nToken as last set.
 */
namespace Galvaro.Net.PB
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract()]
  public class FishingClientReadyReq : FishingMsgDataBase
  {
    private int _nToken;

    public override int Id
    {
      get { return 40068; }
    }
    
    public override void Clear()
    {
    }
    
    public FishingClientReadyReq() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nToken", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nToken
    {
      get { return _nToken; }
      set { _nToken = value; }
    }
  }
}
