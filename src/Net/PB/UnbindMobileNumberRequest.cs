/*
 * Request message carrying a user ID and a verification code, both required and so always
 * serialized. As a FishingMsgDataBase, it reports its message Id through the override and supplies
 * Clear.
 */
using ProtoBuf;
using System;
namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract()]
    public class UnbindMobileNumberRequest : FishingMsgDataBase
    {
        public override int Id
        {
            get { return 20256; }
        }

        /// <summary>
        /// Leaves userID and verificationCode untouched, so values from an earlier use remain until
        /// they are overwritten.
        /// </summary>
        public override void Clear()
        {

        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        private ulong _userID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"verificationCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string verificationCode
        {
            get { return _verificationCode; }
            set { _verificationCode = value; }
        }
        private string _verificationCode;
    }
}
