/*
 * Defines a protobuf-net message holding a VIP level and a reward status, both required ints. It
 * derives from FishingMsgDataBase and overrides that base's Clear to set both values back to 0.
 */
namespace Galvaro.Net.PB
{

  [global::System.Serializable, global::ProtoBuf.ProtoContract()]
  public class UserVipRewardStatus : FishingMsgDataBase
  {
    private int _vipLevel;
    private int _rewardStatus;
    public override void Clear()
    {
      vipLevel = 0;
      rewardStatus = 0;
    }
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rewardStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rewardStatus
    {
      get { return _rewardStatus; }
      set { _rewardStatus = value; }
    }
  }

}
