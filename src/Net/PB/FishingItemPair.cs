/*
 * A type-and-count pair used as an element of FishingItemInfoNotify's list. It derives from
 * FishingMsgDataBase but overrides no Id, and Clear zeros both values.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FishingItemPair")]
    public class FishingItemPair : FishingMsgDataBase
    {
        private int _itemType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"itemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }
        /// <summary>
        /// itemCount is a 64-bit long, so counts above int.MaxValue (2147483647) still fit. It is
        /// required, so it is written even when 0.
        /// </summary>
        private long _itemCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"itemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long itemCount
        {
            get { return _itemCount; }
            set { _itemCount = value; }
        }

        public override void Clear()
        {
            itemType = 0;
            itemCount = 0;
        }
    }
}
