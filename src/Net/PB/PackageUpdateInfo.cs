/*
 * Gives the latest and expired package versions as required uint fields, plus an optional url. The
 * url stays null until assigned, which marks it absent. The getter hides that by returning an
 * empty string, while urlSpecified, ShouldSerializeurl and Reseturl all work from the null test.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract(Name = @"PackageUpdateInfo")]
    public partial class PackageUpdateInfo 
    {
        private uint _latestVersion;
        private uint _expiredVersion;
        private string _url;

        [ProtoMember(1, IsRequired = true, Name = @"latestVersion", DataFormat = DataFormat.TwosComplement)]
        public uint latestVersion
        {
            get { return this._latestVersion; }
            set { this._latestVersion = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"expiredVersion", DataFormat = DataFormat.TwosComplement)]
        public uint expiredVersion
        {
            get { return this._expiredVersion; }
            set { this._expiredVersion = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"url", DataFormat = DataFormat.Default)]
        public string url
        {
            // Reading never yields null, so comparing url with an empty string cannot tell an
            // absent url from an empty one. Use urlSpecified for that.
            get { return this._url ?? ""; }
            set { this._url = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool urlSpecified
        {
            get { return this._url != null; }
            // With the field null, setting true stores the empty string returned by the getter, so
            // an empty url is then written.
            set { if (value == (this._url == null)) this._url = value ? this.url : null; }
        }

        private bool ShouldSerializeurl() { return urlSpecified; }
        private void Reseturl() { urlSpecified = false; }

    }
}
