/*
 * Plain protobuf-net contract with one required result integer. Unlike the other messages here, it
 * does not derive from FishingMsgDataBase, so it has no Id or Clear override.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FishingLogicInitInfoOverResponse")]
    public class FishingLogicInitInfoOverResponse
    {
        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
}
