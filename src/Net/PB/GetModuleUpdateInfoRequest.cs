/*
 * Module update request with two optional strings. A null backing field means absent and leaves
 * the field out of the message, while the getters turn null into an empty string.
 */
using System;
using ProtoBuf;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract(Name = @"GetModuleUpdateInfoRequest")]
    public class GetModuleUpdateInfoRequest : FishingMsgDataBase
    {

        /// <summary>
        /// string.Empty is not null, so after Clear both fields count as specified and are written
        /// as zero-length strings.
        /// </summary>
        public override void Clear()
        {
            this.tag = string.Empty;
            this.td = string.Empty;
        }
        private string _tag;
        private string _td;
        [ProtoMember(1, IsRequired = false, Name = @"tag", DataFormat = DataFormat.Default)]
        public string tag
        {
            get { return _tag ?? ""; }
            set { _tag = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool tagSpecified
        {
            get { return _tag != null; }
            // True on an absent tag stores the getter's empty string, and false drops any value.
            // Setting the current state changes nothing.
            set { if (value == (_tag == null)) _tag = value ? this.tag : (string)null; }
        }
        private bool ShouldSerializetag() { return tagSpecified; }
        private void Resettag() { tagSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name = @"td", DataFormat = DataFormat.Default)]
        public string td
        {
            get { return _td ?? ""; }
            set { _td = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool tdSpecified
        {
            get { return _td != null; }
            set { if (value == (_td == null)) _td = value ? this.td : (string)null; }
        }
        private bool ShouldSerializetd() { return tdSpecified; }
        private void Resettd() { tdSpecified = false; }

    }
}
