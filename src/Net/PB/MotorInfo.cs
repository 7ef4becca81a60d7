/*
 * Holds a user ID, a repeated list of active motor IDs and an optional in-use motor ID. The list
 * is created with the object and exposed without a setter, so deserialization and callers add into
 * that one instance. The in-use ID uses a nullable backing field, and a null value means the field
 * is omitted.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract(Name = @"MotorInfo")]
    public partial class MotorInfo 
    {
        private ulong _userID;
        private int? _inUseMotorID;
        /// <summary>
        /// Readonly, so the property never returns null. An empty list writes no elements for field
        /// 2.
        /// </summary>
        private readonly List<int> _activeMotorID = new List<int>();
        public MotorInfo()
        {
        }

        [ProtoMember(1, IsRequired = true, Name = @"userID", DataFormat = DataFormat.TwosComplement)]
        public ulong userID
        {
            get { return this._userID; }
            set { this._userID = value; }
        }
        [ProtoMember(2, Name = @"activeMotorID", DataFormat = DataFormat.TwosComplement)]
        public List<int> activeMotorID
        {
            get { return this._activeMotorID; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"inUseMotorID", DataFormat = DataFormat.TwosComplement)]
        public int inUseMotorID
        {
            get { return this._inUseMotorID ?? default(int); }
            set { this._inUseMotorID = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool inUseMotorIDSpecified
        {
            get { return this._inUseMotorID != null; }
            // Setting true on an unset value stores 0, which makes inUseMotorID present with the
            // value 0. Setting false on a set value drops it.
            set { if (value == (this._inUseMotorID == null)) this._inUseMotorID = value ? this.inUseMotorID : (int?)null; }
        }

        private bool ShouldSerializeinUseMotorID() { return inUseMotorIDSpecified; }
        private void ResetinUseMotorID() { inUseMotorIDSpecified = false; }

    }
}
