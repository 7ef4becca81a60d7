/*
 * Two protobuf-net contracts for game configuration. GameInfo pairs a game type with its status as
 * enums, each written as the varint of its numeric value. GameRoomConfig keys a list of strings by
 * a plain int game type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract]
    public class GameInfo
    {
        private EnumGameType _gameType;
        private EnumGameTypeStatus _gameTypeStatus;
        [ProtoMember(1, IsRequired = true, Name = @"gameType", DataFormat = DataFormat.TwosComplement)]
        public EnumGameType gameType
        {
            get { return _gameType; }
            set { _gameType = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"gameTypeStatus", DataFormat = DataFormat.TwosComplement)]
        public EnumGameTypeStatus gameTypeStatus
        {
            get { return _gameTypeStatus; }
            set { _gameTypeStatus = value; }
        }
    }

    [Serializable, ProtoContract]
    public class GameRoomConfig
    {
        private int _gameType;
        /// <summary>
        /// Created once and exposed without a setter, so deserialized strings are appended here and
        /// callers fill it in place. An empty list writes nothing for field 2.
        /// </summary>
        private readonly List<string> _serialized = new List<string>();
        [ProtoMember(1, IsRequired = true, Name = @"gameType", DataFormat = DataFormat.TwosComplement)]
        public int gameType
        {
            get { return _gameType; }
            set { _gameType = value; }
        }

        [ProtoMember(2, Name = @"serialized", DataFormat = DataFormat.Default)]
        public List<string> serialized
        {
            get { return _serialized; }
        }
    }
}
