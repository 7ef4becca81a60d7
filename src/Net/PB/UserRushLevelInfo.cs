/*
 * Holds a user's level data as a protobuf-net message: a required userID plus optional gameCode,
 * gameType, level and roomID. Each optional int uses a nullable backing field and a getter that
 * falls back to 0. A Specified property reads or toggles presence, and a ShouldSerialize method
 * lets protobuf-net keep unset members out of the encoded bytes.
 */
using ProtoBuf;
using System;
namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract()]
    public class UserRushLevelInfo
    {
            
        /// <summary>
        /// Required, so it is written even when 0. protobuf-net encodes a ulong with TwosComplement
        /// as an unsigned varint.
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
            get { return _gameCode ?? default(int); }
            set { _gameCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool gameCodeSpecified
        {
            get { return _gameCode != null; }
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
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            // Returns 0 when level is absent, which here cannot be told apart from a real level of
            // 0. Use levelSpecified to check.
            get { return _level ?? default(int); }
            set { _level = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool levelSpecified
        {
            get { return _level != null; }
            // Changes state only when the request differs from it. Setting true on an absent level
            // stores 0, and setting false on a present one clears it to null. Setting true on a
            // present level keeps its value, so a level of 5 stays 5.
            set { if (value == (_level == null)) _level = value ? this.level : (int?)null; }
        }
        private bool ShouldSerializelevel() { return levelSpecified; }
        private void Resetlevel() { levelSpecified = false; }

        private int? _level;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roomID
        {
            // An explicitly assigned roomID of 0 is sent. An untouched roomID is omitted because
            // roomIDSpecified is false.
            get { return _roomID ?? default(int); }
            set { _roomID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roomIDSpecified
        {
            get { return _roomID != null; }
            set { if (value == (_roomID == null)) _roomID = value ? this.roomID : (int?)null; }
        }
        /// <summary>
        /// protobuf-net matches this method to roomID by name. Reset follows the ComponentModel
        /// pattern and clears roomID to null.
        /// </summary>
        private bool ShouldSerializeroomID() { return roomIDSpecified; }
        private void ResetroomID() { roomIDSpecified = false; }

        private int? _roomID;
    }
}
