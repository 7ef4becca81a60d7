/*
 * Protobuf-net contract pairing a required uint command with an optional byte array payload, which
 * is written only when the array is not null.
 */
using System;
using ProtoBuf;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract]
    public class InnerPacket
    {
        private uint _command;
        private byte[] _serialized;
        [ProtoMember(1, IsRequired = true, Name = @"command", DataFormat = DataFormat.TwosComplement)]
        public uint command
        {
            get { return _command; }
            set { _command = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"serialized", DataFormat = DataFormat.Default)]
        public byte[] serialized
        {
            get { return _serialized; }
            set { _serialized = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool serializedSpecified
        {
            get { return _serialized != null; }
            // A null array means absent. An empty array is not null, so it counts as present and
            // is written as a zero-length field. Setting true on an absent payload stores null
            // again, because the getter returns null.
            set { if (value == (_serialized == null)) _serialized = value ? this.serialized : (byte[])null; }
        }
        private bool ShouldSerializeserialized() { return serializedSpecified; }
        private void Resetserialized() { serializedSpecified = false; }

    }
}
