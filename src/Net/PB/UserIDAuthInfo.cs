/*
 * Authentication message whose three fields, userID, verificationCode and loginToken, are all
 * optional, so any combination may be sent or received. Each field counts as present only when its
 * backing field is non-null. The getters fall back to 0 or an empty string, and the Specified
 * properties expose and control presence.
 */
using ProtoBuf;
using System;
namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract()]
    public class UserIDAuthInfo
    {
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong userID
        {
            // Returns 0 when no userID was provided, so test userIDSpecified rather than comparing
            // to 0.
            get { return _userID ?? default(ulong); }
            set { _userID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool userIDSpecified
        {
            get { return _userID != null; }
            set { if (value == (_userID == null)) _userID = value ? this.userID : (ulong?)null; }
        }
        private bool ShouldSerializeuserID() { return userIDSpecified; }
        private void ResetuserID() { userIDSpecified = false; }

        private ulong? _userID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"verificationCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string verificationCode
        {
            // An absent code reads as an empty string, the same as an explicitly empty one. Only
            // verificationCodeSpecified separates the two.
            get { return _verificationCode ?? ""; }
            set { _verificationCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool verificationCodeSpecified
        {
            get { return _verificationCode != null; }
            set { if (value == (_verificationCode == null)) _verificationCode = value ? this.verificationCode : (string)null; }
        }
        private bool ShouldSerializeverificationCode() { return verificationCodeSpecified; }
        private void ResetverificationCode() { verificationCodeSpecified = false; }

        private string _verificationCode;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"loginToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string loginToken
        {
            get { return _loginToken ?? ""; }
            // Setting null removes loginToken from the output. Setting an empty string keeps it
            // present, written with zero length.
            set { _loginToken = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool loginTokenSpecified
        {
            get { return _loginToken != null; }
            // Switching to true on an absent token stores the empty string from the getter.
            // Switching to false discards any stored token.
            set { if (value == (_loginToken == null)) _loginToken = value ? this.loginToken : (string)null; }
        }
        private bool ShouldSerializeloginToken() { return loginTokenSpecified; }
        private void ResetloginToken() { loginTokenSpecified = false; }

        private string _loginToken;
    }
}
