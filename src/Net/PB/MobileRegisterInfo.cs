/*
 * Carries a mobile number and a verification code as two always-written protobuf fields, plus an
 * optional local account number. That account number is kept in an int? backing field, and null
 * means the field is absent. The Specified property and the ShouldSerialize and Reset methods all
 * read or change that nullable, so protobuf-net writes field 3 only when a value was set.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract(Name = @"MobileRegisterInfo")]
    public partial class MobileRegisterInfo 
    {
        private string _mobileNumber;
        private string _verificationCode;
        /// <summary>
        /// Null means field 3 is absent. The public getter still returns 0 in that case, so check
        /// localMobileAccountNumberSpecified to tell an absent value from an explicit 0.
        /// </summary>
        private int? _localMobileAccountNumber;

        [ProtoMember(1, IsRequired = true, Name = @"mobileNumber", DataFormat = DataFormat.Default)]
        public string mobileNumber
        {
            get { return this._mobileNumber; }
            set { this._mobileNumber = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"verificationCode", DataFormat = DataFormat.Default)]
        public string verificationCode
        {
            get { return this._verificationCode; }
            set { this._verificationCode = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"localMobileAccountNumber", DataFormat = DataFormat.TwosComplement)]
        public int localMobileAccountNumber
        {
            get { return this._localMobileAccountNumber ?? default(int); }
            set { this._localMobileAccountNumber = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool localMobileAccountNumberSpecified
        {
            get { return this._localMobileAccountNumber != null; }
            // Acts only when the requested state differs from the current one. With the field
            // null, setting true stores 0. With the field holding 5, setting true keeps 5 and
            // setting false clears it to null.
            set { if (value == (this._localMobileAccountNumber == null)) this._localMobileAccountNumber = value ? this.localMobileAccountNumber : (int?)null; }
        }

        private bool ShouldSerializelocalMobileAccountNumber() { return localMobileAccountNumberSpecified; }
        private void ResetlocalMobileAccountNumber() { localMobileAccountNumberSpecified = false; }

    }
}
