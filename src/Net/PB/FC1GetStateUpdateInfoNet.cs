/*
 * Defines a combined state-update request and its response as protobuf-net contracts. The request
 * bundles three optional sub-requests, each left out of the message while null, and reports
 * PacketHttpType.True through its override. The response registers itself with the channel helper
 * under command 20624, so incoming packets with that number are deserialized into it. It carries a
 * result code, an ad wall state, a list of module entries and an optional package entry. Clear on
 * each type resets the fields so an instance can be refilled.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract(Name = @"GetStateUpdateInfoRequest")]
    public class GetStateUpdateInfoRequest : FishingMsgDataBase
    {

        override public PacketHttpType PacketHttpType
        {
            get { return PacketHttpType.True; }
        }

        /// <summary>
        /// Nulls all three sub-requests, which removes them from the next serialized message
        /// instead of sending empty ones.
        /// </summary>
        public override void Clear()
        {
            this.adWallRequest = null;
            this.moduleRequest = null;
            this.packageRequest = null;
        }
        private Galvaro.Net.PB.GetAdWallStatusRequest _adWallRequest;
        private Galvaro.Net.PB.GetModuleUpdateInfoRequest _moduleRequest;
        private Galvaro.Net.PB.GetPackageUpdateInfoRequest _packageRequest;
        /// <summary>
        /// A null sub-request is simply left out; assign an instance to include field 1.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"adWallRequest", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public Galvaro.Net.PB.GetAdWallStatusRequest adWallRequest
        {
            get { return _adWallRequest; }
            set { _adWallRequest = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"moduleRequest", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public Galvaro.Net.PB.GetModuleUpdateInfoRequest moduleRequest
        {
            get { return _moduleRequest; }
            set { _moduleRequest = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"packageRequest", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public Galvaro.Net.PB.GetPackageUpdateInfoRequest packageRequest
        {
            get { return _packageRequest; }
            set { _packageRequest = value; }
        }
    }

    [Serializable, ProtoContract(Name = @"GetStateUpdateInfoResponse")]
    public class GetStateUpdateInfoResponse : FishingMsgDataBase
    {

        override public void RegisterToChannelHelper(Galvaro.Net.NetworkChannelHelper channelHelper)
        {
            // Binds command number 20624 to this type on the given helper. The number must match
            // what the server sends, or those packets will not be decoded as this type.
            channelHelper.RegisterPacket((uint)20624, typeof(Galvaro.Net.PB.GetStateUpdateInfoResponse));
        }

        /// <summary>
        /// Setting result and adWallState to 0 stores a value rather than null, so after Clear both
        /// report Specified true and are written as 0. The module list is emptied in place because
        /// it is read-only, and the package entry is dropped.
        /// </summary>
        public override void Clear()
        {
            this.result = 0;
            this.adWallState = 0;
            this.moduleUpdateInfoResponse.Clear();
            this.packageUpdateInfoResponse = null;
        }
        private int? _result;
        private int? _adWallState;
        private readonly List<Galvaro.Net.PB.StateServerModuleUpdateInfo> _moduleUpdateInfoResponse = new List<StateServerModuleUpdateInfo>();
        private Galvaro.Net.PB.StateServerPackageUpdateInfo _packageUpdateInfoResponse;
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            // An absent result reads as 0; check resultSpecified to tell it from a sent 0.
            get { return _result ?? default(int); }
            set { _result = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            // Changes state only when the request differs from the current one. True on an absent
            // field stores 0, and false clears it back to absent.
            set { if (value == (_result == null)) _result = value ? this.result : (int?)null; }
        }
        private bool ShouldSerializeresult() { return resultSpecified; }
        private void Resetresult() { resultSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name = @"adWallState", DataFormat = DataFormat.TwosComplement)]
        public int adWallState
        {
            get { return _adWallState ?? default(int); }
            set { _adWallState = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool adWallStateSpecified
        {
            get { return _adWallState != null; }
            set { if (value == (_adWallState == null)) _adWallState = value ? this.adWallState : (int?)null; }
        }
        private bool ShouldSerializeadWallState() { return adWallStateSpecified; }
        private void ResetadWallState() { adWallStateSpecified = false; }

        [ProtoMember(3, Name = @"moduleUpdateInfoResponse", DataFormat = DataFormat.Default)]
        public List<Galvaro.Net.PB.StateServerModuleUpdateInfo> moduleUpdateInfoResponse
        {
            // Repeated field 3. Deserialization appends to this existing list, so it must be
            // emptied between reuses, as Clear does.
            get { return _moduleUpdateInfoResponse; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"packageUpdateInfoResponse", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public Galvaro.Net.PB.StateServerPackageUpdateInfo packageUpdateInfoResponse
        {
            get { return _packageUpdateInfoResponse; }
            set { _packageUpdateInfoResponse = value; }
        }
        private IExtension extensionObject;
    }

    /// <summary>
    /// Package part of GetStateUpdateInfoResponse; the handler reads the versions as int.
    /// </summary>
    [Serializable, ProtoContract(Name = @"StateServerPackageUpdateInfo")]
    public class StateServerPackageUpdateInfo
    {
        private int _latestversion;
        private int _expiredversion;
        private string _url;

        /// <summary>
        /// These members have no nullable backing field or ShouldSerialize method, so an absent
        /// value and 0 cannot be told apart here.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"latestversion", DataFormat = DataFormat.TwosComplement)]
        public int latestversion
        {
            get { return _latestversion; }
            set { _latestversion = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"expiredversion", DataFormat = DataFormat.TwosComplement)]
        public int expiredversion
        {
            get { return _expiredversion; }
            set { _expiredversion = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"url", DataFormat = DataFormat.Default)]
        public string url
        {
            // Never returns null; a missing url reads as an empty string.
            get { return _url ?? ""; }
            set { _url = value; }
        }
    }

    /// <summary>
    /// Module entry of GetStateUpdateInfoResponse; the client reads none of its fields.
    /// </summary>
    [Serializable, ProtoContract(Name = @"StateServerModuleUpdateInfo")]
    public class StateServerModuleUpdateInfo
    {
    }
}
