/*
 * Ad wall status request with three optional ints. Each is backed by a nullable field, so an unset
 * value is left out of the message. The Specified, ShouldSerialize and Reset members follow the
 * protobuf-net naming convention that decides whether each field is written.
 */
using System;
using ProtoBuf;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract(Name = @"GetAdWallStatusRequest")]
    public class GetAdWallStatusRequest : FishingMsgDataBase
    {

        /// <summary>
        /// Assigning 0 makes each field present, so after Clear all three are written as 0 instead
        /// of being omitted. To omit them, set the Specified properties to false.
        /// </summary>
        public override void Clear()
        {
            this.deviceType = 0;
            this.gameCode = 0;
            this.version = 0;
        }
        private int? _deviceType;
        private int? _gameCode;
        private int? _version;
        [ProtoMember(1, IsRequired = false, Name = @"deviceType", DataFormat = DataFormat.TwosComplement)]
        public int deviceType
        {
            // Reads 0 when unset; deviceTypeSpecified tells a sent 0 from an absent field.
            get { return _deviceType ?? default(int); }
            set { _deviceType = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool deviceTypeSpecified
        {
            get { return _deviceType != null; }
            // Only acts on a change of state. True on an absent field stores 0, and false on a
            // present one drops the value, so 3 becomes absent.
            set { if (value == (_deviceType == null)) _deviceType = value ? this.deviceType : (int?)null; }
        }
        private bool ShouldSerializedeviceType() { return deviceTypeSpecified; }
        private void ResetdeviceType() { deviceTypeSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name = @"gameCode", DataFormat = DataFormat.TwosComplement)]
        public int gameCode
        {
            get { return _gameCode ?? default(int); }
            set { _gameCode = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool gameCodeSpecified
        {
            get { return _gameCode != null; }
            set { if (value == (_gameCode == null)) _gameCode = value ? this.gameCode : (int?)null; }
        }
        private bool ShouldSerializegameCode() { return gameCodeSpecified; }
        private void ResetgameCode() { gameCodeSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        public int version
        {
            get { return _version ?? default(int); }
            set { _version = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool versionSpecified
        {
            get { return _version != null; }
            set { if (value == (_version == null)) _version = value ? this.version : (int?)null; }
        }
        private bool ShouldSerializeversion() { return versionSpecified; }
        private void Resetversion() { versionSpecified = false; }

    }
}
