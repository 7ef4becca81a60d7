using System.Collections.Generic;
using System.Net;

namespace Galvaro
{
    /// <summary>
    /// 服务器模型数据
    /// </summary>
    public class ServerDataModel
    {
        /// <summary>
        /// 游戏类型ID
        /// </summary>
        public int GameType
        {
            get;
            set;
        }

        /// <summary>
        /// 测试游戏CODE
        /// </summary>
        public int GameCode
        {
            get;
            set;
        }

        /// <summary>
        /// 玩家登录的代理类型
        /// </summary>
        public int ConnectType
        {
            get;
            set;
        }

        /// <summary>
        /// 默认缓存型域名与端口信息
        ///
        /// key - ip地址
        /// value - 连接端口
        /// </summary>
        public KeyValuePair<string, int> DefaultProxyIPInfo
        {
            // The key is the host and the value is the port.
            get;
            set;
        }

        /// <summary>
        /// 备用连接端口
        /// </summary>
        public int BackupsPort
        {
            get;
            set;
        }

        /// <summary>
        /// 游戏资源服务器版本号
        /// </summary>
        public uint ServerVersion
        {
            get;
            set;
        }

        public int ADWall
        {
            get;
            set;
        }

        /// <summary>
        /// 本次登录代理域名与端口列表,保存缓存
        /// 
        /// key 连接域名
        /// value 连接端口
        /// </summary>
        public List<KeyValuePair<string, int>> ProxyUrlInfo
        {
            get;
            set;
        } = new List<KeyValuePair<string, int>>();

        /// <summary>
        /// 本次调用解析出来的服务器ip地址列表，保存缓存
        ///
        /// Item1 - 域名
        /// Item2 - 解析得到的IP
        /// Item3 - 连接端口
        /// </summary>
        public List<System.Tuple<string, IPAddress, int>> ParsedUrlIPInfo
        {
            // Each entry pairs a host and port with one resolved address. A host that resolves to
            // several addresses can appear more than once.
            get;
            set;
        } = new List<System.Tuple<string, IPAddress, int>>();

        /// <summary>
        /// 曾经连接过的域名和IP地址，保存缓存，用于回退
        ///
        /// Item1 - 域名
        /// Item2 - 解析得到的IP
        /// Item3 - 连接端口
        /// </summary>
        public List<System.Tuple<string, IPAddress, int>> AlreadyUsedIP
        {
            // Kept for falling back to addresses that were connected before.
            get;
            set;
        } = new List<System.Tuple<string, IPAddress, int>>();

        /// <summary>
        /// 当前使用的服务器IP地址,用于回退
        /// </summary>
        public System.Tuple<string, IPAddress, int> CurrentUsedIPInfo = new System.Tuple<string, IPAddress, int>(string.Empty, null, 0);

        /// <summary>
        /// 备用登录代理域名
        /// </summary>
        public string BackupsIP
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 调试域名1
        /// </summary>
        public string DebugServerIP1 = string.Empty;

        /// <summary>
        /// 调试域名1ServerPort
        /// </summary>
        public int DebugServerPort1 = 15001;

        /// <summary>
        /// 调试版本请传服务器版本
        /// </summary>
        public int DebugServerVersion1 = 80000;

        /// <summary>
        /// 调试域名2
        /// </summary>
        public string DebugServerIP2 = string.Empty;

        /// <summary>
        /// 调试域名2ServerPort
        /// </summary>
        public int DebugServerPort2 = 15001;

        /// <summary>
        /// 调试版本请传服务器版本 
        /// </summary>
        public int DebugServerVersion2 = 80000;

        /// <summary>
        /// 绑定手机号码
        /// </summary>
        public string BindPhoneNumber
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 实名认证
        /// </summary>
        public RealNameVerifyData RealNameData
        {
            get;
            set;
        } = new RealNameVerifyData();
    }
}
