/*
 * Verification-code request with id 20289, carrying a required user id and mobile number and an
 * optional int type. Clear is empty, so reusing an instance keeps all three values.
 */
using System;
using ProtoBuf;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract]
    public class GetVerificationCodeRequest : FishingMsgDataBase
    {

        override public int Id
        {
            get { return 20289; }
        }

        public override void Clear()
        {
        }
        private ulong _userID;
        private string _mobileNumber;
        private int? _type;
        /// <summary>
        /// Required, so it is written on every serialization, even when the id is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"userID", DataFormat = DataFormat.TwosComplement)]
        public ulong userID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"mobileNumber", DataFormat = DataFormat.Default)]
        public string mobileNumber
        {
            get { return _mobileNumber; }
            set { _mobileNumber = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            // An unset type reads as 0, so check typeSpecified to tell it from a sent 0. Assigning
            // any value, 0 included, makes the field present.
            get { return _type ?? default(int); }
            set { _type = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set { if (value == (_type == null)) _type = value ? this.type : (int?)null; }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }

    }
}
