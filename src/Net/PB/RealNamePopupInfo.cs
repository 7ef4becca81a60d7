/*
 * Describes a popup with an optional close flag, a repeated list of ItemPair rewards and an
 * optional extra count. Both optional values use nullable backing fields, which their Specified,
 * ShouldSerialize and Reset members test or change. The reward list is created once and exposed
 * without a setter.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    /// <summary>
    /// 模块弹窗信息
    /// </summary>
    [Serializable, ProtoContract(Name = @"RealNamePopupInfo")]
    public partial class RealNamePopupInfo 
    {
        /// <summary>
        /// A bool? lets a sent false differ from an unsent flag, though the getter returns false
        /// for both.
        /// </summary>
        private bool? _canClose;
        private int? _extraPovertyRewardCount;
        /// <summary>
        /// Readonly and created with the object, so reward is never null. Callers and
        /// deserialization add into this list.
        /// </summary>
        private readonly List<ItemPair> _reward = new List<ItemPair>();

        [ProtoMember(1, IsRequired = false, Name = @"canClose", DataFormat = DataFormat.Default)]
        public bool canClose
        {
            get { return this._canClose ?? default(bool); }
            set { this._canClose = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool canCloseSpecified
        {
            get { return this._canClose != null; }
            // Setting true on an unset flag stores false, which is then written explicitly.
            // Setting false on a set flag makes it absent.
            set { if (value == (this._canClose == null)) this._canClose = value ? this.canClose : (bool?)null; }
        }

        private bool ShouldSerializecanClose() { return canCloseSpecified; }
        private void ResetcanClose() { canCloseSpecified = false; }

        [ProtoMember(2, Name = @"reward", DataFormat = DataFormat.Default)]
        public List<ItemPair> reward
        {
            get { return this._reward; }
        }

        /// <summary>
        /// 额外增加低保次数
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"extraPovertyRewardCount", DataFormat = DataFormat.TwosComplement)]
        public int extraPovertyRewardCount
        {
            get { return this._extraPovertyRewardCount ?? default(int); }
            set { this._extraPovertyRewardCount = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool extraPovertyRewardCountSpecified
        {
            get { return this._extraPovertyRewardCount != null; }
            // Setting true on an unset count stores 0, so 0 gets sent. Only a flip of presence
            // changes anything.
            set { if (value == (this._extraPovertyRewardCount == null)) this._extraPovertyRewardCount = value ? this.extraPovertyRewardCount : (int?)null; }
        }

        private bool ShouldSerializeextraPovertyRewardCount() { return extraPovertyRewardCountSpecified; }
        private void ResetextraPovertyRewardCount() { extraPovertyRewardCountSpecified = false; }
    }
}
