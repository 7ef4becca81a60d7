/*
 * Notification with Id 40073 that holds a repeated list of FishingItemPair entries as field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FishingItemInfoNotify")]
    public class FishingItemInfoNotify : FishingMsgDataBase
    {
        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net fills this same instance when
        /// reading. Clear empties it in place, and references taken earlier see the change.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FishingItemPair> _fishingItem = new global::System.Collections.Generic.List<FishingItemPair>();
        [global::ProtoBuf.ProtoMember(1, Name = @"fishingItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FishingItemPair> fishingItem
        {
            get { return _fishingItem; }
        }

        public override int Id { get { return 40073; } }
        public override void Clear()
        {
            fishingItem.Clear();
        }
    }
}
