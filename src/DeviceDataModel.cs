/*
 * Holds settable device and package details: identifiers, phone number, MAC address, version name
 * and code, package and channel names, and two other values. Strings start empty and ints start at
 * zero, so unset fields are never null.
 */
using GameFramework;

namespace Galvaro
{
    public class DeviceDataModel 
    {
        public string AndroidID { get; set; } = string.Empty;
        public string IMSI { get; set; } = string.Empty;
        public string PhoneNum { get; set; } = string.Empty;
        public string MacAddress { get; set; } = string.Empty;
        public string TDString { get; set; } = string.Empty;
        public string AndroidVersionName { get; set; } = string.Empty;
        public int AndroidVersionCode { get; set; } = 0;
        public string PackageName { get; set; } = string.Empty;
        public string ChannelName { get; set; } = string.Empty;
        public int ADWallKey { get; set; } = 0;
    }
}
