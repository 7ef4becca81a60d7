/*
 * Request message carrying a user ID with an old and a new password, all three written as required
 * protobuf fields. It reports the constant Id 20315 to its FishingMsgDataBase base.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using Galvaro.Net;

namespace Galvaro.Net.PB
{
    /// <summary>
    /// 修改保险柜密码请求
    /// </summary>
    [Serializable, ProtoContract(Name = @"ModifyCofferNewPasswordRequest")]
    public partial class ModifyCofferNewPasswordRequest : FishingMsgDataBase
    {
        public override int Id { get { return 20315; } }
        /// <summary>
        /// Empty, so a reused instance keeps its previous userID and passwords after Clear.
        /// </summary>
        public override void Clear()
        {
        }
        private ulong _userID;
        private string _oldPassword;
        private string _newPassword;

        /// <summary>
        /// TwosComplement writes the ulong as a plain varint. Because the field is required, it is
        /// written even when 0.
        /// </summary>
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

        [ProtoMember(3, IsRequired = true, Name = @"newPassword", DataFormat = DataFormat.Default)]
        public string newPassword
        {
            get { return this._newPassword; }
            set { this._newPassword = value; }
        }

    }
}
