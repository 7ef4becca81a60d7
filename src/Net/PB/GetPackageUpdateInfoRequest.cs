/*
 * Package update request with three optional strings, each null until assigned and then written by
 * protobuf-net. The getters return an empty string for an unset field, so callers never see null.
 * The Specified properties report what the message will actually carry.
 */
using System;
using ProtoBuf;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract(Name = @"GetPackageUpdateInfoRequest")]
    public class GetPackageUpdateInfoRequest : FishingMsgDataBase
    {

        /// <summary>
        /// Assigns empty strings rather than null, so after Clear all three fields are present and
        /// go on the wire as zero-length values. To omit one, set its Specified property to false.
        /// </summary>
        public override void Clear()
        {
            this.channelname = string.Empty;
            this.signature = string.Empty;
            this.packagename = string.Empty;
        }
        private string _channelname;
        private string _signature;
        private string _packagename;
        [ProtoMember(1, IsRequired = false, Name = @"channelname", DataFormat = DataFormat.Default)]
        public string channelname
        {
            // Reading an unset channelname gives "" while channelnameSpecified stays false; only
            // an assignment makes the field present.
            get { return _channelname ?? ""; }
            set { _channelname = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool channelnameSpecified
        {
            get { return _channelname != null; }
            // Compares the request with the current state and acts only on a change. True stores
            // the empty string, and false sets null.
            set { if (value == (_channelname == null)) _channelname = value ? this.channelname : (string)null; }
        }
        private bool ShouldSerializechannelname() { return channelnameSpecified; }
        private void Resetchannelname() { channelnameSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name = @"signature", DataFormat = DataFormat.Default)]
        public string signature
        {
            get { return _signature ?? ""; }
            set { _signature = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool signatureSpecified
        {
            get { return _signature != null; }
            set { if (value == (_signature == null)) _signature = value ? this.signature : (string)null; }
        }
        private bool ShouldSerializesignature() { return signatureSpecified; }
        private void Resetsignature() { signatureSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name = @"packagename", DataFormat = DataFormat.Default)]
        public string packagename
        {
            get { return _packagename ?? ""; }
            set { _packagename = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool packagenameSpecified
        {
            get { return _packagename != null; }
            set { if (value == (_packagename == null)) _packagename = value ? this.packagename : (string)null; }
        }
        private bool ShouldSerializepackagename() { return packagenameSpecified; }
        private void Resetpackagename() { packagenameSpecified = false; }

    }
}
