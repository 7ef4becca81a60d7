/*
 * Protobuf-net contract giving a card type and a count. Both fields are required and so are
 * written even at 0, and the enum goes on the wire as the varint of its numeric value.
 */
using System;
using ProtoBuf;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract]
    public class FuncCard
    {
        private EnumFuncCardType _cardType;
        private int _cardCount;
        [ProtoMember(1, IsRequired = true, Name = @"cardType", DataFormat = DataFormat.TwosComplement)]
        public EnumFuncCardType cardType
        {
            get { return _cardType; }
            set { _cardType = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"cardCount", DataFormat = DataFormat.TwosComplement)]
        public int cardCount
        {
            get { return _cardCount; }
            set { _cardCount = value; }
        }
    }
}
