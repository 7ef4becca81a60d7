/*
 * Verification-code request for a new mobile number, with id 20311, a required number string and
 * an optional user id. Clear leaves both fields as they are.
 */
using System;
using ProtoBuf;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract]
    public class GetVerificationCodeNewMobileRequest : FishingMsgDataBase
    {

        override public int Id
        {
            get { return 20311; }
        }

        public override void Clear()
        {
        }
        private string _mobileNumber;
        private ulong? _userID;
        [ProtoMember(1, IsRequired = true, Name = @"mobileNumber", DataFormat = DataFormat.Default)]
        public string mobileNumber
        {
            get { return _mobileNumber; }
            set { _mobileNumber = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"userID", DataFormat = DataFormat.TwosComplement)]
        public ulong userID
        {
            // An absent user id reads as 0, and userIDSpecified tells it from a sent 0. Only an
            // assignment makes the field present.
            get { return _userID ?? default(ulong); }
            set { _userID = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool userIDSpecified
        {
            get { return _userID != null; }
            // True on an absent field stores 0, and false clears it. A call that matches the
            // current state does nothing.
            set { if (value == (_userID == null)) _userID = value ? this.userID : (ulong?)null; }
        }
        private bool ShouldSerializeuserID() { return userIDSpecified; }
        private void ResetuserID() { userIDSpecified = false; }

    }
}
