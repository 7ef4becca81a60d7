/*
 * Two protobuf-net message contracts for a fishing tournament. One pairs a room number with a
 * count, and the other carries a single shot number. Every field is marked required, so each value
 * is written even when it is zero.
 */
using System;
using ProtoBuf;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract]
    public class FishingTournamentRoomApplyInfo
    {
        private int _roomID;
        private int _applyCount;
        [ProtoMember(1, IsRequired = true, Name = @"roomID", DataFormat = DataFormat.TwosComplement)]
        public int roomID
        {
            get { return _roomID; }
            set { _roomID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"applyCount", DataFormat = DataFormat.TwosComplement)]
        public int applyCount
        {
            get { return _applyCount; }
            set { _applyCount = value; }
        }
    }

    [Serializable, ProtoContract]
    public class FishingTournamentShotReqInfo
    {
        private int _nShotNum;
        [ProtoMember(1, IsRequired = true, Name = @"nShotNum", DataFormat = DataFormat.TwosComplement)]
        public int nShotNum
        {
            get { return _nShotNum; }
            set { _nShotNum = value; }
        }
    }
}
