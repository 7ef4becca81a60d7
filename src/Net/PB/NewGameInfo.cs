/*
 * Pairs a game type id with a status code, both required int fields written as protobuf varints.
 * The class attaches no meaning to particular values.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    /// <summary>
    /// 揭示新开游戏模块信息
    /// </summary>
    [Serializable, ProtoContract(Name = @"NewGameInfo")]
    public partial class NewGameInfo 
    {
        private int _gameType;
        private int _gameTypeStatus;

        /// <summary>
        /// 游戏类型id
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"gameType", DataFormat = DataFormat.TwosComplement)]
        public int gameType
        {
            get { return this._gameType; }
            set { this._gameType = value; }
        }

        /// <summary>
        /// 游戏状态
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"gameTypeStatus", DataFormat = DataFormat.TwosComplement)]
        public int gameTypeStatus
        {
            // Under TwosComplement, negative values encode as ten-byte varints, so statuses are
            // cheapest on the wire when non-negative.
            get { return this._gameTypeStatus; }
            set { this._gameTypeStatus = value; }
        }

    }
}
