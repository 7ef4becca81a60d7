/*
 * Reply with a required result code. Instead of overriding Id, it registers with
 * NetworkChannelHelper, mapping packet number 40021 to this type.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FishingEnterLobbyResponse")]
    public class FishingEnterLobbyResponse : FishingMsgDataBase
    {
        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        public override void RegisterToChannelHelper(NetworkChannelHelper channelHelper)
        {
            channelHelper.RegisterPacket(40021u, typeof(PB.FishingEnterLobbyResponse));
        }

        public override void Clear()
        {
            // Returns result to 0, the same value a freshly built instance holds.
            result = 0;
        }
    }
}
