/*
 * Request with id 20035 that sends a user id and a list of int-string pairs. Clear does nothing,
 * so a reused instance keeps its user id and pairs.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract]
    public class GameServerModifyUserInfoRequest : FishingMsgDataBase
    {

        override public int Id
        {
            get { return 20035; }
        }

        public override void Clear()
        {
        }
        private ulong _userid;
        /// <summary>
        /// Unlike most lists here, this one has a setter, so it can be replaced as a whole.
        /// </summary>
        private List<Galvaro.Net.PB.PairIntString> _kv = new List<PairIntString>();
        [ProtoMember(1, IsRequired = true, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
        public ulong userid
        {
            get { return _userid; }
            set { _userid = value; }
        }

        [ProtoMember(2, Name = @"kv", DataFormat = DataFormat.Default)]
        public List<Galvaro.Net.PB.PairIntString> kv
        {
            get { return _kv; }
            set { _kv = value; }
        }
    }
}
