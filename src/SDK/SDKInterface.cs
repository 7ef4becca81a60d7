using LitJson;

namespace Galvaro.SDK
{
    /// <summary>
    /// Platform contract that PlatformManager forwards every device, storage, permission, install,
    /// login and payment call to. Pay returns a string, but PlatformManager.Pay drops it, so
    /// callers learn the outcome only through the callback path. Permission queries and requests
    /// take the same int code that later comes back as permissiontype.
    /// </summary>
    public abstract class SDKInterface
    {
        private static SDKInterface _instance;

        /// <summary>
        /// The getter always builds the Android implementation, whatever platform is running, so
        /// every abstract member needs a working Android version.
        /// </summary>
        public static SDKInterface Instance
        {
            get
            {
                // Created lazily on first access and reused afterwards; nothing here ever resets
                // it.
                if (_instance == null)
                {
                    _instance = new SDKInterfaceAndroid();
                }
                return _instance;
            }
        }

        /// <summary>
        /// 保护防止外部实例化
        /// </summary>
        protected SDKInterface()
        { }

        /// <summary>
        /// 获取设备ID
        /// </summary>
        public abstract string GetDeviceId();

        /// <summary>
        /// 获取SIM卡ID
        /// </summary>
        public abstract string GetImsi();

        /// <summary>
        /// 获取手机号
        /// </summary>
        public abstract string GetPhoneNum();

        /// <summary>
        /// 获取mac地址
        /// </summary>
        public abstract string GetMacAddress();

        /// <summary>
        /// 获取微信AppId
        /// </summary>
        public abstract string GetWXAppID();

        /// <summary>
        /// 包名
        /// </summary>
        public abstract string GetPackageName();

        /// <summary>
        /// 渠道信息
        /// </summary>
        public abstract string GetTDString();

        /// <summary>
        /// 获取渠道名字
        /// </summary>
        public abstract string GetChannelName();

        /// <summary>
        /// 投放键
        /// </summary>
        public abstract int GetAdWallKey();

        /// <summary>
        /// 获取版本号
        /// </summary>
        public abstract int GetVersionCode();

        /// <summary>
        /// 获取版本
        /// </summary>
        public abstract string GetVersionName();

        /// <summary>
        /// 支付接口
        /// </summary>
        public abstract string Pay(SDKPayParams data);

        /// <summary>
        /// 隐藏loading界面(iOS)
        /// </summary>
        public abstract void RemoveLoadingView();

        /// <summary>
        /// 实名验证
        /// </summary>
        public abstract void ThirdPartRealNameVerify();

        /// <summary>
        /// 切换账号
        /// </summary>
        public abstract void ThirdPartLogout();

        /// <summary>
        /// 获取刘海屏信息
        /// </summary>
        public abstract int GetNotchInScreen();

        /// <summary>
        /// 请求是否获取权限,适用于 Android 6+
        /// </summary>
        public abstract bool CheckPermission(int nPermission);

        /// <summary>
        /// 请求获取权限,适用于 Android 6+
        /// </summary>
        public abstract void RequestPermission(int nPermission);

        /// <summary>
        /// 安装应用
        /// </summary>
        public abstract int InstallApk(string strApkDir, int nNeedSize);
        /// <summary>
        /// 获取磁盘可用空间
        /// </summary>
        public abstract long GetAvailableInternalMemorySize();

        /// <summary>
        /// 获取磁盘总空间
        /// </summary>
        public abstract long GetTotalInternalMemorySize();

        /// <summary>
        /// 获取SD卡可用空间
        /// </summary>
        public abstract long GetAvailableExternalMemorySize();

        /// <summary>
        /// 获取SD卡总空间
        /// </summary>
        public abstract long GetTotalExternalMemorySize();
    
        /// <summary>
        /// 登陆接口
        /// </summary>
        public abstract void SDKLogin(string strParam);
  
    }
}
