using System.IO;
using GameFramework;
using UnityEngine;

namespace Galvaro
{
    /// <summary>
    /// Asset paths of the game. Assets live under "Assets/GameAssets/" (the paths of Constant.AssetPath
    /// and Constant.Lua); local files the game writes live under Application.persistentDataPath.
    /// </summary>
    public static class AssetUtility
    {
        /// <summary>
        /// Writable root of the app's own files, e.g. the downloaded APK slices in "ApkAssets".
        /// </summary>
        public static string AppPath
        {
            get { return Application.persistentDataPath; }
        }

        /// <summary>
        /// The launch bundle (LaunchConfig.txt inside), shipped in the streaming assets.
        /// </summary>
        public static string GetLaunchAssetABPath()
        {
            return Path.Combine(Application.streamingAssetsPath, Constant.AssetPath.LaunchAsset);
        }

        /// <summary>
        /// Folder of the local setting files (SystemSetting.ini, AccountSetting.ini ...).
        /// </summary>
        public static string GetSettingConfigDir()
        {
            return Path.Combine(AppPath, "Settings");
        }

        /// <summary>
        /// "Default" gives "Assets/GameAssets/Localization/Default.txt" (".bytes" for a binary LoadType).
        /// </summary>
        public static string GetDictionaryAsset(string assetName, LoadType loadType = LoadType.Text)
        {
            return string.Format("Assets/GameAssets/Localization/{0}.{1}", assetName, loadType == LoadType.Text ? "txt" : "bytes");
        }

        /// <summary>
        /// A config text beside LaunchConfig.txt: "GameConfig" gives "Assets/GameAssets/Configs/AB/GameConfig.txt".
        /// </summary>
        public static string GetConfigAsset(string assetName)
        {
            return string.Format("Assets/GameAssets/Configs/AB/{0}.txt", assetName);
        }

        /// <summary>
        /// "Common.Main" gives "Assets/GameAssets/LuaScripts/Common/Main.lua.txt".
        /// </summary>
        public static string GetLuaAsset(string luaName)
        {
            return string.Format("{0}{1}{2}.lua.txt", Constant.Lua.LuaScriptsFolder, Constant.Lua.LuaSourceFolder, luaName.Replace('.', '/'));
        }

        public static string GetUIFormAsset(string assetName)
        {
            return string.Format(Constant.AssetPath.UIFormFolder, assetName);
        }

        public static string GetSoundAsset(string assetName)
        {
            return string.Format(Constant.AssetPath.SoundFolder, assetName);
        }

        public static string GetPlayerAircraftAsset(string assetName)
        {
            return string.Format(Constant.AssetPath.PlayerAircraftFolder, assetName);
        }

        public static string GetEnemyAircraftAsset(string assetName)
        {
            return string.Format(Constant.AssetPath.EnemyAircraftFolder, assetName);
        }

        public static string GetPlayerBulletAsset(string assetName)
        {
            return string.Format(Constant.AssetPath.PlayerBulletFolder, assetName);
        }

        public static string GetBackgroundAsset(string assetName)
        {
            return string.Format(Constant.AssetPath.Background, assetName);
        }

        /// <summary>
        /// Randswatch of a money room, e.g. room 1 gives ".../TracksInfo/TrackAssets/randswatch_1.asset".
        /// </summary>
        public static string GetMoneyRandswatchAsset(int nRoomID)
        {
            return string.Format("{0}randswatch_{1}.asset", Constant.AssetPath.RandswatchFolder, nRoomID);
        }

        /// <summary>
        /// Survive randswatch by DTSurviveTollgateData.RandSwatchFilesID, e.g.
        /// ".../TracksInfo/SurviveTrackAssets/survive_randswatch_3.asset".
        /// </summary>
        public static string GetSurviveRandswatchAsset(int nRandswatchFilesID)
        {
            return string.Format("{0}survive_randswatch_{1}.asset", Constant.AssetPath.SurviveRandswatchFolder, nRandswatchFilesID);
        }

        /// <summary>
        /// The scene asset of a SCENE_TYPE; null for a type with no scene of its own.
        /// </summary>
        public static string GetScenePath(GameEnumType.SCENE_TYPE sceneType)
        {
            switch (sceneType)
            {
                case GameEnumType.SCENE_TYPE.ST_LOGIN_SCENE:
                    return Constant.AssetPath.LoginScene;
                case GameEnumType.SCENE_TYPE.ST_LOBBY_MAIN:
                    return Constant.AssetPath.LobbyMainScene;
                case GameEnumType.SCENE_TYPE.ST_SURVIVEBATTLEFIELD_SCENE:
                    return Constant.AssetPath.BattleFieldScene;
                case GameEnumType.SCENE_TYPE.ST_MONEYBATTLEFIELD_SCENE:
                    return Constant.AssetPath.MoneyBattleFieldScene;
                default:
                    return null;
            }
        }
    }
}
