/*
 * Response message with two required unsigned numbers, shotID and failedType, registered with the
 * channel helper under packet id 40010.
 */
using global::System;
using global::ProtoBuf;

namespace Galvaro.Net.PB {
  [global::System.Serializable()]
  [ProtoContract()]
  public class FishingRoleNodeShotFailedRes:FishingMsgDataBase {
    /// <summary>
    /// Associates id 40010u with this type on the helper that is passed in.
    /// </summary>
    public override void RegisterToChannelHelper(NetworkChannelHelper channelHelper) {
      channelHelper.RegisterPacket(40010u, typeof(FishingRoleNodeShotFailedRes));
    }

    /// <summary>
    /// Both fields are required and non-nullable, so after Clear they are still written, as 0.
    /// </summary>
    public override void Clear() {
      shotID = 0;
      failedType = 0;
    }

    private uint _shotID;
    
    private uint _failedType;
    
    public FishingRoleNodeShotFailedRes() {
    }
    
    [ProtoMember(1, IsRequired = true, Name=@"shotID", DataFormat = DataFormat.TwosComplement)]
    public uint shotID {
      get {
        return _shotID;
      }
      set {
        _shotID = value;
      }
    }
    [ProtoMember(2, IsRequired = true, Name=@"failedType", DataFormat = DataFormat.TwosComplement)]
    public uint failedType {
      get {
        return _failedType;
      }
      set {
        _failedType = value;
      }
    }
  }
}
