/*
 * Holds one tournament room's state as a protobuf-net message. Three required int fields are
 * always written, and two optional values, a player count and a flag, are written only when set.
 * Each optional value is kept in a nullable backing field. Its public property hides the null
 * behind a default, and a Specified companion reports and controls whether the value is present.
 */
using ProtoBuf;
using System;
namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract()]
    public class TournamentRoomStatus
    {
            
        /// <summary>
        /// Required members are written on every serialize, even when zero. TwosComplement encodes
        /// ints as plain varints, so a negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gameType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameType
        {
            get { return _gameType; }
            set { _gameType = value; }
        }
        private int _gameType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tournamentGameType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tournamentGameType
        {
            get { return _tournamentGameType; }
            set { _tournamentGameType = value; }
        }
        private int _tournamentGameType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"tournamentRoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tournamentRoomID
        {
            get { return _tournamentRoomID; }
            set { _tournamentRoomID = value; }
        }
        private int _tournamentRoomID;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"currentPlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentPlayerCount
        {
            // Returns 0 when the count was never set or was absent from the message, so check
            // currentPlayerCountSpecified to tell a real 0 from a missing value.
            get { return _currentPlayerCount ?? default(int); }
            set { _currentPlayerCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool currentPlayerCountSpecified
        {
            get { return _currentPlayerCount != null; }
            // Acts only when the request differs from the current state. Setting true on an unset
            // field stores 0, the getter's default, and setting false on a set field drops the
            // value. Setting true on a count of 7 keeps 7.
            set { if (value == (_currentPlayerCount == null)) _currentPlayerCount = value ? this.currentPlayerCount : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by naming convention and uses it to skip the member when
        /// it is unset. The Reset method is the matching convention for clearing it.
        /// </summary>
        private bool ShouldSerializecurrentPlayerCount() { return currentPlayerCountSpecified; }
        private void ResetcurrentPlayerCount() { currentPlayerCountSpecified = false; }

        private int? _currentPlayerCount;
        /// <summary>
        /// With DataFormat.Default a bool is written as a varint 0 or 1. An unset flag is omitted,
        /// while an explicitly assigned false is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"inThisTournamentRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool inThisTournamentRoom
        {
            get { return _inThisTournamentRoom ?? default(bool); }
            set { _inThisTournamentRoom = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool inThisTournamentRoomSpecified
        {
            get { return _inThisTournamentRoom != null; }
            set { if (value == (_inThisTournamentRoom == null)) _inThisTournamentRoom = value ? this.inThisTournamentRoom : (bool?)null; }
        }
        private bool ShouldSerializeinThisTournamentRoom() { return inThisTournamentRoomSpecified; }
        private void ResetinThisTournamentRoom() { inThisTournamentRoomSpecified = false; }

        private bool? _inThisTournamentRoom;
    }
}
