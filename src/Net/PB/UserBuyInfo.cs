/*
 * Purchase-related message that pairs a required int status, written on every serialize, with a
 * repeated list of ProductInfo entries.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract()]
    public class UserBuyInfo
    {
            
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"firstBuyRewardStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int firstBuyRewardStatus
        {
            get { return _firstBuyRewardStatus; }
            set { _firstBuyRewardStatus = value; }
        }
        private int _firstBuyRewardStatus;

        /// <summary>
        /// The list is readonly and created once, so it is never null. With no setter, protobuf-net
        /// adds decoded items to this existing instance, and an empty list writes nothing for field
        /// 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProductInfo> _buyProduct = new global::System.Collections.Generic.List<ProductInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"buyProduct", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProductInfo> buyProduct
        {
            get { return _buyProduct; }
        }
    }
}
