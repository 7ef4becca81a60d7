/*
 * Wraps a single required product ID string as protobuf field 1, with a plain property over the
 * backing field.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract(Name = @"ProductInfo")]
    public partial class ProductInfo 
    {
        private string _productID;

        [ProtoMember(1, IsRequired = true, Name = @"productID", DataFormat = DataFormat.Default)]
        public string productID
        {
            get { return this._productID; }
            set { this._productID = value; }
        }

    }
}
