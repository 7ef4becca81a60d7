/*
 * Describes an update as a protobuf-net message in which all ten fields are optional. There are
 * four ints (channelID, gameID, updateVersion, updateType) and six strings (updateContent,
 * versionStr, packageSize, md5, downloadURL, packageName). Each value lives in a nullable backing
 * field, and an unset field is left out of the output through its ShouldSerialize method. Getters
 * hide absence behind 0 or an empty string, so a reader who needs to know whether the sender
 * supplied a value must test the matching Specified property.
 */
using ProtoBuf;
using System;
namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract()]
    public class UpdateInfo
    {
        
        /// <summary>
        /// Optional members are written only when ShouldSerializechannelID returns true. An
        /// explicitly assigned 0 is sent, while a value that was never set is not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"channelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int channelID
        {
            // Yields 0 both for an unset field and for an explicit 0. channelIDSpecified is the
            // only way to tell the two apart.
            get { return _channelID ?? default(int); }
            set { _channelID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool channelIDSpecified
        {
            get { return _channelID != null; }
            // Changes state only when the request differs from it. Setting true on an unset field
            // stores 0, and setting false on a set field clears it to null. Any other call is a
            // no-op, so setting true never overwrites a value already held.
            set { if (value == (_channelID == null)) _channelID = value ? this.channelID : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method through its naming pattern. The Reset method follows the
        /// same ComponentModel convention and marks the member unset.
        /// </summary>
        private bool ShouldSerializechannelID() { return channelIDSpecified; }
        private void ResetchannelID() { channelIDSpecified = false; }

        private int? _channelID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gameID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameID
        {
            get { return _gameID ?? default(int); }
            set { _gameID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool gameIDSpecified
        {
            get { return _gameID != null; }
            set { if (value == (_gameID == null)) _gameID = value ? this.gameID : (int?)null; }
        }
        private bool ShouldSerializegameID() { return gameIDSpecified; }
        private void ResetgameID() { gameIDSpecified = false; }

        private int? _gameID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"updateVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int updateVersion
        {
            get { return _updateVersion ?? default(int); }
            set { _updateVersion = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool updateVersionSpecified
        {
            get { return _updateVersion != null; }
            set { if (value == (_updateVersion == null)) _updateVersion = value ? this.updateVersion : (int?)null; }
        }
        private bool ShouldSerializeupdateVersion() { return updateVersionSpecified; }
        private void ResetupdateVersion() { updateVersionSpecified = false; }

        private int? _updateVersion;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"updateContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string updateContent
        {
            // An unset string reads as an empty string rather than null, so callers need no null
            // check. An explicitly empty string looks the same here, and only
            // updateContentSpecified tells them apart.
            get { return _updateContent ?? ""; }
            // Assigning null clears the field and turns updateContentSpecified false, because
            // presence is just a null test on the backing field.
            set { _updateContent = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool updateContentSpecified
        {
            get { return _updateContent != null; }
            // Setting true on an unset string stores the empty string returned by the getter. That
            // makes the member present, and it is serialized as a zero-length string.
            set { if (value == (_updateContent == null)) _updateContent = value ? this.updateContent : (string)null; }
        }
        private bool ShouldSerializeupdateContent() { return updateContentSpecified; }
        private void ResetupdateContent() { updateContentSpecified = false; }

        private string _updateContent;
        /// <summary>
        /// updateType is a raw int, and the meaning of its values is not defined in this message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"updateType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int updateType
        {
            get { return _updateType ?? default(int); }
            set { _updateType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool updateTypeSpecified
        {
            get { return _updateType != null; }
            set { if (value == (_updateType == null)) _updateType = value ? this.updateType : (int?)null; }
        }
        private bool ShouldSerializeupdateType() { return updateTypeSpecified; }
        private void ResetupdateType() { updateTypeSpecified = false; }

        private int? _updateType;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"versionStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string versionStr
        {
            get { return _versionStr ?? ""; }
            set { _versionStr = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool versionStrSpecified
        {
            get { return _versionStr != null; }
            set { if (value == (_versionStr == null)) _versionStr = value ? this.versionStr : (string)null; }
        }
        private bool ShouldSerializeversionStr() { return versionStrSpecified; }
        private void ResetversionStr() { versionStrSpecified = false; }

        private string _versionStr;
        /// <summary>
        /// packageSize is carried as text, not a number, so any arithmetic on it first needs a
        /// parse.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"packageSize", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string packageSize
        {
            get { return _packageSize ?? ""; }
            set { _packageSize = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool packageSizeSpecified
        {
            get { return _packageSize != null; }
            set { if (value == (_packageSize == null)) _packageSize = value ? this.packageSize : (string)null; }
        }
        private bool ShouldSerializepackageSize() { return packageSizeSpecified; }
        private void ResetpackageSize() { packageSizeSpecified = false; }

        private string _packageSize;
        /// <summary>
        /// md5 is transported as a plain string, and nothing here checks its length or format.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"md5", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string md5
        {
            get { return _md5 ?? ""; }
            set { _md5 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool md5Specified
        {
            get { return _md5 != null; }
            set { if (value == (_md5 == null)) _md5 = value ? this.md5 : (string)null; }
        }
        private bool ShouldSerializemd5() { return md5Specified; }
        private void Resetmd5() { md5Specified = false; }

        private string _md5;
        /// <summary>
        /// downloadURL is stored exactly as assigned or decoded, and nothing here checks it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"downloadURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string downloadURL
        {
            get { return _downloadURL ?? ""; }
            set { _downloadURL = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool downloadURLSpecified
        {
            get { return _downloadURL != null; }
            set { if (value == (_downloadURL == null)) _downloadURL = value ? this.downloadURL : (string)null; }
        }
        private bool ShouldSerializedownloadURL() { return downloadURLSpecified; }
        private void ResetdownloadURL() { downloadURLSpecified = false; }

        private string _downloadURL;
        /// <summary>
        /// Field 10 is the highest tag in use. A new member needs an unused tag so that older
        /// readers skip it as an unknown field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"packageName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string packageName
        {
            get { return _packageName ?? ""; }
            set { _packageName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool packageNameSpecified
        {
            get { return _packageName != null; }
            set { if (value == (_packageName == null)) _packageName = value ? this.packageName : (string)null; }
        }
        private bool ShouldSerializepackageName() { return packageNameSpecified; }
        private void ResetpackageName() { packageNameSpecified = false; }

        private string _packageName;
    }
}
