/*
 * Same three-field shape as the coffer password request but reports Id 20253. The user ID, old
 * password and new password are each a required protobuf field, read and written through a trivial
 * property.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using Galvaro.Net;

namespace Galvaro.Net.PB
{
    /// <summary>
    /// 修改密码请求
    /// </summary>
    [Serializable, ProtoContract(Name = @"ModifyPasswordRequest")]
    public partial class ModifyPasswordRequest : FishingMsgDataBase
    {
        public override int Id { get { return 20253; } }
        /// <summary>
        /// Resets nothing, so callers reusing an instance must overwrite all three properties
        /// themselves.
        /// </summary>
        public override void Clear()
        {
        }
        private ulong _userID;
        private string _oldPassword;
        private string _newPassword;

        [ProtoMember(1, IsRequired = true, Name = @"userID", DataFormat = DataFormat.TwosComplement)]
        public ulong userID
        {
            get { return this._userID; }
            set { this._userID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"oldPassword", DataFormat = DataFormat.Default)]
        public string oldPassword
        {
            get { return this._oldPassword; }
            set { this._oldPassword = value; }
        }

        /// <summary>
        /// Field numbers 1 to 3 are the wire identity of each value, so renumbering them breaks
        /// exchange with peers that use the same contract.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"newPassword", DataFormat = DataFormat.Default)]
        public string newPassword
        {
            get { return this._newPassword; }
            set { this._newPassword = value; }
        }

    }
}
