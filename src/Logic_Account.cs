/*
 * Holds the player's login credentials and builds the login request sent to the server.
 * SetLoginAccountInfo records the login type: account-based types fill a cached
 * FishingLoginRequest at once, while SDK-based types only start a platform login, and
 * ThirdPartLoginSuccessCallback fills the cache later with the app ID, open ID and token.
 * StartLogin checks the network channel, and SendLoginReq copies the cache into a fresh pooled
 * request, adds a hashed secure key and sends it. LoginUtils supplies input format checks and the
 * secure number placed in the request.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using GameFramework;
using GameFramework.Event;
using GameFramework.Resource;
using Galvaro;
using Galvaro.Net.PB;
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class AccountLogic : ILogic
    {
        // 是否有初始设置
        private bool mIsInitLoginInfo = false;

        // 是否使用token做登录
        private bool bIsUseToken = false;
        /// <summary>
        /// Holds an AccountLoginType value as an int; Reset returns it to LoginByTourist.
        /// </summary>
        public int CurrentLoginType { get; private set; }
        public string StrAccount { get; set; }
        public string StrPassword { get; set; }

        /// <summary>
        /// Swaps the request made by the field initializer for one taken from ReferencePool; every
        /// later write to the cache goes to this pooled instance.
        /// </summary>
        public void InitLogic()
        {
            mCachedLoginRequest = ReferencePool.Acquire<FishingLoginRequest>();
            AddEvent();
        }

        public void StopLogic()
        {
        }

        public void StartLogic()
        {
        }

        /// <summary>
        /// Clears the flags and credentials and empties the cached request, so IsCanRunLoginLogic
        /// returns false and StartLogin does nothing until SetLoginAccountInfo runs again.
        /// </summary>
        public void Reset()
        {
            mIsInitLoginInfo = false;
            bIsUseToken = false;
            StrAccount = string.Empty;
            StrPassword = string.Empty;
            CurrentLoginType = (int) AccountLoginType.LoginByTourist;
            mCachedLoginRequest.Clear();
        }

        public bool IsCanRunLoginLogic()
        {
            return mIsInitLoginInfo;
        }

        /// <summary>
        /// The login type picks one of two paths. Tourist, phone and QQ store the account and
        /// password and rebuild the cached request now, while Xiao, WeChat and XiaoMi only ask the
        /// platform SDK to log in and leave the cache as it was. mIsInitLoginInfo is set in every
        /// case, including types the switch does not list.
        /// </summary>
        public void SetLoginAccountInfo(int nLoginType, string strAccount = null, string strPassword = null, string strAccessToken = null)
        {
            mIsInitLoginInfo = true;

            CurrentLoginType = nLoginType;
            switch ((AccountLoginType) CurrentLoginType)
            {
                case AccountLoginType.LoginByTourist: // 游客
                    StrAccount = strAccount;
                    StrPassword = strPassword;
                    UpdateCachedLoginRequest();
                    break;
                case AccountLoginType.LoginByPhoneRegister: // 手机
                    StrAccount = strAccount;
                    StrPassword = strPassword;
                    // Phone login keeps the number as OpenID and the passed token as AccessToken
                    // in a new ThirdAccountInfo. SetPhoneRegisterInfo reads these as mobile number
                    // and verification code during the rebuild below.
                    mCachedThirdAccountInfo = new ThirdAccountInfo();
                    mCachedThirdAccountInfo.OpenID = StrAccount;
                    mCachedThirdAccountInfo.AccessToken = strAccessToken;
                    UpdateCachedLoginRequest();
                    break;
                case AccountLoginType.LoginByQQ: // QQ
                    StrAccount = strAccount;
                    StrPassword = strPassword;
                    UpdateCachedLoginRequest();
                    break;
                case AccountLoginType.LoginByXiao:
                    Dictionary<string, object> xiaodata = new Dictionary<string, object>();
                    xiaodata.Add("logintype", 5);//固定：5
                    Singleton<Galvaro.SDK.PlatformManager>.Instance.SDKLogin(LitJson.JsonMapper.ToJson(xiaodata));
                    break;
                case AccountLoginType.LoginByWeChat: // 调用易接的JAVA-SDK微信登录接口
                    Dictionary<string, object> wedata = new Dictionary<string, object>();
                    wedata.Add("logintype", 4);//固定：4
                    Singleton<Galvaro.SDK.PlatformManager>.Instance.SDKLogin(LitJson.JsonMapper.ToJson(wedata));
                    break;
                case AccountLoginType.LoginByXiaoMi:
                    // XiaoMi passes an empty string instead of a JSON payload.
                    Singleton<Galvaro.SDK.PlatformManager>.Instance.SDKLogin("");
                    break;
            }
        }

        /// <summary>
        /// Needs SetLoginAccountInfo first; without it the call returns silently, and with no
        /// connected channel it logs an error and sends nothing.
        /// </summary>
        public void StartLogin()
        {
            if (!mIsInitLoginInfo)
            {
                return;
            }

            if (Singleton<Galvaro.Net.NetworkChannelHelper>.Instance.NetworkChannel.Connected)
            {
                SendLoginReq();
            }
            else
            {
                Log.Error("StartLogin ! the net is invalid!!!!");
            }
        }

        /// <summary>
        /// Asks the agent to disconnect, then sends a fresh pooled request filled field by field
        /// from the cache. The cache itself is not sent and keeps its values for a later resend.
        /// </summary>
        private void SendLoginReq()
        {
            Galvaro.Net.NetSenderHelper.SendAgentDisconnectServer();
            var nCachedLoginRequest = ReferencePool.Acquire<FishingLoginRequest>();
            nCachedLoginRequest.account = mCachedLoginRequest.account;
            nCachedLoginRequest.password = mCachedLoginRequest.password;
            nCachedLoginRequest.nickname = mCachedLoginRequest.nickname;
            nCachedLoginRequest.loginType = mCachedLoginRequest.loginType;
            nCachedLoginRequest.newLoginType = mCachedLoginRequest.newLoginType;
            nCachedLoginRequest.secureNumber = mCachedLoginRequest.secureNumber;
            nCachedLoginRequest.version = mCachedLoginRequest.version;
            nCachedLoginRequest.gameType = mCachedLoginRequest.gameType;
            nCachedLoginRequest.gameID = mCachedLoginRequest.gameID;
            nCachedLoginRequest.gender = mCachedLoginRequest.gender;
            nCachedLoginRequest.deviceID = mCachedLoginRequest.deviceID;
            nCachedLoginRequest.deviceType = mCachedLoginRequest.deviceType;
            nCachedLoginRequest.channelid = mCachedLoginRequest.channelid;
            nCachedLoginRequest.channel = mCachedLoginRequest.channel;
            nCachedLoginRequest.macAddress = mCachedLoginRequest.macAddress;
            nCachedLoginRequest.packageChannelName = mCachedLoginRequest.packageChannelName;
            nCachedLoginRequest.packageSignature = mCachedLoginRequest.packageSignature;
            nCachedLoginRequest.packageName = mCachedLoginRequest.packageName;
            nCachedLoginRequest.androidVersion = mCachedLoginRequest.androidVersion;
            nCachedLoginRequest.lobbyGameCode = mCachedLoginRequest.lobbyGameCode;
            nCachedLoginRequest.lobbyTag = mCachedLoginRequest.lobbyTag;
            nCachedLoginRequest.td = mCachedLoginRequest.td;
            nCachedLoginRequest.imei = mCachedLoginRequest.imei;
            nCachedLoginRequest.weChatAuthInfo = mCachedLoginRequest.weChatAuthInfo;
            nCachedLoginRequest.weChatLoginInfo = mCachedLoginRequest.weChatLoginInfo;
            nCachedLoginRequest.mobileRegisterInfo = mCachedLoginRequest.mobileRegisterInfo;
            nCachedLoginRequest.qqAuthInfo = mCachedLoginRequest.qqAuthInfo;
            nCachedLoginRequest.userIDAuthInfo = mCachedLoginRequest.userIDAuthInfo; // ios使用
            nCachedLoginRequest.thirdPartyAuthInfo = mCachedLoginRequest.thirdPartyAuthInfo;

            // 设置账号的安全码，为机器的MacAddress 追加盐值 拼接deviceID 然后使用FastHash64 生成
            var strMacAddress = nCachedLoginRequest.macAddress;
            const string key = "<SECURE_KEY_SALT>";
            var strSrc = strMacAddress + key + nCachedLoginRequest.deviceID;
            // The 64-bit hash is sent as its decimal string. The MAC address and device ID it uses
            // were copied into the cache by UpdateCachedLoginRequest.
            nCachedLoginRequest.secureKey = GameUtils.FastHash64(strSrc).ToString();

            Log.Debug("Current Net State!!!! {0} Time:{1}", Singleton<Galvaro.Net.NetworkChannelHelper>.Instance.NetworkChannel.Connected, DateTime.Now);
            Log.Info("<color=#ff00ff>SendLoginReq! Type:{0} Account:{1} Time:{2}</color>",
                CurrentLoginType, nCachedLoginRequest.account, DateTime.Now);
            Galvaro.Net.NetSenderHelper.SendLogin(nCachedLoginRequest);
        }

        /// <summary>
        /// Only switches the login type; the cached request keeps its previous newLoginType until
        /// UpdateCachedLoginRequest runs.
        /// </summary>
        private void OnPhoneRegister(object sender, GameEventArgs e)
        {
            CurrentLoginType = (int) AccountLoginType.LoginByPhoneRegister;
        }

        /// <summary>
        /// Rebuilds every field of the cached request from the current credentials, login type and
        /// GameEntry server and device data, and uses fixed values for the rest. All six auth
        /// blocks are nulled before SetThirdPartLoginInfo, so only the block for the current type
        /// is sent. This also drops userIDAuthInfo, so SetUserIDAuthInfo must be called after a
        /// rebuild for that block to go out.
        /// </summary>
        private void UpdateCachedLoginRequest()
        {
            mCachedLoginRequest.account = StrAccount;
            mCachedLoginRequest.password = StrPassword;
            mCachedLoginRequest.newLoginType = CurrentLoginType;
            mCachedLoginRequest.androidVersion = 0;
            mCachedLoginRequest.lobbyTag = string.Empty;
            mCachedLoginRequest.packageChannelName = string.Empty;
            mCachedLoginRequest.nickname = "游客";
            mCachedLoginRequest.loginType = EnumLoginType.enumLoginTypeToRegisterNewUser;
            mCachedLoginRequest.version = 12345;
            mCachedLoginRequest.gameType = EnumGameType.enumGameTypeFishingOnline;
            mCachedLoginRequest.gameID = GameEntry.GameData.ServerData.GameType;
            mCachedLoginRequest.gender = EnumGender.enumGenderMale;
            mCachedLoginRequest.deviceType = EnumDeviceType.enumDeviceTypeAndroid;
            mCachedLoginRequest.channelid = 0;
            mCachedLoginRequest.channel = "0";
            mCachedLoginRequest.lobbyGameCode = GameEntry.GameData.ServerData.GameCode;
            mCachedLoginRequest.imei = GameEntry.GameData.DeviceData.IMSI;
            mCachedLoginRequest.td = GameEntry.GameData.DeviceData.TDString;
            mCachedLoginRequest.packageName = GameEntry.GameData.DeviceData.PackageName;
            mCachedLoginRequest.packageSignature = "MySign";
            mCachedLoginRequest.macAddress = GameEntry.GameData.DeviceData.MacAddress;
            mCachedLoginRequest.deviceID = GameEntry.GameData.DeviceData.AndroidID;
            // Secure number from LoginUtils.GetSecretNumber, which is derived from the device's
            // AndroidID.
            mCachedLoginRequest.secureNumber = LoginUtils.GetSecretNumber();

            mCachedLoginRequest.weChatAuthInfo = null;
            mCachedLoginRequest.weChatLoginInfo = null;
            mCachedLoginRequest.mobileRegisterInfo = null;
            mCachedLoginRequest.qqAuthInfo = null;
            mCachedLoginRequest.userIDAuthInfo = null;
            mCachedLoginRequest.thirdPartyAuthInfo = null;

            SetThirdPartLoginInfo();
        }

        public void SetUserIDAuthInfo(UserIDAuthInfo info)
        {
            mCachedLoginRequest.userIDAuthInfo = info;
        }

        /// <summary>
        /// Attaches the auth block for the current type. LoginByXiao is sent as QQ auth info, and
        /// tourist, QQ and any unlisted type get no block.
        /// </summary>
        private void SetThirdPartLoginInfo()
        {
            switch ((AccountLoginType) CurrentLoginType)
            {
                case AccountLoginType.LoginByTourist:
                    break;
                case AccountLoginType.LoginByWeChat:
                    SetWechatLoginInfo();
                    break;
                case AccountLoginType.LoginByXiao:
                    SetQQLoginInfo();
                    break;
                case AccountLoginType.LoginByPhoneRegister:
                    SetPhoneRegisterInfo();
                    break;
                case AccountLoginType.LoginByXiaoMi:
                    SetXiaoMiInfo();
                    break;
            }
        }

        /// <summary>
        /// Fills the generic third-party block from the cached app ID, open ID and token that
        /// ThirdPartLoginSuccessCallback stored.
        /// </summary>
        private void SetXiaoMiInfo()
        {
            mCachedLoginRequest.thirdPartyAuthInfo = new ThirdPartyAuthInfo();
            mCachedLoginRequest.thirdPartyAuthInfo.accessToken = mCachedThirdAccountInfo.AccessToken;
            mCachedLoginRequest.thirdPartyAuthInfo.openID = mCachedThirdAccountInfo.OpenID;
            mCachedLoginRequest.thirdPartyAuthInfo.appID = mCachedThirdAccountInfo.AppId;
        }

        private void SetPhoneRegisterInfo()
        {
            mCachedLoginRequest.mobileRegisterInfo = new MobileRegisterInfo();
            mCachedLoginRequest.mobileRegisterInfo.mobileNumber = mCachedThirdAccountInfo.OpenID;
            mCachedLoginRequest.mobileRegisterInfo.verificationCode = mCachedThirdAccountInfo.AccessToken;
        }

        /// <summary>
        /// When third-account info is present, its app ID and token go out as an authorization
        /// code; otherwise StrAccount and StrPassword are sent as union ID and access token.
        /// </summary>
        private void SetWechatLoginInfo()
        {
            if (mCachedThirdAccountInfo != null)
            {
                mCachedLoginRequest.weChatAuthInfo = new WeChatAuthInfo();
                mCachedLoginRequest.weChatAuthInfo.appid = mCachedThirdAccountInfo.AppId;
                mCachedLoginRequest.weChatAuthInfo.code = mCachedThirdAccountInfo.AccessToken;
            }
            else
            {
                mCachedLoginRequest.weChatLoginInfo = new WeChatLoginInfo();
                mCachedLoginRequest.weChatLoginInfo.unionID = StrAccount;
                mCachedLoginRequest.weChatLoginInfo.accessToken = StrPassword;
            }
        }

        private void SetQQLoginInfo()
        {
            mCachedLoginRequest.qqAuthInfo = new QQAuthInfo();
            mCachedLoginRequest.qqAuthInfo.openID = mCachedThirdAccountInfo.OpenID;
            mCachedLoginRequest.qqAuthInfo.openKey = mCachedThirdAccountInfo.AccessToken;
            mCachedLoginRequest.qqAuthInfo.appID = mCachedThirdAccountInfo.AppId;
        }

        /// <summary>
        /// Stores the SDK result, copies the app ID and token into StrAccount and StrPassword,
        /// rebuilds the cached request and then asks the reconnect logic to connect and log in. The
        /// login type must already be set, because SetThirdPartLoginInfo picks the auth block from
        /// CurrentLoginType.
        /// </summary>
        public void ThirdPartLoginSuccessCallback(string strAppID, string strOpenID, string strToken)
        {
            Log.Info("third part login success !!! openId = " + strOpenID);

            mCachedThirdAccountInfo.OpenID = strOpenID;
            mCachedThirdAccountInfo.AccessToken = strToken;
            mCachedThirdAccountInfo.AppId = strAppID;

            StrAccount = mCachedThirdAccountInfo.AppId;
            StrPassword = mCachedThirdAccountInfo.AccessToken;

            UpdateCachedLoginRequest();

            GameEntry.GameLogic.ReconnectLoginLogic.CheckConnectNetAndStartLogin(true, false);
        }

        /// <summary>
        /// Template for every login request; SendLoginReq copies it rather than sending it.
        /// </summary>
        private FishingLoginRequest mCachedLoginRequest = new FishingLoginRequest();
        /// <summary>
        /// Third-party results shared by the phone, WeChat, Xiao and XiaoMi auth blocks. The phone
        /// path replaces the instance, and the SDK callback overwrites its fields.
        /// </summary>
        private ThirdAccountInfo mCachedThirdAccountInfo = new ThirdAccountInfo();

        void AddEvent()
        {
        }

        /// <summary>
        /// Expects a LuaCSharpEventArgs whose first parameter is the new password. It patches only
        /// the password in the cached request and leaves the other fields as built.
        /// </summary>
        void OnModifyPasswordSuccess(object sender, GameEventArgs e)
        {
            string newPass = (e as LuaCSharpEventArgs).Param[0] as string;
            StrPassword = newPass;
            mCachedLoginRequest.password = StrPassword;
        }

        public void OnNetClose(GameEventArgs e)
        {
        }


        public void OnNetError(GameEventArgs e)
        {
        }
    }

    /// <summary>
    /// Stateless checks on user input plus the secure number builder; each regex is built once as a
    /// static field.
    /// </summary>
    public static class LoginUtils
    {
        //类型   1大写字母 2小写字母  3拉丁文  4数字 8下划线
        public static class StringType
        {
            /// <summary>
            /// Bit flags; JudgeStringType ORs in one flag for each character class it sees.
            /// </summary>
            public const int HasBigLetter = 1 << 0;
            public const int HasSmallLetter = 1 << 1;
            public const int HasDigital = 1 << 2;
            public const int HasUnderLine = 1 << 3;
            public const int HasOtherSymbol = 1 << 4;
            /// <summary>
            /// Each Only value equals a single flag or the upper-plus-lower pair, so comparing a
            /// whole mask to it means the string held nothing else.
            /// </summary>
            public const int OnlyDigital = 4;
            public const int OnlyBigLetter = 1;
            public const int OnlySmallLetter = 2;
            public const int OnlyLatinLetter = 1 | 2;
            public const int OnlyUnderLine = 8;
        }

        /// <summary>
        /// Classifies each UTF-8 byte, so any non-ASCII character sets HasOtherSymbol and an empty
        /// string returns 0. Example: "Ab_1" gives 1|2|8|4 = 15.
        /// </summary>
        static public int JudgeStringType(string str)
        {
            int nResult = 0;
            int asc = 0;
            foreach (byte c in System.Text.Encoding.UTF8.GetBytes(str))
            {
                asc = c;

                //数字
                if (asc >= 48 && asc <= 57)
                {
                    nResult |= StringType.HasDigital;
                }
                //大写
                else if (asc >= 65 && asc <= 90)
                {
                    nResult |= StringType.HasBigLetter;
                }
                //小写
                else if (asc >= 97 && asc <= 122)
                {
                    nResult |= StringType.HasSmallLetter;
                }
                else if (asc == 95)//下划线
                {
                    nResult |= StringType.HasUnderLine;
                }
                else
                {
                    nResult |= StringType.HasOtherSymbol;
                }
            }

            return nResult;
        }

        /// <summary>
        /// Digits only, at least one character and no leading zero, so "0" and "0123" both fail.
        /// </summary>
        static System.Text.RegularExpressions.Regex mDigitReg = new System.Text.RegularExpressions.Regex(@"^[1-9]\d*$");
        static public bool IsDigit(string str)
        {
            return mDigitReg.IsMatch(str);
        }


        //判断账户类型是否符合格式
        static public bool IsStrAccountType(string strAcc)
        {
            //判断输入的账号是否是电话号码
            if (strAcc.Length == 11 && IsDigit(strAcc))
            {
                // Reached only for exactly 11 digits with a nonzero first digit; a null string
                // throws on Length.
                return true;
            }
            return false;
        }

        //判断密码类型是否符合格式
        static public bool IsStrPasswordType(string strPsw)
        {
            // Requires a length of 8 to 18 inclusive and only ASCII letters, digits and
            // underscore. The mix must also have at least two classes, unless those two are upper
            // and lower case. Example: "abcd1234" gives mask 6 and passes, "Abcdefgh" gives 3 and
            // fails, and "ab__cd__" gives 10 and passes.
            int nLength = strPsw.Length;
            if (nLength < 8 || nLength > 18)
            {
                return false;
            }

            var tempFlag = LoginUtils.JudgeStringType(strPsw);
            if ((tempFlag & StringType.HasOtherSymbol) != 0)
            {
                return false;
            }
            //禁止全大写 全小写 全数字 全下划线
            if(tempFlag==StringType.OnlyDigital || tempFlag==StringType.OnlyBigLetter || tempFlag== StringType.OnlySmallLetter ||
                tempFlag == StringType.OnlyLatinLetter || tempFlag== StringType.OnlyUnderLine)
            {
                return false;
            }

            return true;
        }

        //判断验证码类型是否符合格式
        static public bool IsStrVerifyCodeType(string strCode)
        {
            //判断输入的验证码是否是四位数字
            if (strCode.Length == 4 && JudgeStringType(strCode) == StringType.OnlyDigital)
            {
                // Four ASCII digits; unlike IsDigit, a leading zero is allowed, so "0123" passes.
                return true;
            }
            return false;
        }


        //判断电话号码类型是否符合格式
        static public bool IsStrPhoneNumType(string strPhone)
        {
            //判断输入的电话号码
            if (strPhone.Length == 11 && IsDigit(strPhone))
            {
                // Same rule as IsStrAccountType: 11 digits with a nonzero first digit.
                return true;
            }
            return false;
        }

        static public bool IsStrNumType(string str)
        {
            // Null and empty are rejected before the regex, which would throw on null.
            if (System.String.IsNullOrEmpty(str))
            {
                return false;
            }
            return IsDigit(str);
        }

        /// <summary>
        /// Accepts 15 digits, or 17 digits followed by a digit or x/X.
        /// </summary>
        static System.Text.RegularExpressions.Regex mIDCardReg = new System.Text.RegularExpressions.Regex(@"^\d{15}$|^\d{18}&|^\d{17}(\d|x|X)$");

        //判断身份证
        static public bool IsIDCardNumberType(string strIDCard)
        {

            return mIDCardReg.IsMatch(strIDCard);
        }

        /// <summary>
        /// One or more characters in U+4E00 to U+9FA5; an empty string fails.
        /// </summary>
        static System.Text.RegularExpressions.Regex mChineseReg = new System.Text.RegularExpressions.Regex(@"^[\u4e00-\u9fa5]+$");
        //判断是否为汉字

        static public bool IsChineseType(string str)
        {
            return mChineseReg.IsMatch(str);
        }

        /// <summary>
        /// Builds a digit string from a three-digit time field, a fixed "1" and the sum of
        /// AndroidID character values. Digits count as themselves, letters of either case as their
        /// alphabet position, and other ASCII as 0. Example: with time 0 and AndroidID "a1B", the
        /// sum is 1+1+2 = 4, so the result is "00014".
        /// </summary>
        static public string GetSecretNumber()
        {
            int[] charNumber = new int[128];
            for (int i = 0; i < 10; i++)
            {
                charNumber['0' + i] = i;
            }
            for (int j = 0; j < 26; j++)
            {
                charNumber['a' + j] = j + 1;
                charNumber['A' + j] = j + 1;
            }
            int nTime = 0;
            if (nTime > 999)
            {
                nTime = 999;
            }
            //加密数字
            string strSecretNumber = NumPadZero(nTime, 3);
            strSecretNumber += "1";

            string strAndroidID = GameEntry.GameData.DeviceData.AndroidID;
            int android_Key = 0;
            for (int len = 0; len < strAndroidID.Length; ++len)
            {
                android_Key += charNumber[strAndroidID[len]];
            }
            strSecretNumber += android_Key.ToString();
            return strSecretNumber;
        }

        /// <summary>
        /// Left-pads with zeros up to pad characters and leaves longer strings unchanged, so (7, 3)
        /// gives "007".
        /// </summary>
        static string NumPadZero(int num, int pad)
        {
            string str = num.ToString();
            while (str.Length < pad)
            {
                str = "0" + str;
            }
            return str;
        }
    }
}
