/*
 * Holds three required string fields, appID, openID and openKey, which it stores and returns
 * unchanged. No validation or transformation happens here.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    [Serializable, ProtoContract(Name = @"QQAuthInfo")]
    public partial class QQAuthInfo 
    {
        private string _appID;
        private string _openID;
        private string _openKey;

        /// <summary>
        /// 设置对应平台给第三方分配的APPID
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"appID", DataFormat = DataFormat.Default)]
        public string appID
        {
            get { return this._appID; }
            set { this._appID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"openID", DataFormat = DataFormat.Default)]
        public string openID
        {
            get { return this._openID; }
            set { this._openID = value; }
        }

        /// <summary>
        /// All three are written as length-prefixed UTF-8 strings, the protobuf encoding for string
        /// fields.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"openKey", DataFormat = DataFormat.Default)]
        public string openKey
        {
            get { return this._openKey; }
            set { this._openKey = value; }
        }

    }
}
