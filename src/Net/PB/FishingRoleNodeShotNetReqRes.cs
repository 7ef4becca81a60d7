/*
 * Response message for a shot, registered under packet id 40011. It mixes optional members
 * (result, shotID, petType and a nested deadFishInfo), which are omitted when unset, with required
 * members (seatID, fishMoney, currentSpiritValue), which are always written. Clear returns the
 * optional members to absent by writing their backing fields directly, which the property setters
 * cannot do.
 */
using global::System;
using global::ProtoBuf;

namespace Galvaro.Net.PB {
  [global::System.Serializable()]
  [ProtoContract()]
  public class FishingRoleNodeShotNetReqRes:FishingMsgDataBase {
    public override void RegisterToChannelHelper(NetworkChannelHelper channelHelper) {
      channelHelper.RegisterPacket(40011u, typeof(FishingRoleNodeShotNetReqRes));
    }

    /// <summary>
    /// Assigning result = 0 would store 0 and mark it present; writing default(int?) to the backing
    /// field returns result, shotID and petType to unspecified. The required numbers are simply set
    /// to 0.
    /// </summary>
    public override void Clear() {
      _result = default(int?);
      _shotID = default(uint?);
      seatID = 0;
      fishMoney = 0;
      currentSpiritValue = 0;
      _petType = default(int?);
      // The nested message is emptied through its shotFishInfo before the reference is dropped, so
      // any other code still holding that same object sees it emptied; when the field is already
      // null, nothing is touched.
      if (_deadFishInfo != null) {
        _deadFishInfo.shotFishInfo.Clear();
        _deadFishInfo = null;
      }
    }

    private int? _result;
    
    private uint? _shotID;
    
    private uint _seatID;
    
    /// <summary>
    /// fishMoney is a signed 64-bit amount; a negative value such as -5 becomes a ten-byte varint
    /// under TwosComplement.
    /// </summary>
    private long _fishMoney;
    
    private int _currentSpiritValue;
    
    private int? _petType;
    
    private FishingDeadFishInfo _deadFishInfo = null;
    
    public FishingRoleNodeShotNetReqRes() {
    }
    
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    public int result {
      get {
        return _result ?? default(int);
      }
      set {
        _result = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool resultSpecified {
      get {
        return _result != null;
      }
      set {
        if (value == (_result == null))
          
          _result = value ? this.result : (int?)null;
      }
    }
    
    private bool ShouldSerializeresult() {
      return resultSpecified;
    }
    
    private void Resetresult() {
      resultSpecified = false;
    }
    
    [ProtoMember(2, IsRequired = false, Name=@"shotID", DataFormat = DataFormat.TwosComplement)]
    public uint shotID {
      get {
        return _shotID ?? default(uint);
      }
      set {
        _shotID = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool shotIDSpecified {
      get {
        return _shotID != null;
      }
      set {
        if (value == (_shotID == null))
          
          _shotID = value ? this.shotID : (uint?)null;
      }
    }
    
    private bool ShouldSerializeshotID() {
      return shotIDSpecified;
    }
    
    private void ResetshotID() {
      shotIDSpecified = false;
    }
    
    /// <summary>
    /// Required and non-nullable: seatID is written even when 0 and has no Specified or
    /// ShouldSerialize pair.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"seatID", DataFormat = DataFormat.TwosComplement)]
    public uint seatID {
      get {
        return _seatID;
      }
      set {
        _seatID = value;
      }
    }
    [ProtoMember(4, IsRequired = true, Name=@"fishMoney", DataFormat = DataFormat.TwosComplement)]
    public long fishMoney {
      get {
        return _fishMoney;
      }
      set {
        _fishMoney = value;
      }
    }
    [ProtoMember(5, IsRequired = true, Name=@"currentSpiritValue", DataFormat = DataFormat.TwosComplement)]
    public int currentSpiritValue {
      get {
        return _currentSpiritValue;
      }
      set {
        _currentSpiritValue = value;
      }
    }
    
    [ProtoMember(6, IsRequired = false, Name=@"petType", DataFormat = DataFormat.TwosComplement)]
    public int petType {
      get {
        return _petType ?? default(int);
      }
      set {
        _petType = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool petTypeSpecified {
      get {
        return _petType != null;
      }
      set {
        if (value == (_petType == null))
          
          _petType = value ? this.petType : (int?)null;
      }
    }
    
    private bool ShouldSerializepetType() {
      return petTypeSpecified;
    }
    
    private void ResetpetType() {
      petTypeSpecified = false;
    }
    
    /// <summary>
    /// Nested message as field 7. A null value means absent and nothing is written, and
    /// DefaultValue(null) records that null is its default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"deadFishInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FishingDeadFishInfo deadFishInfo {
      get { return _deadFishInfo; }
      set { _deadFishInfo = value; }
    }
  }
}
