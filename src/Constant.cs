/*
 * Holds the program's shared constants in one static class, split into nested static classes by
 * area: animation, screen metrics, asset paths, room and channel keys, game rules, physics layers,
 * sound and UI form ids, setting keys, item ids, network, payment, reconnect states and draw
 * order. Most members are compile-time consts. The rest are static fields plus a few small lookup
 * methods that map a room type, item type, room id, layer or channel string to one of these
 * constants, returning -1, null or a default when no case matches. The screen metrics in App are
 * read from Unity's Screen once, when App's static fields are first initialized. The derived
 * scales are then computed from those captured values in declaration order.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Galvaro
{
    /// <summary>
    /// Being static, the class has no instances, so every member is reached through a nested class
    /// path, for example Constant.App.DesignScreenWidth or
    /// Constant.UnityLayer.IsDropPropLayer(layer).
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// 一些动画参数
        /// </summary>
        public static class Ani
        {

            /// <summary>
            /// When used as an Animator trigger name, the string must match the trigger parameter
            /// in the animator controller character for character, including its spelling, because
            /// Animator looks parameters up by exact name.
            /// </summary>
            public const string PLAYER_INVICIBLE_TRIGGER = "Invicible";

            //金币掉落坐标点【暂时这样写，以后可能需要从配置文件中】
            public static List<List<Vector2>> mListCoinDropPosition = new List<List<Vector2>>          
            {
                //第0格
                new List<Vector2>(){
                    // The table is indexed first by cell, 0 to 11 as the cell comments number
                    // them, and then by point within the cell. Every cell holds exactly three
                    // offsets, so an inner index of 0 to 2 is valid for all cells; for example
                    // mListCoinDropPosition[4][1] is (40,49). Both the outer and the inner lists
                    // are mutable static objects, so one instance is shared by all callers, and
                    // any Add, Remove or element change is seen everywhere for the rest of the
                    // run.
                    new Vector2(8,49),
                    new Vector2(1,43),
                    new Vector2(26,41),
                },

                //第1格
                new List<Vector2>(){
                    new Vector2(10,-48),
                     new Vector2(6,-48),
                    new Vector2(4,-41),
                },

                //第2格
                new List<Vector2>(){
                    new Vector2(-11,-43),
                     new Vector2(-39,-28),
                    new Vector2(-37,-26),
                },

                //第3格
                new List<Vector2>(){
                    new Vector2(-8,40),
                      new Vector2(-17,46),
                     new Vector2(-34,27),
                },

                //第4格
                 new List<Vector2>(){
                    new Vector2(35,66),
                      new Vector2(40,49),
                     new Vector2(65,24),
                },

                //第5格
                new List<Vector2>(){
                    new Vector2(1,-68),
                      new Vector2(38,-59),
                     new Vector2(13,-60),
                },

                //第6格
                new List<Vector2>(){
                    new Vector2(-9,-70),
                      new Vector2(-49,-39),
                     new Vector2(-34,-58),
                },

                //第7格
                 new List<Vector2>(){
                    new Vector2(-38,63),
                      new Vector2(-71,35),
                     new Vector2(-68,24),
                },

                //第8格
                new List<Vector2>(){
                    new Vector2(131,71),
                      new Vector2(108,76),
                     new Vector2(58,112),
                },

                //第9格
                 new List<Vector2>(){
                    new Vector2(58,-101),
                      new Vector2(126,-15),
                     new Vector2(45,-112),
                },

                //第10格
                new List<Vector2>(){
                    new Vector2(-72,-97),
                      new Vector2(-149,-6),
                     new Vector2(58,-125),
                },

                //第11格
                new List<Vector2>(){
                    new Vector2(-8,120),
                      new Vector2(-96,59),
                     new Vector2(-44,135),
                },
            };
        }

        /// <summary>
        /// Splits into two kinds of values. The design resolution and its derived numbers are
        /// consts fixed at compile time. The Screen-based values further down are static fields
        /// filled in at run time from the device.
        /// </summary>
        public static class App
        {
            /// <summary>
            /// The design canvas is portrait, 720 wide and 1440 high, so its width is exactly half
            /// its height.
            /// </summary>
            public const int DesignScreenWidth = 720;
            public const int DesignScreenHeight = 1440;
            /// <summary>
            /// Integer division is exact here because both design sizes divide evenly: half width
            /// is 360, half height is 720, and a quarter of the height is 1440 / 4 = 360, the same
            /// number as the half width.
            /// </summary>
            public const int HalfDesignScreenWidth = DesignScreenWidth / 2;
            public const int HalfDesignScreenHeight = DesignScreenHeight / 2;
            public const int OneQuarterDesignScreenHeight = DesignScreenHeight / 4;
            /// <summary>
            /// Both casts are needed. With plain ints, 720 / 1440 would truncate to 0, whereas the
            /// float division gives 0.5f.
            /// </summary>
            public const float AspectRatio = (float)DesignScreenWidth / (float)DesignScreenHeight;
            /// <summary>
            /// With one sprite pixel per world unit, a unit length equals a design pixel, so the
            /// unit sizes below come out equal to the pixel sizes.
            /// </summary>
            public const int SpritePixelPerUnit = 1;
            /// <summary>
            /// Dividing by a float forces floating-point division, so UnitScreenHeight is 1440f and
            /// UnitScreenWidth is 720f. If SpritePixelPerUnit became 100, they would be 14.4f and
            /// 7.2f. Pixel2Unit simply carries SpritePixelPerUnit itself, currently 1.0f.
            /// </summary>
            public const float UnitScreenHeight = DesignScreenHeight / (float)SpritePixelPerUnit;
            public const float UnitScreenWidth = DesignScreenWidth / (float)SpritePixelPerUnit;
            public const float Pixel2Unit = SpritePixelPerUnit;

            /// <summary>
            /// Returns the framework's shared Encoding.UTF8 instance on every read. That instance
            /// reports a byte order mark as its preamble, so stream writers built with it emit a
            /// BOM at the start of a file, while GetBytes alone does not add one.
            /// </summary>
            public static System.Text.Encoding DefaultEncoding
            {
                get
                {
                    return System.Text.Encoding.UTF8;
                }
            }

            /// <summary>
            /// These fields are filled once, when App's static fields are initialized, at or before
            /// the first access to any of them. Later resolution or orientation changes are not
            /// reflected. Static initializers run in textual order, so the scale fields below
            /// already see these values.
            /// </summary>
            public static int ScreenWidth = Screen.width;
            public static int ScreenHeight = Screen.height;

            /// <summary>
            /// Each scale maps device pixels to design pixels. A 1080x2160 screen gives 720/1080 =
            /// 0.667 for both scales, while a 1080x1920 screen gives a width scale of 0.667 and a
            /// height scale of 1440/1920 = 0.75. A reported size of 0 would produce Infinity
            /// through float division rather than an exception.
            /// </summary>
            public static float ScreenWidthScale = DesignScreenWidth / (float)ScreenWidth;
            public static float ScreenHeightScale = DesignScreenHeight / (float)ScreenHeight;

            /// <summary>
            /// This is the device width expressed in design pixels when the height is scaled to fit
            /// 1440. On 1080x1920 it is 0.75 * 1080 = 810, wider than the 720 design width. On
            /// 1080x2160 it is exactly 720.
            /// </summary>
            public static float RealUIScreenWidth = ScreenHeightScale * ScreenWidth;

            /// <summary>
            /// Compared with AspectRatio (0.5), this tells how the device differs from the design
            /// shape. For example, 1080/1920 = 0.5625 is wider than the design, and 1080/2340 ≈
            /// 0.46 is narrower.
            /// </summary>
            public static float ScreenAspectRatio = (float)ScreenWidth / (float)ScreenHeight;

            /// <summary>
            /// Unity's Rect constructor takes x, y, width and height, in that order. This frame
            /// therefore starts at x 1440 and y 0, is 720 wide and 1440 high, and so spans to xMax
            /// 2160 and yMax 1440.
            /// </summary>
            public static Rect ScreenFrame = new Rect(DesignScreenHeight, 0, DesignScreenWidth, DesignScreenHeight);
        }

        /// <summary>
        /// Mixes consts and static string fields. Consts are copied into every place that uses them
        /// at compile time. The static strings are read at run time and can be reassigned, and any
        /// reassignment is seen by all later readers.
        /// </summary>
        public static class AssetPath
        {
            public const string ApkAssetsPath = "ApkAssets";
            public const string ApkAssetsFile = "apk_assets_info.json";
            public const string ApkSliceFileExtension = ".apktemp";
            /// <summary>
            /// These three scene paths are written without the Assets/ prefix and without the
            /// .unity extension, unlike the scene fields further down. The two forms are not
            /// interchangeable.
            /// </summary>
            public const string DebugPrestartScene = "DevAssets/Scenes/d_PreStart";
            public const string GameAppScene = "GameAssets/Scenes/0_GameApp";
            public const string CheckVersionScene = "GameAssets/Scenes/1_GameCheckVersion";
            public const string LaunchAsset = "launchasset.dat";
            public const string LaunchConfig = "Assets/GameAssets/Configs/AB/LaunchConfig.txt";

            /* 配置文件 */
            public const string ServerConfigFile = "ServerConfig";
            /// <summary>
            /// Config and localization names carry no extension. Whatever loads them adds its own
            /// extension or path.
            /// </summary>
            public const string BuildConfigFile = "BuildConfig";
            public const string GameConfigFile = "GameConfig";
            public const string PlatformConfigFile = "PlatformConfig";

            /* 语言文件 */
            public const string DefaultLocalizationFile = "Default";
            public const string PreDefaultLocalizationFile = "PreDefault";


            /* 道具图片icon命名规则格式化 */
            public const string ItemImgNameFormat = "common_prop_{0}";
            /* 金币旋转特效规则格式化 */
            public const string GoldFrameAnimationNameFormat = "common_fillgold_{0}";


            //根据物品类型获取动画资源，策划没有说明物品如何获得动画资源，只有金币的，暂时这样写
            public static string GetFrameAnimationNameFormat(int nItemType)
            {
                // Only item type 1 yields a template, the same number that Item.Gold carries. The
                // result is a composite format string, not a name, so callers still pass it
                // through string.Format; for example, string.Format(result, 3) gives
                // "common_fillgold_3".
                switch (nItemType)
                {
                    case  1:
                        return GoldFrameAnimationNameFormat;
                    default:
                        break;
                }

                // Every other type, including 0 and negative values, yields null. A caller that
                // hands this null straight to string.Format as the format gets an
                // ArgumentNullException, so the result should be checked first.
                return null; 
            }

            /// <summary>
            /// Unlike the early scene constants, these are full project paths with the .unity
            /// extension.
            /// </summary>
            public static string LoginScene = "Assets/GameAssets/Scenes/2_GameLogin.unity";
            public static string LobbyMainScene = "Assets/GameAssets/Scenes/3_Lobby.unity";
            public static string BattleFieldScene = "Assets/GameAssets/Scenes/4_BattleField.unity";
            public static string MoneyBattleFieldScene = "Assets/GameAssets/Scenes/5_MoneyBattleField.unity";

            /// <summary>
            /// The folder strings end with a slash so that a file name can be appended directly.
            /// The script and track asset paths sit inside their folder, and the Survive set
            /// mirrors the normal set under SurviveTrackAssets.
            /// </summary>
            public static string RandswatchFolder = "Assets/GameAssets/TracksInfo/TrackAssets/";
            public static string ScriptAssetPath = "Assets/GameAssets/TracksInfo/TrackAssets/script.asset";
            public static string TrackAssetPath = "Assets/GameAssets/TracksInfo/TrackAssets/tracknormal.asset";
            public static string SurviveTrackAssetPath = "Assets/GameAssets/TracksInfo/SurviveTrackAssets/survive_tracknormal.asset";
            public static string SurviveRandswatchFolder = "Assets/GameAssets/TracksInfo/SurviveTrackAssets/";
            public static string SurviveScriptAssetPath = "Assets/GameAssets/TracksInfo/SurviveTrackAssets/survive_script.asset";

            /// <summary>
            /// Strings containing {0} are templates for string.Format. For example,
            /// string.Format(UIFormFolder, "UI/Login") gives
            /// "Assets/GameAssets/ModelResources/UI/Login.prefab". UIFormFolder and PrefabPath hold
            /// the same template, and player and enemy aircraft share one Aircraft folder template.
            /// </summary>
            public static string UIFormFolder = "Assets/GameAssets/ModelResources/{0}.prefab";
            public static string SoundFolder = "Assets/GameAssets/ModelResources/{0}.mp3";
            public static string PlayerAircraftFolder = "Assets/GameAssets/ModelResources/Battle/Prefabs/Aircraft/{0}.prefab";
            public static string EnemyAircraftFolder = "Assets/GameAssets/ModelResources/Battle/Prefabs/Aircraft/{0}.prefab";
            public static string PlayerBulletFolder = "Assets/GameAssets/ModelResources/Battle/Prefabs/Bullet/{0}.prefab";
            /// <summary>
            /// These effect and prop paths have no placeholder and are used as they stand. Passing
            /// one through string.Format returns it unchanged.
            /// </summary>
            public static string EnemyAircraftExplosion = "Assets/GameAssets/ModelResources/Battle/Effect/Effect_Dieblast.prefab";
            public static string EnemyAircraftBeHitted = "Assets/GameAssets/ModelResources/Battle/Effect/Effect_EnemyBeHitted.prefab";
            public static string DropProp = "Assets/GameAssets/ModelResources/Battle/Prefabs/DropItem/DropProp.prefab";
            public static string TurntableEffect = "Assets/GameAssets/ModelResources/Battle/Effect/Effect_Turntable.prefab";
            public static string SoGreatEffect = "Assets/GameAssets/ModelResources/Battle/Effect/Effect_SoGreat.prefab";
            public static string Background = "Assets/GameAssets/ModelResources/Battle/Prefabs/Background/{0}.prefab";
            public static string MissileBombEffect = "Assets/GameAssets/ModelResources/Battle/Effect/Effect_BombExplode.prefab";

            /// <summary>
            /// SpriteAtlasPath takes an atlas name in {0}. The two atlas paths below it are already
            /// complete.
            /// </summary>
            public static string SpriteAtlasPath = "Assets/GameAssets/ModelResources/{0}.spriteatlas";
            public static string CommonItemIconAtlasPath = "Assets/GameAssets/ModelResources/Common/Atlas/atlas_commonprop.spriteatlas";
            public static string GoldRotateAtlasPath = "Assets/GameAssets/ModelResources/Battle/Atlas/atlas_goldrotate.spriteatlas";
            public static string PrefabPath = "Assets/GameAssets/ModelResources/{0}.prefab";
            public static string SkillPrefabPath = "Assets/GameAssets/ModelResources/Battle/Prefabs/PlayerSkill/{0}.prefab";
        }

        //房间限制配置
        public static class DTRoomConfig
        {

            /// <summary>
            /// Limit keys are simply the room number, 1 to 3, as returned by GetRoomLimitConfigKey.
            /// </summary>
            public const int ROOM1_LIMIT_KEY = 1;
            public const int ROOM2_LIMIT_KEY = 2;
            public const int ROOM3_LIMIT_KEY = 3;

            //预加载
            public const int ROOM1_PRELOAD_UI = 100;
            /// <summary>
            /// Preload keys follow one pattern. The UI key for a room is 100 + 10 * (room - 1),
            /// giving 100, 110 and 120, and that room's aircraft key sits one above it at 101, 111
            /// and 121.
            /// </summary>
            public const int ROOM1_PRELOAD_AIRDCRAFT = 101;
            public const int ROOM2_PRELOAD_UI = 110;
            public const int ROOM2_PRELOAD_AIRDCRAFT = 111;
            public const int ROOM3_PRELOAD_UI = 120;
            public const int ROOM3_PRELOAD_AIRDCRAFT = 121;

            /// <summary>
            /// Maps each of the three room enum values to its limit key through a switch. For
            /// example, RT_ROOM2 gives 2. Any other enum value, including one cast from an
            /// out-of-range int, falls through to the sentinel below.
            /// </summary>
            public static int GetRoomLimitConfigKey(GameEnumType.ROOM_TYPE roomType) {

                switch (roomType)
                {
                    
                    case GameEnumType.ROOM_TYPE.RT_ROOM1:
                        return ROOM1_LIMIT_KEY;
                    case GameEnumType.ROOM_TYPE.RT_ROOM2:
                        return ROOM2_LIMIT_KEY;
                    case GameEnumType.ROOM_TYPE.RT_ROOM3:
                        return ROOM3_LIMIT_KEY;
                    default:
                        break;
                }

                // -1 cannot clash with a real key, since all limit keys are positive. Callers must
                // test for it before using the result as a config id.
                return -1;
            }

            /// <summary>
            /// Returns only the UI preload key for a room; the aircraft preload keys are not
            /// produced here. For example, RT_ROOM2 yields 110, and that room's aircraft key is the
            /// constant 111. Unknown room types yield -1.
            /// </summary>
            public static int GetRoomPreloadConfigKey(GameEnumType.ROOM_TYPE roomType)
            {

                switch (roomType)
                {
                    case GameEnumType.ROOM_TYPE.RT_ROOM1:
                        return ROOM1_PRELOAD_UI;
                    case GameEnumType.ROOM_TYPE.RT_ROOM2:
                        return ROOM2_PRELOAD_UI;
                    case GameEnumType.ROOM_TYPE.RT_ROOM3:
                        return ROOM3_PRELOAD_UI;
                    default:
                        break;
                }

                return -1;
            }
        }

        public static class DTAPKConfig
        {

            public const int GUAN_WANG = 1;
            public const int VIVO = 2;
            public const int KING_CLOUD_TEST = 3;

            /// <summary>
            /// Compares the input with one fixed string using ==, which in C# is an ordinal,
            /// case-sensitive comparison that accepts null. A match returns 3. Every other input,
            /// including null, an empty string or a case variant, returns 1, so this method only
            /// ever returns 3 or 1.
            /// </summary>
            public static int TDStringMapDTKey(string strTDString) {

                if (strTDString == "mikzzj") {

                    return KING_CLOUD_TEST;
                }


                return GUAN_WANG;
            }

        
        }

        public static class Game
        {
            /// <summary>
            /// Room ids: the lobby is -1, the three money rooms are 1 to 3, and the survive room is
            /// 1000. IsMoneyRoom and IsSurviveRoom below test against these values.
            /// </summary>
            public const int Lobby = -1;
            public const int Room1 = 1;
            public const int Room2 = 2;
            public const int Room3 = 3;
            public const int Room1000 = 1000;


            //掉落类型对应的枚举值     
            public const int DropNormal = 1;
            /// <summary>
            /// Drop kinds are plain ints from 1 to 5 rather than an enum, so they can be compared
            /// with or stored as any int.
            /// </summary>
            public const int DropWithTarget = 2;
            public const int DropJumpNumber = 3;
            public const int DropFloatNumber = 4;
            public const int DropNumberWithIcon = 5;


            //道具掉落时的特效类型
            public const int EffectNone = 0;
            /// <summary>
            /// 0 means no effect, and the two effect kinds take 1 and 2.
            /// </summary>
            public const int EffectTurntable = 1;
            public const int EffectSoGreat = 2;

            /// <summary>
            /// Inclusive range test from Room1 to Room3. An id of 1, 2 or 3 returns true, while the
            /// lobby (-1), 0, 4 and 1000 return false.
            /// </summary>
            public static bool IsMoneyRoom(int nRoomID)
            {
                if (Game.Room1 <= nRoomID && nRoomID <= Game.Room3)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// True only for exactly 1000. Since 1000 lies outside 1 to 3, no room id counts as
            /// both a money room and a survive room.
            /// </summary>
            public static bool IsSurviveRoom(int nRoomID)
            {
                return nRoomID == Game.Room1000 ? true : false;
            }
        }

        public static class ItemCheck
        {
            public static bool IsGameItem(int nItemID)
            {
                return true;
            }
        }

        /// <summary>
        /// These are Unity layer indices, not bit masks. Unity's user layers start at index 8 and
        /// go up to 31, and each value here must match the layer order set in the project's Tags
        /// and Layers settings.
        /// </summary>
        public static class UnityLayer
        {
            public const int EnemyAircraftLayer = 8;
            public const int EnemyBulletLayer = 9;
            public const int PlayerAircraftLayer = 10;
            public const int PlayerBulletLayer = 11;
            public const int EnemyShotBoundary = 12;
            public const int PlayerShotBoundary = 13;
            public const int DropProp = 14;

            /// <summary>
            /// Each helper compares a single layer index, such as GameObject.layer, for equality.
            /// To use the same layer in a LayerMask, shift it instead; for example, 1 &lt;&lt;
            /// EnemyBulletLayer is 1 &lt;&lt; 9 = 512.
            /// </summary>
            public static bool IsEnemyBulletLayer(int nLayer)
            {
                return nLayer == Constant.UnityLayer.EnemyBulletLayer;
            }

            public static bool IsEnemyAircraftLayer(int nLayer)
            {
                return nLayer == Constant.UnityLayer.EnemyAircraftLayer;
            }

            public static bool IsPlayerBulletLayer(int nLayer)
            {
                return nLayer == Constant.UnityLayer.PlayerBulletLayer;
            }

            /// <summary>
            /// The DropProp name also exists as a path string in AssetPath. The two are unrelated
            /// members of different nested classes, so qualify the name fully when both are in
            /// scope.
            /// </summary>
            public static bool IsDropPropLayer(int nLayer)
            {
                return nLayer == Constant.UnityLayer.DropProp;
            }
        }

        /// <summary>
        /// Lua脚本配置的约定文件
        /// </summary>
        public static class Lua
        {
            /// <summary>
            /// Concatenating the two folders gives "Assets/GameAssets/LuaScripts/". As the comment
            /// on the next field notes, the runtime root is kept separate so it can differ from the
            /// script folder.
            /// </summary>
            public static string LuaScriptsFolder = "Assets/GameAssets/";
            public static string LuaSourceFolder = "LuaScripts/";//lua运行时的根目录，有可能和lua脚本目录不一致

            public static string LuaScriptsListConfig = "Assets/GameAssets/Configs/AB/LuaFilesConfig.json";
            /// <summary>
            /// Module names use dots. When such a name is passed to Lua's require, each dot is read
            /// as a directory separator, so "Common.Main" resolves to Common/Main under the search
            /// root.
            /// </summary>
            public static string LuaCommonMainScript = "Common.Main";
            public static string LuaGameMainScript = "GameMain";
        }

        /// <summary>
        /// Following the rule in the comment, a test such as id &lt; 100 separates music from
        /// effects. Music 1 and 2 pass it, and every sound effect from 101 to 114 does not.
        /// </summary>
        public class SoundID
        {  // nSoundID < 100 为在使用的背景音乐
            public const int MusicUIForm = 1;
            public const int MusicBattle = 2;
            /// <summary>
            /// Sound effect ids run contiguously from 101 to 114.
            /// </summary>
            public const int SoundPlayerFire = 101;
            public const int SoundAircraftDead = 102;
            public const int SoundClick = 103;
            public const int SoundEnterLobby = 104;
            public const int SoundReadyGo = 105;
            public const int SoundWin = 106;
            public const int SoundCount321 = 107;
            public const int SoundWarning = 108;
            public const int SoundGoodEffect = 109;
            public const int SoundChangeGun = 110;
            public const int SoundGoldDrop = 111;
            public const int SoundTurntable = 112;
            public const int SoundPropDrop = 113;
            public const int SoundObtain = 114;
        }

        /// <summary>
        /// Ids are grouped by range: common forms below 51, login from 51, lobby and its subforms
        /// from 101, battle forms from 501, and special activity forms from 601. A new form should
        /// take a free id inside its group's range.
        /// </summary>
        public class UIFormID
        {
            /// <summary>
            /// 0 is reserved for "no form" and is not used for any real form.
            /// </summary>
            public const int Undefined = 0;

            // 普通提示框界面
            public const int UITipsForm = 1;

            // 确认确认框界面
            public const int UIMessageBoxForm = 2;

            // 获得道具
            public const int UIObtainForm = 3;

            // 导致其他UI界面不可用的蒙板
            public const int UICommonMaskForm = 4;

            //重新连接的预制件
            public const int UIReconnectForm = 5;

            //通用说明框
            public const int UICommonExplainForm = 6;

            //通用提示框
            public const int UICommonLoadingForm = 7;

            //游戏数据框
            public const int UIGameDataForm = 8;

            //隐藏现实UI的蒙版
            public const int UIFormHideMask = 10;

            // Network delay and wait tips, shared background
            public const int UINetDelayForm = 11;
            /// <summary>
            /// The wait and shared background forms continue the common group at 12 and 13, right
            /// after the delay form at 11.
            /// </summary>
            public const int UINetWaitForm = 12;
            public const int UICommonBackgroundForm = 13;

            // 登录背景UI界面，点击开始游戏，账号登录
            public const int UILoginBackgroundForm = 51;

            // 登陆主界面
            public const int UILoginMainForm = 52;

            // 登录方式选择界面：登录，游客，微信登录，qq登录
            public const int UILoginSelectMethodForm = 53;

            //ID登录界面
            public const int UIIDLoginForm = 54;

            //客服中心
            public const int UICustumerCenterForm = 55;

            //找回密码界面
            public const int UIFindPWForm = 56;

            //手机注册界面
            public const int UIPhoneRegisterForm = 57;

            //登录协议界面
            public const int UIAgreementForm = 58;

            //大厅背景界面
            public const int UILobbyBackgroundForm = 101;

            // 大厅主界面
            public const int UILobbyMainForm = 102;

            // 大厅公告界面
            public const int UILobbyInformForm = 103;
            // 大厅游戏场2界面
            public const int UILobbyForm = 104;

            //大厅领取红包界面
            public const int UIReceivedGiftForm = 105;

            // Lobby battle entry and room selection
            public const int UIBattleForm = 106;
            /// <summary>
            /// Room selection takes 107, the next id after the battle entry form at 106.
            /// </summary>
            public const int UIRoomSelectForm = 107;

            // 大厅富豪榜界面
            public const int UILobbyRicherRankForm = 111;

            //富豪榜规则界面
            public const int UIRicherRankRuleForm = 112;

            // 设置界面
            public const int UILobbySettingForm = 114;

            //好友
            public const int UIFriendForm = 115;

            //每日任务
            public const int UIDailyMissionForm = 116;

            // 生存模式
            public const int UISurviveForm = 121;  // 生存模式准备界面

            // 爆金币战场
            public const int UIBtMoneyForm = 131; // 爆金币战场

            // 强化
            public const int UIIntensifyForm = 141; // 强化
            public const int UIIntensifyPopForm = 142; //强化炮弹弹出列表

            // 个人中心
            public const int UIAccountInfoForm = 151; // 个人信息界面
            public const int UITouristInfoForm = 152; //游客个人信息界面
            public const int UISafetyCenterForm = 153; //安全中心界面
            public const int UIChangePWForm = 154; // 修改密码
            public const int UIBondPhoneNumForm = 155; // 绑定手机

            public const int UICreatAccountForm = 156; // 创建账户        

            // 仓库
            public const int UIBackPackForm = 161;  // 道具仓库界面
            public const int UICompoundForm = 162;  // 合成
            public const int UISellItemForm = 163;  // 出售物品
            public const int UISendItemForm = 164;  // 发送道具

            // 兑换商店
            public const int UIExchangeStoreForm = 171; // 兑换商店
            public const int UIExchangePhoneNumForm = 172; // 兑换话费小卡

            // 充值中心
            public const int UIStoreForm = 181; // 充值中心
            public const int UIPaymentForm = 182; //付款

            // 贵族
            public const int UIVIPNobleForm = 191;    // 贵族界面
            public const int UIMouthCardForm = 192;    // 月卡
            public const int UIRealNameForm = 193;    // 实名认证

            // 公告-邮箱
            public const int UIMailForm = 201;    // 邮箱
            public const int UINoticeForm = 202;   // 公告
            public const int UIRewardForm = 203;   // 领取奖品界面
            public const int UIFestivalNoticeForm = 204;   // festival notice
            public const int UIActivityForm = 210;

            // 每日签到
            public const int UIDailyAttendanceForm = 221;    // 每日签到界面

            // 战局
            public const int UISurviveBattleForm = 501;
            /// <summary>
            /// The survive battle forms are numbered as offsets from 501 (502 to 506). Moving the
            /// base id renumbers all of them.
            /// </summary>
            public const int UISurviveFinishForm = UISurviveBattleForm + 1;
            public const int UISurviveMessageForm = UISurviveBattleForm + 2;
            public const int UISurvivePauseForm = UISurviveBattleForm + 3;
            public const int UISurviveWinMessageForm = UISurviveBattleForm + 4;
            public const int UISurviveAddForm = UISurviveBattleForm + 5;

            // 其它模式
            #region UIMoneyBattleForm
            public const int UIMoneyBattleForm = 511;
            /// <summary>
            /// As with the survive forms, these are offsets from 511, giving 512 to 515. Moving
            /// UIMoneyBattleForm shifts all four, which then have to stay below 521, where the
            /// award pool group starts.
            /// </summary>
            public const int UIMoneyBattleSettingForm = UIMoneyBattleForm + 1;   //爆倍战场设置
            public const int UIMoneyBattleHelpForm = UIMoneyBattleForm + 2;      //爆倍战场帮助说明
            public const int UIMoneyBattleReviveForm = UIMoneyBattleForm + 3;    //爆倍战场复活说明
            public const int UIMoneyBattleKickOutForm = UIMoneyBattleForm + 4;    //爆倍战场踢出列表
            #endregion

            #region UIMoneyBattlePoolForm
            public const int UIMoneyBattleAwardPoolForm = 521;     //爆倍奖池
            /// <summary>
            /// The award pool forms run from 522 to 526 and must stay below 541 (UIWarningForm).
            /// </summary>
            public const int UIMoneyBattleAwardPoolPopForm = UIMoneyBattleAwardPoolForm + 1;   //爆倍战场奖池详细面板
            public const int UIMoneyBattleBossRateForm = UIMoneyBattleAwardPoolForm + 2;      //爆倍战场boss有份界面
            public const int UIMoneyBattleWinPrizeForm = UIMoneyBattleAwardPoolForm + 3;    //爆倍战场获奖界面
            public const int UIMoneyBattleGetRedpacketForm = UIMoneyBattleAwardPoolForm + 4;    //爆倍战场领取红包界面
            public const int UIMoneyBombRewardForm = UIMoneyBattleAwardPoolForm + 5;    // missile bomb reward
            #endregion

            // 危险提示界面
            public const int UIWarningForm = 541;

            // ==============================================
            // 特殊活动界面
            // ==============================================

            // 新手礼包界面
            public const int UIBeginnerGiftForm = 601;

            //新手指导界面
            public const int UINoviceGuideForm = 620;
        }

        public static class AccountData
        {
            /// <summary>
            /// Keys carry an "Account." prefix. Because the strings themselves are the keys,
            /// renaming one means data stored under the old string no longer matches.
            /// </summary>
            public const string AccountID = "Account.AccountID";
            public const string Password = "Account.Password";
            public const string UserName = "Account.UserName";
        }

        public static class AccountInfoData
        {
            public const string Number = "Number";
            public const string LastLoginType = "LastLoginType";
        }

        public static class AccountSettingSection
        {
            /// <summary>
            /// The section names are string literals that happen to equal the nested class names.
            /// Renaming a class does not change these strings.
            /// </summary>
            public const string AccountInfoData = "AccountInfoData";
            public const string AccountData = "AccountData";
        }

        public static class AircraftDeadType
        {
            /// <summary>
            /// Numbered 1 to 6 with no gaps.
            /// </summary>
            public const int TREASURE_TREE = 1;
            public const int NEZHA = 2;
            public const int JINCHAN = 3;
            public const int MERMAID = 4;
            public const int TREASURE_BOX = 5;
            public const int MUTIPLE_BOSS_2 = 6;
        }

        public static class AircraftType
        {
            public const int nAircraftType1001 = 1001;
            public const int nAircraftType1002 = 1002;
            public const int nAircraftType1003 = 1003;
            public const int nAircraftType1004 = 1004;
            public const int nAircraftType1005 = 1005;
            public const int nAircraftType1006 = 1006;
            public const int nAircraftType1007 = 1007;
            public const int nAircraftType1008 = 1008;
            public const int nAircraftType1009 = 1009;
            public const int nAircraftType1010 = 1010;
            public const int nAircraftType1011 = 1011;
            public const int nAircraftType1012 = 1012;
            public const int nAircraftType1013 = 1013;
            public const int nAircraftType1014 = 1014;
            public const int nAircraftType1015 = 1015;
            public const int nAircraftType1016 = 1016;
            public const int nAircraftType1017 = 1017;
            public const int nAircraftType1018 = 1018;
            public const int nAircraftType1019 = 351;
            public const int nAircraftType1020 = 350;
        }

        public static class AssetPriority
        {
            /// <summary>
            /// Each priority is derived from the one above it: Scene 0, Music 20, UISound and Sound
            /// 30, UIForm and Background 50, AircraftHP and the Aircraft, Bullet and Effect entries
            /// 80, MyAircraft 90, and DataTable and Dictionary 100. Changing SceneAsset to 5 moves
            /// Music to 25 and both sound entries to 35, but leaves the literal-valued entries
            /// where they are.
            /// </summary>
            public const int SceneAsset = 0;
            public const int MusicAsset = SceneAsset + 20;
            public const int UISoundAsset = MusicAsset + 10;
            public const int SoundAsset = UISoundAsset;
            public const int UIFormAsset = 50;
            public const int BackgroundAsset = UIFormAsset;
            public const int AircraftHPAsset = 80;
            public const int AircraftAsset = AircraftHPAsset;
            public const int BulletAsset = AircraftAsset;
            public const int EffectAsset = BulletAsset;
            public const int MyAircraftAsset = 90;
            public const int DataTableAsset = 100;
            public const int DictionaryAsset = DataTableAsset;
        }

        //与CsharpLua约定好的相关界面类型参数_金币大作战界面
        public static class CSharpLuaDataBattleMoneyForm
        {
            public const int COMMON_CSHARPLUA_ENABLE = 1;//!能否使用Lua
            public const int MONEY_DIRTY = 2;//!金币是否改变，防止登录时出现问题
            public const int MONEY = 3;//!金币
        };

        /// <summary>
        /// 保存全局静态参数游戏参数
        /// </summary>
        public static class DTGameConfig
        {
            //！物品类型集合
            public const int GameItemTypes = 1;
            //！背包固定道具
            public const int BackpackFixedItem = 2;
            //！背包不固定道具（宝箱）
            public const int BackpackUnfixedItem = 3;
            //！用户vip
            public const int UserVIP = 4;
            //！月卡相关配置 日购买次数 金额 赠送钻石 
            public const int MouthCardPay = 5;
            //！最大同屏子弹数
            public const int MaxShotCount = 6;
            //！兑换界面隐藏物品
            public const int ExchangeStoreHideGoods = 7;
            //！断线重连的最大时间
            public const int MaxBulletBounce = 8;
            //！ 战场游戏踢人时间
            public const int KickOutTime = 9;
            //！爆金币版破产补助参数
            public const int BankruptcyFundInfo = 10;
            //！兑换历史最大条数
            public const int ExchangeStoreMaxRecord = 11;
            //！活动血量起始最大时间
            public const int HealthValueInfo = 12;
            //！小喇叭相关参数
            public const int PropCardOneInfo = 13;

            //富豪榜
            public const int RicherRankInfo = 14;

            //隐藏真实UI的蒙板延时显示
            public const int UIFormHideMaskDelay = 15;
            //导弹巡航弹相关参数
            public const int MissileCD = 16;
            /// <summary>
            /// MissileCD and MissileKillID take consecutive ids, 16 and 17, after the mask delay at
            /// 15.
            /// </summary>
            public const int MissileKillID = 17;
        }

        public static class DefaultConfig
        {
            public const int ReconnectNetWaitingTime = 30;
        }

        public static class FrameworkSetting
        {
            /// <summary>
            /// Dotted setting keys, section name first and then the key.
            /// </summary>
            public const string ServerIP = "FrameworkSetting.ServerIP";
            public const string ServerPort = "FrameworkSetting.ServerPort";
        }

        public static class FriendSystemData
        {
            /// <summary>
            /// The key text reads "FriendSystem.SystemVersion", while the field is spelled
            /// SystemVersioin. Code must refer to the field by its spelling as it stands.
            /// </summary>
            public const string SystemVersioin = "FriendSystem.SystemVersion";
        }

        public static class GameConfig
        {
            /// <summary>
            /// Several key strings differ from their field names. MaskDelayDisplay holds
            /// "GameConfig.MaskActionDelayPlay", and PayTimerOut holds "GameConfig.PayTimeOut".
            /// Match stored data against the string, not the field name.
            /// </summary>
            public const string MaskDelayDisplay = "GameConfig.MaskActionDelayPlay";
            public const string DorpItemWithTargetSpeed = "GameConfig.DorpItemWithTargetSpeed";
            public const string PlayerGetItemRange = "GameConfig.PlayerGetItemRange";
            public const string PayTimerOut = "GameConfig.PayTimeOut";
        }

        public static class GameSettingData
        {
            /// <summary>
            /// Each of the four audio groups (sound group, music, sound, UI sound) has one Muted
            /// key and one Volume key.
            /// </summary>
            public const string Language = "GameSetting.Language";
            public const string QualityLevel = "GameSetting.QualityLevel";

            public const string SoundGroupMuted = "GameSetting.SoundGroupMuted";
            public const string SoundGroupVolume = "GameSetting.SoundGroupVolume";
            public const string MusicMuted = "GameSetting.MusicMuted";
            public const string MusicVolume = "GameSetting.MusicVolume";
            public const string SoundMuted = "GameSetting.SoundMuted";
            public const string SoundVolume = "GameSetting.SoundVolume";
            public const string UISoundMuted = "GameSetting.UISoundMuted";
            public const string UISoundVolume = "GameSetting.UISoundVolume";
        }

        public static class HealthData
        {
            /// <summary>
            /// Key pair for the health value and its timestamp, both under the "Health." prefix.
            /// </summary>
            public const string HealthValue = "Health.HealthValue";
            public const string Timestamp = "Health.Timestamp";
        }

        // 道具相关信息
        public static class Item
        {
            // 道具图片icon命名规则格式化
            public const string ItemImgNameLuaFormat = "common_prop_%d";

            /// <summary>
            /// The Lua name format above uses printf-style %d for Lua's string.format, whereas
            /// AssetPath.ItemImgNameFormat uses {0} for C#'s string.Format. For an item id of 5,
            /// both produce "common_prop_5".
            /// </summary>
            public const int Gold = 1;                      //! 财富类道具1 金币
            public const int m_sc_nSecondMoneyID = 2;       //! 财富类道具2 银币
            public const int m_sc_nSilverTreasureBoxID = 3; //! 财富类道具3 银宝箱
            public const int m_sc_nGoldenTreasureBoxID = 4; //! 财富类道具4 金宝箱
            public const int m_sc_nCouponID = 5;            //! 财富类道具5 话费劵
            public const int m_sc_nSpeakerID = 6;           //! 财富类道具6 喇叭
            public const int RedPacket = 7;                 //! 财富类道具7 红包

            /// <summary>
            /// Item ids are grouped into numeric bands: 1 to 7 for wealth items, 110 and up for
            /// cards, 200 and up for battle cards and balls, 300 and up for skins, 400 and up for
            /// bombs, and 2000 and up for exchange items.
            /// </summary>
            public const int m_sc_nPropSkillCard1 = 110;    //! 敬请期待部分1 技能卡1（幸运卡）
            public const int m_sc_nPropSkillCard2 = 111;    //! 敬请期待部分2 技能卡2（暴击卡）

            public const int m_sc_nHuaFeiQuan1 = 120;       //! 点卡券类兑换道具1 5元话费卡
            public const int m_sc_nGemID = 121;             //! 点卡券类道具2 钻石

            public const int m_sc_nHornID = 150;            //! 喇叭卡

            public const int m_sc_nLaserCardID = 200;       //! 激光卡
            public const int m_sc_nBombCardID = 201;        //! 爆破卡
            public const int m_sc_nDoubleCardID = 202;      //! 双倍卡
            public const int m_sc_nDragonBall1 = 211;       //! 龙珠
            public const int m_sc_nDragonBall2 = 212;       //! 龙珠
            public const int m_sc_nDragonBall3 = 213;       //! 龙珠
            public const int m_sc_nDragonBall4 = 214;       //! 龙珠
            public const int m_sc_nDragonBall5 = 215;       //! 龙珠
            public const int m_sc_nDragonBall6 = 216;       //! 龙珠
            public const int m_sc_nDragonBall7 = 217;       //! 龙珠
            public const int m_sc_nLotteryTicketID = 250;   //! 刮刮乐卡
            public const int m_sc_nGunSkinChristmasID = 300;    //! 圣诞节炮台皮肤
            public const int m_sc_nGunSkinSpringFestivalID = 301;   //! 春节炮台皮肤
            public const int m_sc_nGunSkinRegalID = 302;            //! 至尊炮台皮肤
            public const int m_sc_nGunSkinPower1 = 303;             //! 强力炮台皮肤
            public const int m_sc_nGunSkinPower2 = 304;             //! 强力炮台皮肤

            /// <summary>
            /// Diamond uses 333, outside the 300-series skin ids it sits next to.
            /// </summary>
            public const int Diamond =      333;            //! 钻石

            public const int BronzeWarhead = 400;   //! 青铜炸弹碎片
            public const int SilverWarhead = 401;   //! 白银炸弹碎片
            public const int GoldWarhead = 402;     //! 黄金炸弹碎片
            public const int PlatinumWarhead = 403; //! 铂金炸弹碎片

            public const int BronzeWarheadFragments = 410;  //! 青铜炸弹
            public const int SilverWarheadFragments = 411;  //! 白银炸弹
            public const int GoldWarheadFragments = 412;    //! 黄金炸弹
            public const int PlatinumWarheadFragments = 413;//! 铂金炸弹

            public const int m_sc_nActivityItem1 = 420;     //! 连消活动道具
            public const int m_sc_nActivityItem2 = 421;     //! 连消活动道具
            public const int m_sc_nActivityItem3 = 422;     //! 连消活动道具
            public const int m_sc_nActivityItem4 = 423;     //! 连消活动道具

            public const int m_sc_nImprintWindID = 450;     //! 封印之风
            public const int m_sc_nImprintRainID = 451;     //! 封印之雨
            public const int m_sc_nImprintThunderID = 452;  //! 封印之雷

            public const int m_sc_nWindID = 460;            //! 风之精灵
            public const int m_sc_nRainID = 461;            //! 雨之精灵
            public const int m_sc_nThunderID = 462;         //! 雷之精灵

            public const int m_sc_nGoldIngotID    = 470;        //! 金元宝
            public const int m_sc_nSilverIngotID  = 471;        //! 银元宝

            public const int m_sc_nMermaidSpecial1ID= 475;      //! 美人鱼技能1
            public const int m_sc_nMermaidSpecial2ID= 476;      //! 美人鱼技能2
            public const int m_sc_nMermaidSpecial3ID= 477;      //! 美人鱼技能3
            public const int m_sc_nMermaidSpecial4ID= 478;      //! 美人鱼技能4

            public const int m_sc_nJinChanBufferID  = 500;      //! 金蟾BUFF
            public const int m_sc_nMermaidBufferID  = 501;      //! 美人鱼BUFF
            public const int m_sc_nNeZhaBuffID      = 502;      //! 哪吒BUFF

            public const int m_sc_nJinChanOneDayBagBuyTimeID = 520; //!< 金蟾每日可购买礼包次数
            public const int m_sc_nMermaidOneDayBagBuyTimeID = 521; //!< 美人鱼每日可购买礼包次数
            public const int m_sc_nNeZhaOneDayBagBuyTimeID   = 522; //!< 哪吒每日可购买礼包次数

            //! 扭蛋机相关消耗
            public const int m_sc_nBuyScoreLuckDrawID = 2000;           //！购买积分换取的抽奖券
            public const int m_sc_nBuyScoreExchangePayMoneyID = 2001;   //！侧面购买积分兑换商城代金券
            public const int m_sc_nBuyScoreZaiJinDanHammerID = 2002;    //！购买积分兑换的再进一次宝藏锤子卡
            public const int m_sc_nBuyScoreZaiJinDanHammerPayMoneyID = 2003;//! 侧面购买积分兑换再进一次宝藏锤子卡积分

            public const int m_sc_nTreasureMapCaiShenType = 1000;   //! 财神地图
            public const int m_sc_nTreasureMapJinHaiTunType = 1001; //! 金海豚地图
            public const int m_sc_nTreasureMapBuLaoQuanType = 1002; //! 不老铨地图
            public const int m_sc_nTreasureMapHaidaoType = 1003;// 海盗
            /// <summary>
            /// This holds 120, the same value as m_sc_nHuaFeiQuan1, so both names identify one item
            /// id. A switch cannot list both as case labels, because C# rejects duplicate case
            /// values.
            /// </summary>
            public const int Phone1yunaCardID = 120;    //! 一冗卡ID
            public const int JinDongCard = 6666;    //! 京东卡ID
            /// <summary>
            /// 兔年服 道具ID
            /// </summary>
            //! 攻击炮管
            public const int AttackBarrelID = 10001;
            //! 防护装甲
            public const int HPArmorID = 10002;
            //! 开火核心
            public const int FireSpeedCoreID = 10003;
        }

        public static class JavaEventID
        {
            /// <summary>
            /// Handler ids are not in declaration order: pay is 1, WeChat login 4, and QQ login 5.
            /// </summary>
            public const int HANDLER_PAY_RESULT = 1;
            public const int HANDLER_QQ_TO_LOGIN = 5;
            public const int HANDLER_WEIXIN_TO_LOGIN = 4;
        }

        public static class LaunchConfig
        {
            //QA证书 ios 使用{0}
            //测试服 android ios 使用{0}
            //外网服 android 使用{0}
            //审核服 android 使用{0}
            //外网服 ios {0} {1}(1外网服，0理赔服)
            public const string ConnectType = "Launch.ConnectType";
            /// <summary>
            /// ProxyUrl and ProxyPort are templates. Per the comment above, string.Format(ProxyUrl,
            /// "1") gives "Launch.ProxyUrl1".
            /// </summary>
            public const string ProxyUrl = "Launch.ProxyUrl{0}";
            public const string ProxyPort = "Launch.ProxyPort{0}";
            public const string DefaultProxyIP = "Launch.DefaultProxyIP";
            public const string DefaultProxyPort = "Launch.DefaultProxyPort";
            public const string ServerVersion = "Launch.Version";
            public const string DefaultTestProxyIP = "Launch.DefaultTestProxyIP";
            /// <summary>
            /// This line declares two constants, DefaultTestProxyPort and TestVersion. The port
            /// key's text is "Launch.DefaultTestPort", not a name ending in DefaultTestProxyPort.
            /// </summary>
            public const string DefaultTestProxyPort = "Launch.DefaultTestPort"; public const string TestVersion = "Launch.TestVersion";
            public const string GameType = "Launch.GameType";
            public const string GameCode = "Launch.GameCode";
            //调试的时候使用，order1为理赔服外网
            public const string DebugServerIP1 = "Launch.Debug.ServerIP1";
            public const string DebugServerPort1 = "Launch.Debug.ServerPort1";
            public const string DebugServerVersion1 = "Launch.Debug.ServerVersion1";
            //调试的时候使用order2为理赔服外网
            public const string DebugServerIP2 = "Launch.Debug.ServerIP2";
            public const string DebugServerPort2 = "Launch.Debug.ServerPort2";
            public const string DebugServerVersion2 = "Launch.Debug.ServerVersion2";
            public const string ClientVersion = "Launch.ClientVersion";
        }

        public static class Logic
        {
            public const float SERVER_FRAME_DELTA = 20.0F;
            /// <summary>
            /// Both literals are floats, so the division is done in floating point and gives
            /// 0.025f. Written with two ints, 25 / 1000 would be 0.
            /// </summary>
            public const float CLIENT_FRAME_DELTA = 25.0F / 1000.0F;
            public const float CLIENT_SYNUP_TIME = 15.0F;
            /// <summary>
            /// The down-sync value is an int, whereas the up-sync value just above it is a float,
            /// so arithmetic that mixes the two promotes to float.
            /// </summary>
            public const int CLIENT_SYNDOWN_TIME = 100;

            /// <summary>
            /// The two types differ in sign, -1 for group and 1 for single, so a sign test tells
            /// them apart.
            /// </summary>
            public const int GROUP_TYPE = -1;
            public const int SINGLE_TYPE = 1;
        }

        public static class MessageBox
        {
            /// <summary>
            /// Box type handed to the common message box: 1 has one button, 2 a left and a right
            /// one, as the reconnect boxes pass them.
            /// </summary>
            public enum CommonBoxType
            {
                KickoffBox = 1,
                PermissionBox = 2
            }

            /// <summary>
            /// Button the box was closed with, carried in Param2 of EVENT_UI_COMMONBOX_CLOSE.
            /// </summary>
            public enum UserOption
            {
                LeftOption = 0
            }
        }

        public static class Net
        {
            public const string SecureKey = "YOUR_SECURE_KEY";
            public const string DefaultChannalName = "HrNetwork";
            /// <summary>
            /// Heartbeat time and login attempt count are both 5 but are separate settings. Change
            /// each independently.
            /// </summary>
            public const int BeatHeartTime = 5;
            public const int LoginCounts = 5;
            public const float LoginWaitTime = 3.5F;
        }

        public static class Pay
        {
            /// <summary>
            /// Pay type codes are four-digit, zero-padded strings and are compared as strings.
            /// "0001" matches, but "1" does not.
            /// </summary>
            public const string kPayType_zhifubao = "0001";
            public const string kPayType_kuaiqian = "0002";
            public const string kPayType_caifutong = "0003";
            public const string kPayType_shenzhoufu = "0004";
            public const string KPayType_360 = "0005";
            public const string kPayType_weipai = "0006";
            public const string kPayType_Qdian = "0007";
            public const string kPayType_appstore = "0008";
            public const string kPayType_helper91 = "0009";
            public const string kPayType_chinamobile = "0010";
            public const string kPayType_googleplay = "0011";
            public const string kPayType_chinaunicom = "0012";
            public const string kPayType_UniPay = "0013";
            public const string kPayType_YiFuTong = "0014";
            public const string kPayType_chinamobilegamebase = "0015";
            public const string kPayType_chinatelecomgamebase = "0016";
            public const string kPayType_LianDongYouShi = "0017";
            public const string kPayType_Baidu = "0018";
            public const string kPayType_XiaoMi = "0019";
            public const string kPayType_ESurfing = "0027";
            public const string kPayType_YingHuaXunFang = "0033";
            public const string kPayType_unipay_yuqi = "0036";
            public const string kPayType_ShUnicom = "0037";
            public const string kPayType_MaoPaoKe = "0038";
            public const string kPayType_mumayi = "0039";
            public const string kPayType_HuaWei = "0040";
            public const string kPayType_OPPO = "0041";
            public const string kPayType_360II = "0042";
            public const string kPayType_LoveGames = "0044";
            public const string kPayType_yinlian = "0045";
            public const string kPayType_ANDGAME = "0046";
            public const string kPayType_CoolPad = "0047";
            public const string kPayType_Sky_Zhiyifu = "0048";
            public const string kPayType_Junwang_yikatong = "0049";
            public const string kPayType_lenovo = "0067";
            public const string kPayType_weixin = "0071";
            public const string kPayType_leba = "0072";
            public const string PayTempKey = "YOUR_PAY_KEY";
        }

        public static class Permission
        {
            /// <summary>
            /// Request codes 1 to 3 identify which storage permission request a result belongs to.
            /// </summary>
            public const int REQUEST_PERMISSION_READ_EXTERNAL_STORAGE = 1;
            public const int REQUEST_PERMISSION_WRITE_EXTERNAL_STORAGE = 2;
            public const int REQUEST_PERMISSION_READ_WRITE_EXTERNAL_STORAGE = 3;
        }

        public static class PlatformConfig
        {
            public const string PAY_REQUESTORDER_URL = "PlatformConfig.PAY_REQUESTORDER_URL";                       ///<！发起一笔支付业务的Url
            public const string WXPAY_GW_GETSIGN_URL = "PlatformConfig.WXPAY_GW_GETSIGN_URL";                       ///<！获取微信支付签名的Url地址
            public const string ALIPAY_GW_REQUESTORDER_ANDROID_URL = "PlatformConfig.ALIPAY_GW_REQUESTORDER_ANDROID_URL";       ///<！获取支付宝支付参数的Url地址
            public const string ALIPAY_GW_REQUESTORDER_IOS_URL = "PlatformConfig.ALIPAY_GW_REQUESTORDER_IOS_URL";     ///<！获取支付宝支付参数的Url地址
        }

        public static class PlayerSettingSection
        {
            public const string HealthData = "HealthData";
            public const string FriendSystemData = "FriendSystemData";
        }

        public static class ProcedureData
        {
            /// <summary>
            /// Keys for passing data between procedures. The battle result key equals its own field
            /// name.
            /// </summary>
            public const string NextSceneId = "NextSceneId";
            public const string BATTLE_RESULT_PARAM = "BATTLE_RESULT_PARAM";
        }

        public static class ProductID
        {
            /// <summary>
            /// Codes run in declaration order from "0021" to "0042" and are not sorted by the price
            /// in the field name; for example, Price3 is "0022" and Price2 is "0023". Always look a
            /// code up by its field. Some of these strings also appear among the Pay codes, so
            /// compare each code only with others of its own kind.
            /// </summary>
            public const string kID_Price1 = "0021";
            public const string kID_Price3 = "0022";
            public const string kID_Price2 = "0023";
            public const string kID_Price5 = "0024";
            public const string kID_Price6 = "0025";
            public const string kID_Price8 = "0026";
            public const string kID_Price10 = "0027";
            public const string kID_Price18 = "0028";
            public const string kID_Price28 = "0029";
            public const string kID_Price45 = "0030";
            public const string kID_Price58 = "0031";
            public const string kID_Price98 = "0032";
            public const string kID_Price128 = "0033";
            public const string kID_Price158 = "0034";
            public const string kID_Price328 = "0035";
            public const string kID_Price588 = "0036";
            public const string kID_Price648 = "0037";
            public const string kID_Price30 = "0038";
            public const string kID_Price50 = "0039";
            public const string kID_Price100 = "0040";
            public const string kID_Price500 = "0041";
            public const string kID_Price1000 = "0042";
        }

        public static class ProductType
        {
            /// <summary>
            /// A single product type code, kept as a string like the product ids above.
            /// </summary>
            public const string kType_Diamond = "0216";
        }

        public static class ReconnectDataKey
        {
            /// <summary>
            /// Most key strings repeat their field names, but RECONNECTNET_NEXT_STEP holds
            /// "CONNECTNET_NEXT_STEP", so stored data carries that shorter text.
            /// </summary>
            public const string RECONNECT_IDLE_NEXT_STATE = "RECONNECT_IDLE_NEXT_STATE";
            public const string RECONNECT_FORCERECONNECT = "RECONNECT_FORCERECONNECT";
            public const string RECONNECTNET_NEXT_STEP = "CONNECTNET_NEXT_STEP";
            public const string RECONNECT_TRYLOGINCOUNTS = "RECONNECT_TRYLOGINCOUNTS";
            public const string RECONNECT_CURSTATUS = "RECONNECT_CURSTATUS";
        }

        public static class ReconnectDataValue
        {
            /// <summary>
            /// Each group of values restarts at 1, so the same number means different things in
            /// different groups. A value has to be read together with the key it was stored under.
            /// </summary>
            public const int RECONNECT_IDLE_NEXT_RECONNECTNET = 1;
            public const int RECONNECT_IDLE_NEXT_RECONNECTANDLOGIN = 2;
            public const int RECONNECT_IDLE_NEXT_IDLE = 3;

            public const int RCONNECTNET_FORCERECONNECT = 1;
            public const int RCONNECTNET_CHECKTOCONNECT = 2;

            public const int RCONNECTNET_DO_NOTHING = 1;
            public const int RCONNECTNET_TRY_LOGIN = 2;

            /// <summary>
            /// Connection status values run from 1 to 9 with no gaps.
            /// </summary>
            public const int RECONNECTNET_STATUS_UNCONNECT = 1;
            public const int RECONNECTNET_STATUS_CONNECTING = 2;
            public const int RECONNECTNET_STATUS_CONNECTED = 3;
            public const int RECONNECTNET_STATUS_TRYLOGIN = 4;
            public const int RECONNECTNET_STATUS_LOGINSUCCESS = 5;
            public const int RECONNECTNET_STATUS_LOGINFAILED = 6;
            public const int RECONNECTNET_STATUS_RECOVERYLOGIC = 7;
            public const int RECONNECTNET_STATUS_RECOVERYLOGICSUCCESS = 8;
            public const int RECONNECTNET_STATUS_RECOVERYLOGICFAILED = 9;
        }

        public static class SDKResult
        {
            /// <summary>
            /// Success is 0, which is also the default value of an int, so a result that was never
            /// set reads as success.
            /// </summary>
            public const int SDK_RESULT_SUCCESS = 0;
            public const int SDK_RESULT_FAILED = 1;
            public const int SDK_RESULT_CANCEL = 2;
        }

        public static class Scene
        {
            public const int LoginScene = 1;
        }

        public static class SettingType
        {
            /// <summary>
            /// Settings file names. The section classes below name the sections inside them, and
            /// the data classes name the keys.
            /// </summary>
            public const string AccountSettingFile = "AccountSettingFile";
            public const string PlayerSettingFile = "PlayerSettingFile";
            public const string SystemSettingFile = "SystemSettingFile";
            public const string StoreSettingFile = "StoreSettingFile";
        }

        public static class SpecialGameData
        {
            /// <summary>
            /// Special data ids run contiguously from 1 to 34. A new id continues at 35.
            /// </summary>
            public const int FISH_SGD_DAILY_GIFT_BAG = 1;			//! 购买记忆之悦的最近日期
            public const int FISH_SGD_DAILY_GIFT_BUY_TIME = 2;		//! 购买记忆之悦的次数
            public const int FISH_SGD_ONLINE_GIFT_BAG_LEVEL = 3;	//! 在线礼包的等级
            public const int FISH_SGD_ONLINE_FISHINGROOM_TIME_FLAG = 4; //! 在线进入渔场进行的时间标记
            public const int FISH_SGD_PREFERENTIAL_GIFT_FLAG = 5;		//! 首充或每日优惠礼包标记（单一特产以前的）
            public const int FISH_SGD_7LOGIN_GIFT_BAG_FLAG = 6;			//! 藏宝之遗迹标记
            public const int FISH_SGD_LOGIN_DAYS_COUNT = 7;				//! 登录的次数累计的登录在某一地方
            public const int FISH_SGD_SPECIAL_GIFT_BAG_FLAG = 8;		//! 单一特产的标记
            public const int FISH_SGD_DIVINATION_FLAG = 9;				//! 记录购买每日占卜的日期
            public const int FISH_SGD_DIVINATION_BUY_TIME = 10;			//! 记录购买每日占卜的次数
            public const int FISH_SGD_CACHED_FLAG = 11;					//! 战斗总时长
            public const int FISH_SGD_EXCHANGE_DOUBLE_FLAG = 12;		//! 兑换双倍优惠卷
            public const int FISH_SGD_SIGNIN_FLAG = 13;					//！记录玩家一共签到的次数
            public const int FISH_SGD_LAST_SIGNIN_TIME = 14;			//！记录上一次签到距离01.01.2015的时间
            public const int FISH_SGD_ACTIVITY_VALUE = 15;				//！记录玩家的活跃度
            public const int FISH_SGD_DIVINATION_COUNTS_FLAG = 16;		//！占卜次数
            public const int FISH_SGD_CACHED_FLAG2 = 17;
            public const int FISH_SGD_TJHF_SPIRIT = 18;					//! 调节画风使用的值1
            public const int FISH_SGD_TJHF_KILLFISH = 19;				//! 调节画风使用的值2
            public const int FISH_SGD_CACHED_FLAG3 = 20;				//! 清除他人GUID盲点
            public const int FISH_SGD_CACHED_FLAG4 = 21;
            public const int FISH_SGD_BAOSHENSONGLI_FLAG = 22;			//! 幸运鱼福利
            public const int FISH_SGD_REGISTER_TIME = 23;				//! 注册时间

            public const int FISH_SGD_ACTIVITY_GIFT_BAG_FLAG = 24;		//! 活动回归用户限购礼包标记
            public const int FISH_SGD_ACTIVITY_GIFT_BAG_TIME = 25;		//! 活动回归用户礼包出现时间

            public const int FISH_SGD_ACTIVITY_XIANJIEBAOZANG = 26;			//! 限界宝藏礼包
            public const int FISH_SGD_ACTIVITY_XIANJIEBAOZANG_TIME = 27;	//! 限界宝藏限购时间

            public const int FISH_SGD_ACTIVITY_SHENLONGJIANGSHI = 28;			//! 神龙降世礼包
            public const int FISH_SGD_ACTIVITY_SHENLONGJIANGSHI_TIME = 29;		//! 神龙降世限购时间

            public const int FISH_SGD_DAILY_GIFT_BAG2 = 30;					//! 每日礼包2标记
            public const int FISH_SGD_DAILY_GIFT_BUY_TIME2 = 31;			//! 每日礼包2购买次数

            public const int FISH_SGD_DAILY_GIFT_BUY_TIME3 = 32;	//! 购买记忆之悦的次数
            public const int FISH_SGD_DAILY_GIFT_BUY_TIME4 = 33;		//! 购买记忆之悦的次数
            public const int FISH_SGD_DAILY_GIFT_BUY_TIME5 = 34;		//! 购买记忆之悦的次数
        }

        public static class StoreSettingData
        {
            /// <summary>
            /// A template for per-slot keys; for example, string.Format(SingleData, 3) gives
            /// "StoreSettingData.SingleData3".
            /// </summary>
            public const string SingleData = "StoreSettingData.SingleData{0}";
        }

        public static class StoreSettingSection
        {
            public const string StoreSettingData = "StoreSettingData";
        }

        public static class SystemSettingSection
        {
            public const string GameSettingData = "GameSettingData";
        }

        public static class TextDescription
        {
            public const int Noble = 1;
        }

        public static class ZOrder
        {
            /// <summary>
            /// Values increase from enemy bullets (740) through enemy aircraft (750), player
            /// bullets (760) and player aircraft (800) to the battle background (900). The gaps of
            /// 10, 10, 40 and 100 leave room to slot in a new layer without renumbering.
            /// </summary>
            public const int EnemyBulletZOrder = 740;
            public const int EnemyAircraftZOrder = 750;
            public const int PlayerBulletZOrder = 760;
            public const int PlayerAircraftZOrder = 800;
            public const int BattleBgZOrder = 900;
        }
    }
}
