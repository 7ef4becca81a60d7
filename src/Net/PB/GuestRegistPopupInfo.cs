/*
 * Protobuf-net contract for a popup with an optional closable flag and a list of reward item
 * pairs.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract]
    public class GuestRegistPopupInfo
    {
        private bool? _canClose;
        /// <summary>
        /// The reward list is never replaced; deserialization appends to it and callers fill it in
        /// place.
        /// </summary>
        private readonly List<Galvaro.Net.PB.ItemPair> _reward = new List<ItemPair>();
        [ProtoMember(1, IsRequired = false, Name = @"canClose", DataFormat = DataFormat.Default)]
        public bool canClose
        {
            // An absent flag reads as false, and canCloseSpecified tells it from a sent false.
            // protobuf-net writes the flag only when the field is present.
            get { return _canClose ?? default(bool); }
            set { _canClose = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool canCloseSpecified
        {
            get { return _canClose != null; }
            set { if (value == (_canClose == null)) _canClose = value ? this.canClose : (bool?)null; }
        }
        private bool ShouldSerializecanClose() { return canCloseSpecified; }
        private void ResetcanClose() { canCloseSpecified = false; }

        [ProtoMember(2, Name = @"reward", DataFormat = DataFormat.Default)]
        public List<Galvaro.Net.PB.ItemPair> reward
        {
            get { return _reward; }
        }
    }
}
