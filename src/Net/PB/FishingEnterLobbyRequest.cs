/*
 * Request carrying only a required user id. It overrides no Id, so its message number comes from
 * FishingMsgDataBase, and Clear sets the id back to 0.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FishingEnterLobbyRequest")]
    public class FishingEnterLobbyRequest : FishingMsgDataBase
    {
        private ulong _userID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong userID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        public override void Clear()
        {
            userID = 0;
        }
    }
}
