/*
 * Request message with one required user ID. It reports Id 20445, and Clear sets the ID back to 0.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using Galvaro.Net;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract(Name = @"QueryAllMailRequest")]
    public partial class QueryAllMailRequest : FishingMsgDataBase
    {
        public override int Id { get { return 20445; } }
         public override void Clear()
        {
            // 0 is still written on the wire because the field is required.
            userID = 0;
        }
        private ulong _userID;

        [ProtoMember(1, IsRequired = true, Name = @"userID", DataFormat = DataFormat.TwosComplement)]
        public ulong userID
        {
            get { return this._userID; }
            set { this._userID = value; }
        }

    }
}
