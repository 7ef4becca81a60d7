/*
 * Holds one name-value pair: a field name from EnumUserInfoFieldName and its value as a string.
 * Both are required protobuf fields.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract(Name = @"PairIntString")]
    public partial class PairIntString 
    {
        private EnumUserInfoFieldName _fieldName;
        private string _fieldValue;

        /// <summary>
        /// The enum is sent as its integer value in a varint, so changing the enum's numeric values
        /// changes what peers read.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"fieldName", DataFormat = DataFormat.TwosComplement)]
        public EnumUserInfoFieldName fieldName
        {
            get { return this._fieldName; }
            set { this._fieldName = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"fieldValue", DataFormat = DataFormat.Default)]
        public string fieldValue
        {
            get { return this._fieldValue; }
            set { this._fieldValue = value; }
        }

    }
}
