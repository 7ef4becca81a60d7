/*
 * First procedure of the game: OnEnter runs one-off startup setup in a fixed order, and the first
 * OnUpdate hands control to ProcedureLaunchPreload. Setup seeds the framework's random generator,
 * registers SDK callbacks, loads local settings, picks the language and from it the resource
 * variant, applies the saved quality level, and copies device information from the platform layer
 * into GameEntry.GameData. The language must be settled before the variant is chosen, and local
 * settings must be loaded before either step reads them.
 */
using System;
using UnityEngine;
using GameFramework;
using GameFramework.Fsm;
using GameFramework.Localization;
using GameFramework.Procedure;
using GameFramework.Resource;
using GameFramework.Sound;
using UnityGameFramework.Runtime;
using GameFramework.Event;
using UnityEngine.SceneManagement;
using static Galvaro.GameEnumType;
using Galvaro.Net;
using Galvaro.SDK;

namespace Galvaro
{
    /// <summary>
    /// Launch first procedure
    /// </summary>
    public class ProcedureLaunch : ProcedureBase
    {

        protected override void OnEnter(IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);

            // 游戏启动
            GameEntry.GameLogic.OnGameLaunch();

            //初始化一些基本的内容
            InitBasicThings();

            SDKCallback.InitCallback();

            GameEntry.GameData.InitLocalSettingInfo();
            
            // 本地化设置
            InitLanguageSettings();

            // 根据语言情况设置游戏当前资源应用变体
            InitCurrentVariant();

            // 初始化画面设置。
            InitQualitySettings();

            // 初始化声音设置。
            InitSoundSettings();

            //初始化手机设备信息
            InitDeviceInfo();
        }

        protected override void OnUpdate(IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);
            // No condition is checked; the switch happens on the first update after OnEnter.
            ChangeState<ProcedureLaunchPreload>(procedureOwner);
        }

        protected override void OnLeave(IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            base.OnLeave(procedureOwner, isShutdown);

        }

        void InitBasicThings()
        {
            // DateTime ticks are a long, and the cast keeps only the low 32 bits in an unchecked
            // context, which still differ from run to run.
            GameFramework.Utility.Random.SetSeed((int)DateTime.UtcNow.Ticks);

            var camera = GameHierarchyCache.Instance.MainCamera;
        }

        void InitLanguageSettings()
        {
            // In editor resource mode with a language chosen in the Inspector, the stored setting
            // is ignored and the language is left untouched.
            if (GameEntry.Base.EditorResourceMode && GameEntry.Base.EditorLanguage != Language.Unspecified)
            {
                // 编辑器资源模式直接使用 Inspector 上设置的语言
                return;
            }

            Language language = GameEntry.Localization.Language;
            string languageStr = GameEntry.GameData.SystemSettingData.GetGameSettingValue("GameSetting.Language");
            if (!string.IsNullOrEmpty(languageStr))
            {
                try
                {
                    // A value that is not a Language name throws, and the exception is swallowed,
                    // leaving the framework's current language in place.
                    language = (Language)Enum.Parse(typeof(Language), languageStr);
                }
                catch
                {
                }
            }

            // Only four languages are supported. Anything else, for example a stored "French",
            // becomes ChineseSimplified, and that choice is saved back to the settings.
            if (language != Language.English && language != Language.ChineseSimplified && language != Language.ChineseTraditional && language != Language.Korean)
            {
                language = Language.ChineseSimplified;
                GameEntry.GameData.SystemSettingData.SetGameSettingString("GameSetting.Language", language.ToString(), true);
            }

            GameEntry.Localization.Language = language;
            Log.Info("Init language settings complete, current language is '{0}'.", language.ToString());
        }

        void InitCurrentVariant()
        {
            // In editor resource mode no variant is set.
            if (GameEntry.Base.EditorResourceMode)
            {
                return;
            }

            //!!! 在这定下游戏资源路径
            string currentVariant = null;
            // Maps the language chosen in InitLanguageSettings to a resource variant; any
            // unmatched language uses zh-cn.
            switch (GameEntry.Localization.Language)
            {
                case Language.English:
                    currentVariant = "en-us";
                    break;

                case Language.ChineseSimplified:
                    currentVariant = "zh-cn";
                    break;

                case Language.ChineseTraditional:
                    currentVariant = "zh-tw";
                    break;
                case Language.Korean:
                    currentVariant = "ko-kr";
                    break;

                default:
                    currentVariant = "zh-cn";
                    break;
            }

            GameEntry.Resource.SetCurrentVariant(currentVariant);
            Log.Info("Init current variant complete.");
        }
        void InitQualitySettings()
        {
            int defaultQualityLevel = 1;
            // An empty stored value keeps level 1; any other value is parsed with int.Parse, which
            // throws if it is not a whole number.
            if (GameEntry.GameData.SystemSettingData.GetGameSettingValue("GameSetting.QualityLevel") != string.Empty)
            {
                defaultQualityLevel = int.Parse(GameEntry.GameData.SystemSettingData.GetGameSettingValue("GameSetting.QualityLevel"));
            }
            // The second argument also applies expensive changes, such as anti-aliasing, right
            // away.
            QualitySettings.SetQualityLevel(defaultQualityLevel, true);
            Log.Info("Init quality settings complete.");
        }

        void InitSoundSettings()
        {
            // No sound setting is applied here; only the completion message is logged.
            Log.Info("Init sound settings complete.");
        }
        //初始化设备相关信息
        void InitDeviceInfo()  
        {
            GameEntry.GameData.DeviceData.TDString = Singleton<PlatformManager>.Instance.GetTDString();
            GameEntry.GameData.DeviceData.ChannelName = Singleton<PlatformManager>.Instance.GetChannelName();
            GameEntry.GameData.DeviceData.PackageName = Singleton<PlatformManager>.Instance.GetPackageName();
            GameEntry.GameData.DeviceData.AndroidID = Singleton<PlatformManager>.Instance.GetDeviceId();
            GameEntry.GameData.DeviceData.IMSI = Singleton<PlatformManager>.Instance.GetImsi();
            GameEntry.GameData.DeviceData.PhoneNum = Singleton<PlatformManager>.Instance.GetPhoneNum();
            GameEntry.GameData.DeviceData.MacAddress = Singleton<PlatformManager>.Instance.GetMacAddress();
            GameEntry.GameData.DeviceData.ADWallKey = Singleton<PlatformManager>.Instance.GetAdWallKey();
            // AndroidVersionCode is the value ProcedureCheckVersion later compares with the
            // server's latest and expired versions.
            GameEntry.GameData.DeviceData.AndroidVersionCode = Singleton<PlatformManager>.Instance.GetVersionCode();
            GameEntry.GameData.DeviceData.AndroidVersionName = Singleton<PlatformManager>.Instance.GetVersionName();

            Log.Info("InitDeviceInfo: AndroidID:{0} IMSI:{1} PhoneNum:{2} MacAddress:{3}", GameEntry.GameData.DeviceData.AndroidID, GameEntry.GameData.DeviceData.IMSI, GameEntry.GameData.DeviceData.PhoneNum, GameEntry.GameData.DeviceData.MacAddress);
        }
        
    }
}
