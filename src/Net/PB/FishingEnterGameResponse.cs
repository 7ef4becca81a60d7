/*
 * Reply with message Id 20021 holding a required result code and two optional integers. The
 * optional ones follow the nullable-field pattern. A reader can check roomIDSpecified and
 * offline2onlineSpecified to learn whether the sender included them, instead of relying on the
 * default of 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FishingEnterGameResponse")]
    public class FishingEnterGameResponse : FishingMsgDataBase
    {

        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// roomID is optional here, while the request's roomID is required; when it is absent the
        /// getter still returns 0.
        /// </summary>
        private int? _roomID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"roomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roomID
        {
            get { return _roomID ?? default(int); }
            set { _roomID = value; }
        }
        /// <summary>
        /// Setting true on an unset roomID stores 0, so it gets written; setting false drops it
        /// back to null; setting the current state again does nothing.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool roomIDSpecified { get { return _roomID != null; } set { if (value == (_roomID == null)) _roomID = value ? this.roomID : (int?)null; } }
        private bool ShouldSerializeroomID() { return roomIDSpecified; }
        private void ResetroomID() { roomIDSpecified = false; }

        private int? _offline2online;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"offline2online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int offline2online
        {
            get { return _offline2online ?? default(int); }
            set { _offline2online = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool offline2onlineSpecified { get { return _offline2online != null; } set { if (value == (_offline2online == null)) _offline2online = value ? this.offline2online : (int?)null; } }
        private bool ShouldSerializeoffline2online() { return offline2onlineSpecified; }
        private void Resetoffline2online() { offline2onlineSpecified = false; }
        public override int Id { get { return 20021; } }
        public override void Clear()
        {

        }

    }
}
