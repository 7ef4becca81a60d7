/*
 * Request message with a required user ID and two optional values, a room ID and a session ID.
 * Each optional value is kept in a nullable backing field, and null marks it absent. The Specified
 * properties and the ShouldSerialize and Reset methods all test or change those nullables, so
 * protobuf-net writes fields 2 and 3 only when they are non-null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
using Galvaro.Net;

namespace Galvaro.Net.PB
{
    /// <summary>
    /// 玩家渔场信息查询请求 
    /// </summary>
    [Serializable, ProtoContract(Name = @"QueryUserFishInfo")]
    public partial class QueryUserFishInfo : FishingMsgDataBase
    {
        /// <summary>
        /// Assigning roomID = 0 goes through the setter, so afterwards roomIDSpecified is true and
        /// a room of 0 is written. sessionID is not touched.
        /// </summary>
        public override void Clear()
        {
            userID = 0;
            roomID = 0;
        }
        private ulong _userID;
        private int? _roomID;
        /// <summary>
        /// A ulong? lets an absent session differ from session 0, even though the getter returns 0
        /// for both.
        /// </summary>
        private ulong? _sessionID;

        [ProtoMember(1, IsRequired = true, Name = @"userID", DataFormat = DataFormat.TwosComplement)]
        public ulong userID
        {
            get { return this._userID; }
            set { this._userID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"roomID", DataFormat = DataFormat.TwosComplement)]
        public int roomID
        {
            get { return this._roomID ?? default(int); }
            set { this._roomID = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool roomIDSpecified
        {
            get { return this._roomID != null; }
            set { if (value == (this._roomID == null)) this._roomID = value ? this.roomID : (int?)null; }
        }

        private bool ShouldSerializeroomID() { return roomIDSpecified; }
        private void ResetroomID() { roomIDSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name = @"sessionID", DataFormat = DataFormat.TwosComplement)]
        public ulong sessionID
        {
            get { return this._sessionID ?? default(ulong); }
            set { this._sessionID = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool sessionIDSpecified
        {
            get { return this._sessionID != null; }
            // Follows the same toggle rule as roomIDSpecified: a change happens only when the
            // presence state flips. Setting true stores 0, and setting false stores null.
            set { if (value == (this._sessionID == null)) this._sessionID = value ? this.sessionID : (ulong?)null; }
        }

        private bool ShouldSerializesessionID() { return sessionIDSpecified; }
        private void ResetsessionID() { sessionIDSpecified = false; }

    }
}
