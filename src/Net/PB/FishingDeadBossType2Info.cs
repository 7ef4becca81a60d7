/*
 * Plain nested contract of two required numbers. It does not derive from FishingMsgDataBase, so it
 * has no packet ID or Clear of its own.
 */
namespace Galvaro.Net.PB
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract()]
  public class FishingDeadBossType2Info
  {
    private int _nRewardMultiple;
    private long _nRwardMoney;
    public FishingDeadBossType2Info() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nRewardMultiple", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRewardMultiple
    {
      get { return _nRewardMultiple; }
      set { _nRewardMultiple = value; }
    }
    
    /// <summary>
    /// nRwardMoney is a signed 64-bit plain varint, so a negative amount takes 10 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nRwardMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nRwardMoney
    {
      get { return _nRwardMoney; }
      set { _nRwardMoney = value; }
    }
  }
}
