/*
 * Message carrying a user ID, a mobile number and a verification code, serialized by protobuf-net
 * as required fields 1 to 3. It derives from FishingMsgDataBase and overrides Id with the fixed
 * number 20255 and Clear with a body that resets nothing.
 */
using System;
using ProtoBuf;

namespace Galvaro.Net.PB
{
    //绑定手机号请求

    [Serializable]
    [ProtoContract]
    public class BindMobileNumberRequest : FishingMsgDataBase
    {
        public BindMobileNumberRequest() { }

        private ulong _userID;
        /// <summary>
        /// Required, so protobuf-net writes this value on every serialize, and an unset ID goes out
        /// as 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"userID", DataFormat = DataFormat.TwosComplement)]

        public ulong userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        private string _mobileNumber;
        [ProtoMember(2, IsRequired = true, Name = @"mobileNumber", DataFormat = DataFormat.Default)]

        public string mobileNumber
        {
            get { return _mobileNumber; }
            set { _mobileNumber = value; }
        }
        private string _verificationCode;
        [ProtoMember(3, IsRequired = true, Name = @"verificationCode", DataFormat = DataFormat.Default)]

        public string verificationCode
        {
            get { return _verificationCode; }
            set { _verificationCode = value; }
        }

        public override int Id { get { return 20255; } }
        /// <summary>
        /// Empty body, so a reused instance still holds the previous user ID, number and code after
        /// Clear.
        /// </summary>
        public override void Clear()
        {

        }
    }
}
