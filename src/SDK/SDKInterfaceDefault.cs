/*
 * Implements SDKInterface with no native SDK behind it. Most methods return fixed literals, zeros
 * or empty strings, or do nothing. Permission checks always pass, and Pay returns an empty string.
 * Device ID and IMSI are set on first use through private properties, and only the MAC address
 * getter does real work by scanning the machine's network interfaces.
 */
using LitJson;

namespace Galvaro.SDK
{
    public class SDKInterfaceDefault : SDKInterface
    {
        public override string GetDeviceId()
        {
            // Set on first call through the m_szDeviceID property, which reads and writes
            // szDeviceID.
            if (string.IsNullOrEmpty(m_szDeviceID))
            {
                m_szDeviceID = "game_aircraft_888";
            }
            return m_szDeviceID;
        }

        public override string GetImsi()
        {
            if (string.IsNullOrEmpty(m_szIMSI))
            {
                m_szIMSI = "01234567890123";
            }
            return m_szIMSI;
        }
        public override string GetPhoneNum()
        {
            return "0";
        }
        /// <summary>
        /// Scans the interfaces in order. An interface described as "en0" is taken at once;
        /// otherwise each interface's address replaces MAC, and the scan stops at the first
        /// non-empty one. Example: an empty loopback address followed by one with a real address
        /// gives the second. If every address is empty, "" is stored and the scan runs again on the
        /// next call.
        /// </summary>
        public override string GetMacAddress()
        {
            if (string.IsNullOrEmpty(szMacAddress))
            {
                string MAC = "";
                foreach (System.Net.NetworkInformation.NetworkInterface NetWork in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (NetWork.Description == "en0")
                    {
                        MAC = NetWork.GetPhysicalAddress().ToString();
                        break;
                    }
                    else
                        MAC = NetWork.GetPhysicalAddress().ToString();

                    if (MAC != "")
                    {
                        break;
                    }
                }
                szMacAddress = MAC;
            }
            return szMacAddress;
        }
        private string szMacAddress = null;

        public override string GetWXAppID()
        {
            return "default_appid";
        }
        public override string GetPackageName()
        {
            return "default_packagename";
        }
        public override string GetTDString()
        {
            return "gwkzzj";
        }

        public override string GetChannelName()
        {
            return "test_channel";
        }
        public override int GetAdWallKey()
        {
            return 0;
        }

        public override int GetVersionCode()
        {
            return 0;

        }

        public override string GetVersionName()
        {
            return string.Empty;
        }
        /// <summary>
        /// Returns an empty string rather than a numeric code.
        /// </summary>
        public override string Pay(SDKPayParams data)
        {
            return "";
        }

        public override void RemoveLoadingView()
        {
        }

        public override int GetNotchInScreen()
        {
            return 0;
        }

        /// <summary>
        /// Always reports the permission as granted, so permission checks never block.
        /// </summary>
        public override bool CheckPermission(int nPermission)
        {
            return true;
        }

        public override void RequestPermission(int nPermission)
        {
           
        }

        public override int InstallApk(string strApkDir, int nNeedSize)
        {
            return 0;
        }


        public override long GetAvailableInternalMemorySize()
        {
            return 0;
        }

        public override long GetTotalInternalMemorySize()
        {
            return 0;
        }
        public override long GetAvailableExternalMemorySize()
        {
            return 0;
        }

        public override long GetTotalExternalMemorySize()
        {
            return 0;
        }
        /// <summary>
        /// Private property that passes reads and writes straight through to szDeviceID with no
        /// extra logic; m_szIMSI does the same for szIMSI.
        /// </summary>
        private string m_szDeviceID
        {
            get
            {
                return szDeviceID;
            }
            set
            {
                szDeviceID = value;
            }
        }
        private string szDeviceID = null;

        private string m_szIMSI
        {
            get
            {
                return szIMSI;
            }
            set
            {
                szIMSI = value;
            }
        }
        private string szIMSI = null;

        public override void ThirdPartRealNameVerify()
        {
        }

        public override void ThirdPartLogout()
        {
        }

        public override void SDKLogin(string strParam)
        {
        }

    }
}
