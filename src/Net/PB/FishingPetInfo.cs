/*
 * Describes one pet's state as a protobuf-net message with five optional signed integers, numbered
 * 1 to 5. Each value sits in a nullable backing field whose getter turns null into 0. A Specified
 * property, together with the ShouldSerialize and Reset hooks, decides whether the value is
 * written, so only values assigned since construction, or marked present, reach the wire.
 */
using global::System;
using global::ProtoBuf;

namespace Galvaro.Net.PB {
  [global::System.Serializable()]
  [ProtoContract()]
  public class FishingPetInfo {
    /// <summary>
    /// All five fields start null, so a new FishingPetInfo serializes to an empty message; with no
    /// Clear method here, only the Specified setters or Reset hooks return them to null.
    /// </summary>
    private int? _type;
    
    private int? _adoptStatus;
    
    private int? _appearStatus;
    
    private int? _exp;
    
    private int? _currentLevel;
    
    public FishingPetInfo() {
    }
    
    /// <summary>
    /// Reads 0 when absent; assigning any value, including 0, makes type present so that it is
    /// written as field 1.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public int type {
      get {
        return _type ?? default(int);
      }
      set {
        _type = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified {
      get {
        return _type != null;
      }
      set {
        // Only a change of state does anything: true on null stores 0, false on a value stores
        // null, and a request that matches the current state leaves the field as it is.
        if (value == (_type == null))
          
          _type = value ? this.type : (int?)null;
      }
    }
    
    private bool ShouldSerializetype() {
      return typeSpecified;
    }
    
    private void Resettype() {
      typeSpecified = false;
    }
    
    /// <summary>
    /// adoptStatus and the three members after it repeat type's pattern under member numbers 2 to
    /// 5; a negative value is sign-extended and takes ten bytes.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"adoptStatus", DataFormat = DataFormat.TwosComplement)]
    public int adoptStatus {
      get {
        return _adoptStatus ?? default(int);
      }
      set {
        _adoptStatus = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool adoptStatusSpecified {
      get {
        return _adoptStatus != null;
      }
      set {
        if (value == (_adoptStatus == null))
          
          _adoptStatus = value ? this.adoptStatus : (int?)null;
      }
    }
    
    private bool ShouldSerializeadoptStatus() {
      return adoptStatusSpecified;
    }
    
    private void ResetadoptStatus() {
      adoptStatusSpecified = false;
    }
    
    [ProtoMember(3, IsRequired = false, Name=@"appearStatus", DataFormat = DataFormat.TwosComplement)]
    public int appearStatus {
      get {
        return _appearStatus ?? default(int);
      }
      set {
        _appearStatus = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool appearStatusSpecified {
      get {
        return _appearStatus != null;
      }
      set {
        if (value == (_appearStatus == null))
          
          _appearStatus = value ? this.appearStatus : (int?)null;
      }
    }
    
    private bool ShouldSerializeappearStatus() {
      return appearStatusSpecified;
    }
    
    private void ResetappearStatus() {
      appearStatusSpecified = false;
    }
    
    /// <summary>
    /// Example: exp 150 encodes as a one-byte key for field 4 followed by a two-byte varint.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
    public int exp {
      get {
        return _exp ?? default(int);
      }
      set {
        _exp = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool expSpecified {
      get {
        return _exp != null;
      }
      set {
        if (value == (_exp == null))
          
          _exp = value ? this.exp : (int?)null;
      }
    }
    
    private bool ShouldSerializeexp() {
      return expSpecified;
    }
    
    private void Resetexp() {
      expSpecified = false;
    }
    
    [ProtoMember(5, IsRequired = false, Name=@"currentLevel", DataFormat = DataFormat.TwosComplement)]
    public int currentLevel {
      get {
        return _currentLevel ?? default(int);
      }
      set {
        _currentLevel = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool currentLevelSpecified {
      get {
        return _currentLevel != null;
      }
      set {
        if (value == (_currentLevel == null))
          
          _currentLevel = value ? this.currentLevel : (int?)null;
      }
    }
    
    /// <summary>
    /// currentLevel is written only when present, so a receiver decoding into a new instance sees 0
    /// and currentLevelSpecified false when the value was omitted.
    /// </summary>
    private bool ShouldSerializecurrentLevel() {
      return currentLevelSpecified;
    }
    
    private void ResetcurrentLevel() {
      currentLevelSpecified = false;
    }
    
  }
}
