/*
 * Reports experience for a user as a protobuf-net message. userID is required and always written,
 * while gameCode, gameType, roomType and exp are optional. Each optional int sits in a nullable
 * field, and its getter returns 0 when the value is absent. The Specified property reports and
 * toggles presence, and the private ShouldSerialize method lets protobuf-net leave unset members
 * out.
 */
using ProtoBuf;
using System;
namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract()]
    public class UserExpInfo
    {
            
        /// <summary>
        /// A ulong with TwosComplement is written as an unsigned varint, so values of 2^63 or more
        /// take the full ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        private ulong _userID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gameCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameCode
        {
            // Returns 0 for a missing gameCode, so a 0 here does not prove the sender sent one.
            // Check gameCodeSpecified instead.
            get { return _gameCode ?? default(int); }
            set { _gameCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool gameCodeSpecified
        {
            get { return _gameCode != null; }
            // Example: on a fresh instance, gameCodeSpecified = true stores 0 and marks it
            // present. A later gameCodeSpecified = false resets the field to null, so it is left
            // out on write.
            set { if (value == (_gameCode == null)) _gameCode = value ? this.gameCode : (int?)null; }
        }
        private bool ShouldSerializegameCode() { return gameCodeSpecified; }
        private void ResetgameCode() { gameCodeSpecified = false; }

        private int? _gameCode;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gameType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameType
        {
            get { return _gameType ?? default(int); }
            set { _gameType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool gameTypeSpecified
        {
            get { return _gameType != null; }
            set { if (value == (_gameType == null)) _gameType = value ? this.gameType : (int?)null; }
        }
        private bool ShouldSerializegameType() { return gameTypeSpecified; }
        private void ResetgameType() { gameTypeSpecified = false; }

        private int? _gameType;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roomType
        {
            get { return _roomType ?? default(int); }
            set { _roomType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roomTypeSpecified
        {
            get { return _roomType != null; }
            set { if (value == (_roomType == null)) _roomType = value ? this.roomType : (int?)null; }
        }
        private bool ShouldSerializeroomType() { return roomTypeSpecified; }
        private void ResetroomType() { roomTypeSpecified = false; }

        private int? _roomType;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int exp
        {
            // An explicit exp of 0 is still serialized, because presence rather than the value
            // drives ShouldSerializeexp.
            get { return _exp ?? default(int); }
            set { _exp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool expSpecified
        {
            get { return _exp != null; }
            set { if (value == (_exp == null)) _exp = value ? this.exp : (int?)null; }
        }
        /// <summary>
        /// protobuf-net locates this method by the property name, so the two names must stay in
        /// step.
        /// </summary>
        private bool ShouldSerializeexp() { return expSpecified; }
        private void Resetexp() { expSpecified = false; }

        private int? _exp;
    }
}
