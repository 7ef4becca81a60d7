/*
 * Describes one named module with two unsigned version numbers, latest and expired, each a
 * required protobuf field. The class only holds these values and does no comparison between them.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract(Name = @"ModuleUpdateInfo")]
    public partial class ModuleUpdateInfo 
    {
        private string _moduleName;
        private uint _latestVersion;
        private uint _expiredVersion;

        [ProtoMember(1, IsRequired = true, Name = @"moduleName", DataFormat = DataFormat.Default)]
        public string moduleName
        {
            get { return this._moduleName; }
            set { this._moduleName = value; }
        }

        /// <summary>
        /// A uint with TwosComplement is sent as a varint, so small version numbers take one or two
        /// bytes on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"latestVersion", DataFormat = DataFormat.TwosComplement)]
        public uint latestVersion
        {
            get { return this._latestVersion; }
            set { this._latestVersion = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"expiredVersion", DataFormat = DataFormat.TwosComplement)]
        public uint expiredVersion
        {
            get { return this._expiredVersion; }
            set { this._expiredVersion = value; }
        }

    }
}
