/*
 * Processes the login response (packet id 20002). It caches the raw result and maps it to a
 * localized tip through CacheLoginResult. For success, need-verification and in-playing-game
 * results, it fills the cached player data from the response: basic data from a nested protobuf
 * blob, special item values, the VIP login reward popup, the login token and real-name limits. For
 * any result other than success, it hides the login mask and fires the login event with the result
 * code. Need-verification and in-playing-game therefore both fill data and fire that event.
 */
using GameFramework;
using GameFramework.Event;
using Galvaro.Net.PB;
using ProtoBuf;

namespace Galvaro.Net
{
    public class GameServerLoginResponseHandler : PacketHandlerBase
    {
        /// <summary>
        /// Values are cast straight from the server's int result field. An undefined code such as
        /// 21 still casts and reaches the default branches below.
        /// </summary>
        public enum EnumLoginResult
        {
            enumLoginResultSucc = 0,
            enumLoginResultAccountNotExist = 1,
            enumLoginResultWrongPassword = 2,
            enumRegisterResultSucc = 3,
            enumRegisterResultAlreadyExist = 4,
            enumRegisterResultDatabaseError = 5,
            enumBlackIP = 6,
            enumBlackMac = 7,
            enumBlackUserID = 8,
            enumRegBlockedByCount = 9,
            enumLoginResultInPlayingGame = 10,
            enumLoginResultInvalidToken = 11,
            enumLoginResultExpiredVersion = 12,
            enumLoginResultTooFrequently = 13,
            enumLoginResultNeedVerification = 14,
            enumRegisterResultWrongVerificationCode = 15,
            enumLoginResultAuthFailed = 16,
            enumLoginResultInvalidAccessToken = 17,
            enumRegisterResultIllegalPassword = 18,
            enumLoginResultSystemMaintenance = 19,
            enumLoginResultWaitGameStop = 20,
        }

        public GameServerLoginResponseHandler()
        {
        }

        public override int Id
        {
            get
            {
                return 20002;
            }
        }

        public override void Handle(object sender, GameFramework.Network.Packet packet)
        {
            // A direct cast, unlike the other handlers' as, throws InvalidCastException if a
            // different packet type arrives here.
            LoginResponse response = (LoginResponse)packet;
            int result = response.result;
            // LoginResult is written here and again in CacheLoginResult with the same value.
            GameEntry.GameData.ServerCacheData.LoginResult = result;
            EnumLoginResult authResult = (EnumLoginResult)result;
            // The null-conditional chain stores null when basicUserInfo is absent, and it runs for
            // every result, failures included.
            GameEntry.GameData.ServerData.BindPhoneNumber = response?.basicUserInfo?.boundMobileNumber;

            // This runs before the switch, so LoginResultTips is set for every result, including
            // those that fire the login event below.
            CacheLoginResult(authResult);
            switch (authResult)
            {
                case EnumLoginResult.enumLoginResultSucc:
                case EnumLoginResult.enumLoginResultNeedVerification:
                case EnumLoginResult.enumLoginResultInPlayingGame:
                    BasicUserInfo basicInfo = response.basicUserInfo;
                    // The result test repeats the case labels, so only the null and empty-nick
                    // checks actually filter. A missing nick leaves TempUserName unchanged.
                    if ((authResult == EnumLoginResult.enumLoginResultSucc ||
                         authResult == EnumLoginResult.enumLoginResultNeedVerification ||
                         authResult == EnumLoginResult.enumLoginResultInPlayingGame) && basicInfo != null &&
                        !string.IsNullOrEmpty(basicInfo.userNick))
                    {
                        UnityGameFramework.Runtime.Log.Debug("TempUserName： " + basicInfo.userNick);
                        GameEntry.GameData.AccountSettingData.TempUserName = basicInfo.userNick;
                    }
                    UnityGameFramework.Runtime.Log.Debug("LoginResponse Result:{0}", result);
                    // This is reached for in-playing-game and need-verification as well as
                    // success, so all three populate the player caches.
                    HandleLoginSuccess(response);
                    break;
                default:
                    UnityGameFramework.Runtime.Log.Error("登陆失败 : " + result);
                    break;
            }

            // Success neither hides the mask nor fires this event here. The two other data-filling
            // results do both, so listeners see cached data with a nonzero code.
            if (result != (int)EnumLoginResult.enumLoginResultSucc)
            {
                Singleton<UIMaskController>.Instance.HideMask("kGameServerLoginRequest");
                GameEntry.Event.Fire(this, ReferencePool.Acquire<CommonEventArgs>().Fill(LuaEventID.EVENT_UI_LOGIN_LOGINSUCCESS, "LoginResponse", result, 0, 0));
            }
        }

        /// <summary>
        /// The order matters: InitPlayerBasicData sets UserID before CacheThirdPartLoginInfo copies
        /// it into the auth info.
        /// </summary>
        private void HandleLoginSuccess(LoginResponse data)
        {
            InitPlayerBasicData(data);
            InitSpecialData(data);
            InitVipData(data);

            if (data.commonInfo != null)
            {
                CacheThirdPartLoginInfo(data.commonInfo);
                if (data.commonInfo.realNameVerifyInfo != null)
                {
                    UnityGameFramework.Runtime.Log.Info("login init RealNameInfo");
                    RealNameVerifyData realNameData = GameEntry.GameData.ServerData.RealNameData;
                    RealNameVerifyInfo realNameInfo = data.commonInfo.realNameVerifyInfo;
                    // canClose goes through a null-conditional, so a missing popupInfo passes null
                    // instead of failing.
                    realNameData.SetRealNameInfo(realNameInfo.age, realNameInfo.popupInfo?.canClose, realNameInfo.isVerified);

                    PB.RealNameTimeInfo timeInfo = realNameInfo.timeInfo;
                    // Time and pay info are each optional. When one is absent, its setter is not
                    // called and realNameData keeps whatever it held before.
                    if (timeInfo != null)
                    {
                        realNameData.SetRealNameTimeInfo(timeInfo.forbidLoginBeginTime,
                            timeInfo.forbidLoginEndTime, 
                            timeInfo.dailyGameTimeUpperLimit, 
                            timeInfo.dailyGameTime); 
                    }

                    PB.RealNamePayInfo payInfo = realNameInfo.payInfo;
                    if (payInfo != null)
                    {
                        realNameData.SetRealNamePayInfo(payInfo.singlePayMoneyUpperLimit,
                            payInfo.monthPayMoneyUpperLimit,
                            payInfo.monthPayMoney);
                    }
                }
            }
        }

        private void InitPlayerBasicData(LoginResponse data)
        {
            // specialInfo carries a second protobuf-encoded FishingLoginResponse inside the
            // generic response, read with protobuf-net from a memory stream. A null specialInfo
            // makes the MemoryStream constructor throw.
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(data.specialInfo))
            {
                FishingLoginResponse fishLoginRes = Serializer.Deserialize<FishingLoginResponse>(ms);
                FishingBasicUserInfo basicUserInfo = fishLoginRes.basicUserInfo;
                // Fields are overwritten on the shared cached object rather than replacing it, so
                // anything holding PlayerBaiscData sees the new values.
                PlayerServerBasicData playerDatas = GameEntry.GameData.ServerCacheData.PlayerBaiscData;
                playerDatas.UserID = basicUserInfo.userID;
                playerDatas.NicName = basicUserInfo.nicName;
                playerDatas.Money = basicUserInfo.money;
                playerDatas.SecondMoney = basicUserInfo.secondMoney;
                playerDatas.WechatRedpacket = basicUserInfo.wechatRedPacket;
                playerDatas.GunIndex = basicUserInfo.gunIndex;
                playerDatas.VIPLevel = basicUserInfo.vipLevel;
                playerDatas.VIPLeftEffectiveDays = basicUserInfo.vipLeftEffectiveDays;
                playerDatas.VIPExp = basicUserInfo.vipExp;
                playerDatas.RoleIndex = basicUserInfo.roleIndex;
                playerDatas.NewGuideProgress = basicUserInfo.newGuideProgress;
            }
        }

        private void InitSpecialData(LoginResponse data)
        {
            // The cache is cleared first so item ids from an earlier login do not linger. A
            // duplicated itemID in the list keeps its last value, because the indexer overwrites.
            GameEntry.GameData.ServerCacheData.SpecialGameInfo.Clear();
            var specialGameLists = data.detailUserInfo.specialGameInfo;
            for (int i = 0; i < specialGameLists.Count; i++)
            {
                int key = specialGameLists[i].itemID;
                long val = specialGameLists[i].itemValue;
                GameEntry.GameData.ServerCacheData.SpecialGameInfo[key] = val;
            }
        }

        private void InitVipData(LoginResponse data)
        {
            // The reward popup is queued only when the first-login flag equals 1, vipInfo exists,
            // the level is above 0 and the reward list is non-empty. For example, level 0 or flag
            // 0 queues nothing.
            if (data.isFirstLoginToday == 1)
                if (data.vipInfo != null)
                {
                    if (data.vipInfo.level > 0)
                    {
                        if (data.vipInfo.vipLoginRewardItem != null && data.vipInfo.vipLoginRewardItem.Count != 0)
                        {
                            GameEntry.GameLogic.SeqLogic.UIFormPopSequence.AddPopupUI(Constant.UIFormID.UIObtainForm, data.vipInfo.vipLoginRewardItem);
                        }
                    }
                }
        }

        private void CacheThirdPartLoginInfo(LoginCommonInfo info)
        {
            // A null token skips caching and leaves LoginLogic's earlier auth info untouched by
            // this call.
            if (info.loginToken != null)
            {
                UserIDAuthInfo userIDInfo = new UserIDAuthInfo
                {
                    userID = GameEntry.GameData.ServerCacheData.PlayerBaiscData.UserID,
                    loginToken = info.loginToken
                };
                GameEntry.GameLogic.LoginLogic.SetUserIDAuthInfo(userIDInfo);
            }
        }

        private void CacheLoginResult(EnumLoginResult nResult)
        {
            // The timeout text is only the starting value. It survives for success and
            // need-verification; every other result replaces it.
            string sResult = GameEntry.Localization.GetString("Common.UIReconnectForm.LoginTimeout");
            switch (nResult)
            {
                case EnumLoginResult.enumLoginResultAccountNotExist:
                    sResult = GameEntry.Localization.GetString("LoginTip.AccountNotExist");
                    break;
                case EnumLoginResult.enumLoginResultWrongPassword:
                    sResult = GameEntry.Localization.GetString("LoginTip.WrongPW");
                    break;
                case EnumLoginResult.enumRegisterResultAlreadyExist:
                    sResult = GameEntry.Localization.GetString("LoginTip.AccountExist");
                    break;
                case EnumLoginResult.enumRegisterResultDatabaseError:
                    sResult = GameEntry.Localization.GetString("LoginTip.ConnectionTimedOut");
                    break;
                case EnumLoginResult.enumBlackIP:
                    sResult = GameEntry.Localization.GetString("LoginTip.IPInBlackList");
                    break;
                case EnumLoginResult.enumBlackMac:
                    sResult = GameEntry.Localization.GetString("LoginTip.EquipmentInBlackList");
                    break;
                case EnumLoginResult.enumBlackUserID:
                    sResult = GameEntry.Localization.GetString("LoginTip.AccountWrong");
                    break;
                case EnumLoginResult.enumRegBlockedByCount:
                    sResult = GameEntry.Localization.GetString("LoginTip.TooMuchRegister");
                    break;
                case EnumLoginResult.enumLoginResultInPlayingGame:
                    sResult = GameEntry.Localization.GetString("LoginTip.Gaming");
                    break;
                case EnumLoginResult.enumLoginResultInvalidToken:
                    sResult = GameEntry.Localization.GetString("LoginTip.ClientException");
                    break;
                case EnumLoginResult.enumLoginResultExpiredVersion:
                    sResult = GameEntry.Localization.GetString("LoginTip.ClientCannotLogIn");
                    break;
                case EnumLoginResult.enumLoginResultTooFrequently:
                    sResult = GameEntry.Localization.GetString("LoginTip.3SecondRetry");
                    break;
                case EnumLoginResult.enumRegisterResultWrongVerificationCode:
                    sResult = GameEntry.Localization.GetString("LoginTip.WrongPWPleaseRetry");
                    break;
                case EnumLoginResult.enumLoginResultAuthFailed:
                    sResult = GameEntry.Localization.GetString("LoginTip.LoginAuthorizationFailed");
                    break;
                case EnumLoginResult.enumLoginResultInvalidAccessToken:
                    sResult = GameEntry.Localization.GetString("LoginTip.AuthorizationExpired");
                    break;
                case EnumLoginResult.enumRegisterResultIllegalPassword:
                    sResult = GameEntry.Localization.GetString("LoginTip.PasswordNotAvailable");
                    break;
                case EnumLoginResult.enumLoginResultSucc:
                case EnumLoginResult.enumLoginResultNeedVerification:
                    break;
                default:
                    // Formatting the enum prints the member name when one is defined, e.g. result
                    // 19 appends [enumLoginResultSystemMaintenance]. An undefined code such as 25
                    // appends [25].
                    sResult = GameEntry.Localization.GetString("LoginTip.Invalid") + string.Format("[{0}]", nResult);
                    break;
            }

            // This rewrites the same value Handle already stored, keeping the code and its tip set
            // together.
            GameEntry.GameData.ServerCacheData.LoginResult = (int)nResult;
            GameEntry.GameData.ServerCacheData.LoginResultTips = sResult;
        }

    }
}
