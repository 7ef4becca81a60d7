/*
 * Keep-alive message with id 20019 and no fields, so its body serializes to zero bytes.
 */
using System;
using ProtoBuf;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract]
    public class GameServerKeepAlive : FishingMsgDataBase
    {

        override public int Id
        {
            get { return 20019; }
        }

        public override void Clear()
        {
        }
    }
}
