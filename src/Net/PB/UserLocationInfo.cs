/*
 * Carries a user's location as a protobuf-net message in which all eight fields are required and
 * so written on every serialize. Apart from userID, every field is a string, including latitude
 * and longitude, which are held as text rather than numbers. The getters return the backing fields
 * directly with no empty-string fallback. Unlike the optional strings in the other messages, they
 * read as null until assigned.
 */
using ProtoBuf;
using System;
namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract()]
    public class UserLocationInfo
    {
            
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        private ulong _userID;
        /// <summary>
        /// Coordinates travel as text, so any numeric use needs a parse, and this message sets no
        /// format for that text.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"latitude", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string latitude
        {
            // Can return null on a new instance, because no default is applied.
            get { return _latitude; }
            set { _latitude = value; }
        }
        private string _latitude;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"longitude", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }
        private string _longitude;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"city", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string city
        {
            get { return _city; }
            set { _city = value; }
        }
        private string _city;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"district", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string district
        {
            get { return _district; }
            set { _district = value; }
        }
        private string _district;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"street", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string street
        {
            get { return _street; }
            set { _street = value; }
        }
        private string _street;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"address", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }
        private string _address;
        /// <summary>
        /// Like every other field here, it is marked required and has no Specified companion, so
        /// its presence cannot be tested separately.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"describe", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string describe
        {
            get { return _describe; }
            set { _describe = value; }
        }
        private string _describe;
    }
}
