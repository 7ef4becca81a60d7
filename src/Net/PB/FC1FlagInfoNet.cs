/*
 * Defines protobuf-net contracts for flag entries and a list that wraps them. FlagInfo has six
 * required fields that are always written and three optional ones. Each optional field is backed
 * by a nullable field, where null means absent. Each also has a Specified property plus
 * ShouldSerialize and Reset methods, which protobuf-net finds by name to decide whether to write
 * the field. FlagInfos holds the entries in a list that is never replaced, so deserialization and
 * callers add to it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract]
    public class FlagInfo
    {
        private int _flagID;
        private int _flagPurview;
        private string _flagImg;
        private string _flagName;
        private int _flagEffectiveDay;
        private int _flagPrice;
        private int? _timeAddedToUser;
        private string _flagImgInStore;
        private int? _flagType;
        [ProtoMember(1, IsRequired = true, Name = @"flagID", DataFormat = DataFormat.TwosComplement)]
        public int flagID
        {
            get { return _flagID; }
            set { _flagID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"flagPurview", DataFormat = DataFormat.TwosComplement)]
        public int flagPurview
        {
            get { return _flagPurview; }
            set { _flagPurview = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"flagImg", DataFormat = DataFormat.Default)]
        public string flagImg
        {
            get { return _flagImg; }
            set { _flagImg = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"flagName", DataFormat = DataFormat.Default)]
        public string flagName
        {
            get { return _flagName; }
            set { _flagName = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"flagEffectiveDay", DataFormat = DataFormat.TwosComplement)]
        public int flagEffectiveDay
        {
            get { return _flagEffectiveDay; }
            set { _flagEffectiveDay = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = @"flagPrice", DataFormat = DataFormat.TwosComplement)]
        public int flagPrice
        {
            get { return _flagPrice; }
            set { _flagPrice = value; }
        }

        /// <summary>
        /// An unset value reads as 0, so use timeAddedToUserSpecified to tell a sent 0 from an
        /// absent field. Any assignment, even 0, makes the field present.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"timeAddedToUser", DataFormat = DataFormat.TwosComplement)]
        public int timeAddedToUser
        {
            get { return _timeAddedToUser ?? default(int); }
            set { _timeAddedToUser = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool timeAddedToUserSpecified
        {
            get { return _timeAddedToUser != null; }
            // Acts only when the requested state differs from the current one. True on an absent
            // field stores the getter's 0, and false discards the value. Setting true when a value
            // exists keeps it, so 7 stays 7.
            set { if (value == (_timeAddedToUser == null)) _timeAddedToUser = value ? this.timeAddedToUser : (int?)null; }
        }
        /// <summary>
        /// protobuf-net calls these by naming convention. ShouldSerialize skips writing tag 7 while
        /// the field is absent, and Reset returns it to absent.
        /// </summary>
        private bool ShouldSerializetimeAddedToUser() { return timeAddedToUserSpecified; }
        private void ResettimeAddedToUser() { timeAddedToUserSpecified = false; }

        [ProtoMember(8, IsRequired = false, Name = @"flagImgInStore", DataFormat = DataFormat.Default)]
        public string flagImgInStore
        {
            // Never returns null, because an absent value reads as an empty string.
            // flagImgInStoreSpecified still stays false until a string, even an empty one, is
            // assigned.
            get { return _flagImgInStore ?? ""; }
            set { _flagImgInStore = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool flagImgInStoreSpecified
        {
            get { return _flagImgInStore != null; }
            set { if (value == (_flagImgInStore == null)) _flagImgInStore = value ? this.flagImgInStore : (string)null; }
        }
        private bool ShouldSerializeflagImgInStore() { return flagImgInStoreSpecified; }
        private void ResetflagImgInStore() { flagImgInStoreSpecified = false; }

        [ProtoMember(9, IsRequired = false, Name = @"flagType", DataFormat = DataFormat.TwosComplement)]
        public int flagType
        {
            get { return _flagType ?? default(int); }
            set { _flagType = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool flagTypeSpecified
        {
            get { return _flagType != null; }
            set { if (value == (_flagType == null)) _flagType = value ? this.flagType : (int?)null; }
        }
        private bool ShouldSerializeflagType() { return flagTypeSpecified; }
        private void ResetflagType() { flagTypeSpecified = false; }

    }

    [Serializable, ProtoContract]
    public class FlagInfos
    {
        /// <summary>
        /// Uses field number 11, not 1, and this must match the peer's schema. The list is created
        /// once and has no setter, so fill or clear it in place.
        /// </summary>
        private readonly List<Galvaro.Net.PB.FlagInfo> _flags = new List<Galvaro.Net.PB.FlagInfo>();
        [ProtoMember(11, Name = @"flags", DataFormat = DataFormat.Default)]
        public List<Galvaro.Net.PB.FlagInfo> flags
        {
            get { return _flags; }
        }
    }
}
