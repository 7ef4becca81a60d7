/*
 * Defines the protobuf-net contract for an envelope message and the abstract base it derives from.
 * FishingPacket carries two required header numbers, fourteen optional fields and a repeated list
 * of InnerPacket entries as member 17. Each optional field keeps a nullable backing value, or a
 * null array, so that null means absent on the wire, while its public getter returns 0 or null in
 * that case. For each optional field, a Specified property, a ShouldSerialize method and a Reset
 * method all read or change that same backing value, so the serializer writes only the fields
 * whose backing value is non-null. FishingPacketBase places the packet in the GameFramework Packet
 * hierarchy, reports Id 0 and a non-HTTP packet type, and keeps unknown wire data in an extension
 * object.
 */
using System;
using System.Collections.Generic;
using GameFramework.Network;
using ProtoBuf;
using UnityEngine;

namespace Galvaro.Net.PB {
  /// <summary>
  /// Clear resets an instance in place and keeps the same innerPacket list object, so code holding
  /// that list sees it emptied rather than replaced.
  /// </summary>
  [ProtoContract()]
  [Serializable()]
  public class FishingPacket: FishingPacketBase {
    /// <summary>
    /// version and command have plain backing fields and IsRequired members, so they are always
    /// written, even when 0, and they have no Specified pair.
    /// </summary>
    private uint _version;
    
    private uint _command;
    
    /// <summary>
    /// A null array means the bytes member is absent; an empty array is non-null and is therefore
    /// written as a zero-length field.
    /// </summary>
    private byte[] _serialized;
    
    /// <summary>
    /// Each nullable backing field from here to _gameCode uses null to mean absent; assigning
    /// through the public property, even 0, makes the field present.
    /// </summary>
    private ulong? _connectionid;
    
    private ulong? _gameserverconnectionid;
    
    private int? _targettype;
    
    private ulong? _userID;
    
    private int? _selftype;
    
    private ulong? _touserconnectionid;
    
    private ulong? _dispatchconnectionid;
    
    private ulong? _sequenceNumber;
    
    private int? _gametype;
    
    private int? _httptag;
    
    private byte[] _extraInfo;
    
    private ulong? _middleLayerServerID;
    
    private int? _gameCode;

    /// <summary>
    /// Resets the packet in place through the property setters. Assigning 0 to an optional number
    /// stores 0 rather than null, so every optional numeric field is specified after Clear. For
    /// example, connectionidSpecified becomes true and connectionid 0 is written on the next
    /// serialize. Only serialized and extraInfo return to absent, because they are set to null.
    /// </summary>
    public override void Clear() {
      serialized = null;
      version = 0;
      command = 0;
      userID = 0;
      connectionid = 0;
      gameserverconnectionid = 0;
      targettype = 0;
      selftype = 0;
      touserconnectionid = 0;
      dispatchconnectionid = 0;
      sequenceNumber = 0;
      gametype = 0;
      httptag = 0;
      extraInfo= null; 
      middleLayerServerID = 0;
      gameCode = 0;
      // Empties the readonly list instead of replacing it; the property has no setter, so this is
      // the only way here to drop entries left from earlier use.
      innerPacket.Clear();
    }

    /// <summary>
    /// Created once per instance and never reassigned; deserializing into this object adds the
    /// decoded InnerPacket items to this same list.
    /// </summary>
    private readonly List<InnerPacket> _innerPacket = new List<InnerPacket>();
    
    public FishingPacket() {
    }
    
    /// <summary>
    /// Field number 1 is the wire key. TwosComplement on an unsigned type gives a plain varint, so
    /// a version of 300 takes two bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = DataFormat.TwosComplement)]
    public uint version {
      get {
        return _version;
      }
      set {
        _version = value;
      }
    }
    
    [ProtoMember(2, IsRequired = true, Name=@"command", DataFormat = DataFormat.TwosComplement)]
    public uint command {
      get {
        return _command;
      }
      set {
        _command = value;
      }
    }
    
    /// <summary>
    /// Bytes use DataFormat.Default, which writes a length-prefixed field holding the array's raw
    /// contents.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"serialized", DataFormat = DataFormat.Default)]
    public byte[] serialized {
      get {
        // The conditional returns _serialized in both branches, so the getter yields null when the
        // member is absent.
        return _serialized == null ? null : _serialized;
      }
      set {
        _serialized = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool serializedSpecified {
      get {
        return _serialized != null;
      }
      set {
        // Trace: with value true and _serialized null, both sides are true and the assignment
        // runs; with value true and an array already set, true is compared to false and nothing
        // changes.
        if (value == (_serialized == null))
          
          _serialized = value ? this.serialized : null;
      }
    }
    
    /// <summary>
    /// protobuf-net calls ShouldSerialize plus the member name before writing a member, so a false
    /// result here leaves field 3 out of the output.
    /// </summary>
    private bool ShouldSerializeserialized() {
      return serializedSpecified;
    }
    
    /// <summary>
    /// Reset plus the member name is the matching hook for returning the member to its unset state;
    /// it goes through the Specified setter to null the array.
    /// </summary>
    private void Resetserialized() {
      serializedSpecified = false;
    }
    
    /// <summary>
    /// An absent value reads as 0 through the ?? fallback, so callers cannot tell an unsent id from
    /// a sent 0 without checking connectionidSpecified.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"connectionid", DataFormat = DataFormat.TwosComplement)]
    public ulong connectionid {
      get {
        return _connectionid ?? default(ulong);
      }
      set {
        _connectionid = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool connectionidSpecified {
      get {
        return _connectionid != null;
      }
      set {
        // Example: with _connectionid null, setting connectionidSpecified to true stores the
        // getter's fallback 0, so field 4 is then written as 0; setting it to false while it holds
        // 42 stores null and the field is dropped.
        if (value == (_connectionid == null))
          
          _connectionid = value ? this.connectionid : (ulong?)null;
      }
    }
    
    /// <summary>
    /// Presence alone decides whether field 4 is emitted; a value of 0 is still written once it is
    /// present.
    /// </summary>
    private bool ShouldSerializeconnectionid() {
      return connectionidSpecified;
    }
    
    private void Resetconnectionid() {
      connectionidSpecified = false;
    }
    
    [ProtoMember(5, IsRequired = false, Name=@"gameserverconnectionid", DataFormat = DataFormat.TwosComplement)]
    public ulong gameserverconnectionid {
      get {
        return _gameserverconnectionid ?? default(ulong);
      }
      set {
        _gameserverconnectionid = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gameserverconnectionidSpecified {
      get {
        return _gameserverconnectionid != null;
      }
      set {
        if (value == (_gameserverconnectionid == null))
          
          _gameserverconnectionid = value ? this.gameserverconnectionid : (ulong?)null;
      }
    }
    
    private bool ShouldSerializegameserverconnectionid() {
      return gameserverconnectionidSpecified;
    }
    
    private void Resetgameserverconnectionid() {
      gameserverconnectionidSpecified = false;
    }
    
    /// <summary>
    /// Signed int with TwosComplement: a negative targettype such as -1 is sign-extended to 64 bits
    /// and takes ten bytes on the wire.
    /// </summary>
    [ProtoMember(6, IsRequired = false, Name=@"targettype", DataFormat = DataFormat.TwosComplement)]
    public int targettype {
      get {
        return _targettype ?? default(int);
      }
      set {
        _targettype = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool targettypeSpecified {
      get {
        return _targettype != null;
      }
      set {
        if (value == (_targettype == null))
          
          _targettype = value ? this.targettype : (int?)null;
      }
    }
    
    private bool ShouldSerializetargettype() {
      return targettypeSpecified;
    }
    
    private void Resettargettype() {
      targettypeSpecified = false;
    }
    
    /// <summary>
    /// userID follows the connectionid pattern; Clear sets it to 0, so after a reset it is present
    /// as 0 rather than absent.
    /// </summary>
    [ProtoMember(7, IsRequired = false, Name=@"userID", DataFormat = DataFormat.TwosComplement)]
    public ulong userID {
      get {
        return _userID ?? default(ulong);
      }
      set {
        _userID = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool userIDSpecified {
      get {
        return _userID != null;
      }
      set {
        if (value == (_userID == null))
          
          _userID = value ? this.userID : (ulong?)null;
      }
    }
    
    private bool ShouldSerializeuserID() {
      return userIDSpecified;
    }
    
    private void ResetuserID() {
      userIDSpecified = false;
    }
    
    [ProtoMember(8, IsRequired = false, Name=@"selftype", DataFormat = DataFormat.TwosComplement)]
    public int selftype {
      get {
        return _selftype ?? default(int);
      }
      set {
        _selftype = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool selftypeSpecified {
      get {
        return _selftype != null;
      }
      set {
        if (value == (_selftype == null))
          
          _selftype = value ? this.selftype : (int?)null;
      }
    }
    
    private bool ShouldSerializeselftype() {
      return selftypeSpecified;
    }
    
    private void Resetselftype() {
      selftypeSpecified = false;
    }
    
    [ProtoMember(9, IsRequired = false, Name=@"touserconnectionid", DataFormat = DataFormat.TwosComplement)]
    public ulong touserconnectionid {
      get {
        return _touserconnectionid ?? default(ulong);
      }
      set {
        _touserconnectionid = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool touserconnectionidSpecified {
      get {
        return _touserconnectionid != null;
      }
      set {
        if (value == (_touserconnectionid == null))
          
          _touserconnectionid = value ? this.touserconnectionid : (ulong?)null;
      }
    }
    
    private bool ShouldSerializetouserconnectionid() {
      return touserconnectionidSpecified;
    }
    
    private void Resettouserconnectionid() {
      touserconnectionidSpecified = false;
    }
    
    [ProtoMember(10, IsRequired = false, Name=@"dispatchconnectionid", DataFormat = DataFormat.TwosComplement)]
    public ulong dispatchconnectionid {
      get {
        return _dispatchconnectionid ?? default(ulong);
      }
      set {
        _dispatchconnectionid = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dispatchconnectionidSpecified {
      get {
        return _dispatchconnectionid != null;
      }
      set {
        if (value == (_dispatchconnectionid == null))
          
          _dispatchconnectionid = value ? this.dispatchconnectionid : (ulong?)null;
      }
    }
    
    private bool ShouldSerializedispatchconnectionid() {
      return dispatchconnectionidSpecified;
    }
    
    private void Resetdispatchconnectionid() {
      dispatchconnectionidSpecified = false;
    }
    
    /// <summary>
    /// With sequenceNumberSpecified false the field is left out, and a freshly created object that
    /// decodes the message returns 0 from this getter.
    /// </summary>
    [ProtoMember(11, IsRequired = false, Name=@"sequenceNumber", DataFormat = DataFormat.TwosComplement)]
    public ulong sequenceNumber {
      get {
        return _sequenceNumber ?? default(ulong);
      }
      set {
        _sequenceNumber = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sequenceNumberSpecified {
      get {
        return _sequenceNumber != null;
      }
      set {
        if (value == (_sequenceNumber == null))
          
          _sequenceNumber = value ? this.sequenceNumber : (ulong?)null;
      }
    }
    
    private bool ShouldSerializesequenceNumber() {
      return sequenceNumberSpecified;
    }
    
    private void ResetsequenceNumber() {
      sequenceNumberSpecified = false;
    }
    
    [ProtoMember(12, IsRequired = false, Name=@"gametype", DataFormat = DataFormat.TwosComplement)]
    public int gametype {
      get {
        return _gametype ?? default(int);
      }
      set {
        _gametype = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gametypeSpecified {
      get {
        return _gametype != null;
      }
      set {
        if (value == (_gametype == null))
          
          _gametype = value ? this.gametype : (int?)null;
      }
    }
    
    private bool ShouldSerializegametype() {
      return gametypeSpecified;
    }
    
    private void Resetgametype() {
      gametypeSpecified = false;
    }
    
    [ProtoMember(13, IsRequired = false, Name=@"httptag", DataFormat = DataFormat.TwosComplement)]
    public int httptag {
      get {
        return _httptag ?? default(int);
      }
      set {
        _httptag = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool httptagSpecified {
      get {
        return _httptag != null;
      }
      set {
        if (value == (_httptag == null))
          
          _httptag = value ? this.httptag : (int?)null;
      }
    }
    
    private bool ShouldSerializehttptag() {
      return httptagSpecified;
    }
    
    private void Resethttptag() {
      httptagSpecified = false;
    }
    
    /// <summary>
    /// extraInfo mirrors serialized: a null array is absent, and Clear sets it back to null so it
    /// is not written.
    /// </summary>
    [ProtoMember(14, IsRequired = false, Name=@"extraInfo", DataFormat = DataFormat.Default)]
    public byte[] extraInfo {
      get {
        return _extraInfo == null ? null : _extraInfo;
      }
      set {
        _extraInfo = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool extraInfoSpecified {
      get {
        return _extraInfo != null;
      }
      set {
        if (value == (_extraInfo == null))
          
          _extraInfo = value ? this.extraInfo : null;
      }
    }
    
    private bool ShouldSerializeextraInfo() {
      return extraInfoSpecified;
    }
    
    private void ResetextraInfo() {
      extraInfoSpecified = false;
    }
    
    [ProtoMember(15, IsRequired = false, Name=@"middleLayerServerID", DataFormat = DataFormat.TwosComplement)]
    public ulong middleLayerServerID {
      get {
        return _middleLayerServerID ?? default(ulong);
      }
      set {
        _middleLayerServerID = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool middleLayerServerIDSpecified {
      get {
        return _middleLayerServerID != null;
      }
      set {
        if (value == (_middleLayerServerID == null))
          
          _middleLayerServerID = value ? this.middleLayerServerID : (ulong?)null;
      }
    }
    
    private bool ShouldSerializemiddleLayerServerID() {
      return middleLayerServerIDSpecified;
    }
    
    private void ResetmiddleLayerServerID() {
      middleLayerServerIDSpecified = false;
    }
    
    /// <summary>
    /// A negative gameCode uses the same ten-byte sign-extended varint as targettype.
    /// </summary>
    [ProtoMember(16, IsRequired = false, Name=@"gameCode", DataFormat = DataFormat.TwosComplement)]
    public int gameCode {
      get {
        return _gameCode ?? default(int);
      }
      set {
        _gameCode = value;
      }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gameCodeSpecified {
      get {
        return _gameCode != null;
      }
      set {
        if (value == (_gameCode == null))
          
          _gameCode = value ? this.gameCode : (int?)null;
      }
    }
    
    private bool ShouldSerializegameCode() {
      return gameCodeSpecified;
    }
    
    private void ResetgameCode() {
      gameCodeSpecified = false;
    }
    
    /// <summary>
    /// Repeated member 17 has no Specified pair: an empty list writes nothing, and each InnerPacket
    /// is written as its own length-prefixed entry.
    /// </summary>
    [ProtoMember(17, Name=@"innerPacket", DataFormat = DataFormat.Default)]
    public List<InnerPacket> innerPacket {
      get { return _innerPacket; }
    }
  }

  /// <summary>
  /// Gives derived protobuf packets the Packet base members plus storage for unknown fields, so
  /// data under member numbers the contract does not declare is kept rather than lost.
  /// </summary>
  public abstract class FishingPacketBase: Packet, global::ProtoBuf.IExtensible{
    /// <summary>
    /// Stays null until the serializer requests it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension m_ExtensionObject;

    /// <summary>
    /// FishingPacket does not override Id, so it reports 0.
    /// </summary>
    public override int Id {
      get {
        return 0;
      }
    }

    public FishingPacketBase() {
      m_ExtensionObject = null;
    }
    
    /// <summary>
    /// Virtual default of PacketHttpType.False, which FishingPacket does not override.
    /// </summary>
    public virtual PacketHttpType PacketHttpType {
      get {
        return PacketHttpType.False;
      }
    }

    /// <summary>
    /// An explicit interface member, so it is reachable only through an IExtensible reference. The
    /// helper creates the extension object on first request when createIfMissing is true, and
    /// otherwise may return null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref m_ExtensionObject, createIfMissing);
  }
}
