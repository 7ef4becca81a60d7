/*
 * Holds static access points to the framework and game components. On Start it looks up each
 * component once through UnityGameFramework.Runtime.GameEntry.GetComponent and stores it in a
 * static property. Other code can then write GameEntry.Entity or GameEntry.Timer instead of
 * searching for the component itself. The properties can be set only inside this class and stay
 * null until Start has run, so code that runs earlier must not read them. Because they are static,
 * a second GameEntry instance's Start would reassign the same values.
 */
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class GameEntry : MonoBehaviour
    {
        /// <summary>
        /// The setters are private, so InitBuiltinComponents is the only place these properties are
        /// assigned.
        /// </summary>
        public static BaseComponent        Base           { get; private set; }
        public static ConfigComponent      Config         { get; private set; }
        public static DataNodeComponent    DataNode       { get; private set; }
        public static DebuggerComponent    Debugger       { get; private set; }
        public static DownloadComponent    Download       { get; private set; }
        public static EntityComponent      Entity         { get; private set; }
        public static EventComponent       Event          { get; private set; }
        public static FsmComponent         Fsm            { get; private set; }
        public static LocalizationComponent Localization  { get; private set; }
        public static LuaComponent         Lua            { get; private set; }
        public static NetworkComponent     Network        { get; private set; }
        public static ObjectPoolComponent  ObjectPool     { get; private set; }
        public static ProcedureComponent   Procedure      { get; private set; }
        public static ResourceComponent    Resource       { get; private set; }
        public static SceneComponent       Scene          { get; private set; }
        public static SettingComponent     Setting        { get; private set; }
        public static SoundComponent       Sound          { get; private set; }
        public static UIComponent          UI             { get; private set; }
        public static WebRequestComponent  WebRequest     { get; private set; }
        public static GameDataComponent    GameData       { get; private set; }
        public static InputComponent       InputCtrl      { get; private set; }
        public static PreloadComponent     AssetPreload   { get; private set; }
        public static GameLogicComponent   GameLogic      { get; private set; }
        public static RechargeComponent    Recharge       { get; private set; }
        public static TimerComponent       Timer          { get; private set; }
        public static TaskComponent        Task           { get; private set; }
        public static UpdateComponent      Update         { get; private set; }
        /// <summary>
        /// Unlike the properties above, this is a public field, so any code can reassign it; it
        /// starts as null.
        /// </summary>
        public static LocalServerCompoent  LocalServer    = null;

        /// <summary>
        /// Each line asks the framework for the component of that type registered in the scene; the
        /// order of the lookups does not matter because none depends on another.
        /// </summary>
        private static void InitBuiltinComponents()
        {
            Base = UnityGameFramework.Runtime.GameEntry.GetComponent<BaseComponent>();
            Config = UnityGameFramework.Runtime.GameEntry.GetComponent<ConfigComponent>();
            Task = UnityGameFramework.Runtime.GameEntry.GetComponent<TaskComponent>();
            DataNode = UnityGameFramework.Runtime.GameEntry.GetComponent<DataNodeComponent>();
            Debugger = UnityGameFramework.Runtime.GameEntry.GetComponent<DebuggerComponent>();
            Download = UnityGameFramework.Runtime.GameEntry.GetComponent<DownloadComponent>();
            Entity = UnityGameFramework.Runtime.GameEntry.GetComponent<EntityComponent>();
            Event = UnityGameFramework.Runtime.GameEntry.GetComponent<EventComponent>();
            Fsm = UnityGameFramework.Runtime.GameEntry.GetComponent<FsmComponent>();
            Localization = UnityGameFramework.Runtime.GameEntry.GetComponent<LocalizationComponent>();
            Lua = UnityGameFramework.Runtime.GameEntry.GetComponent<LuaComponent>();
            Network = UnityGameFramework.Runtime.GameEntry.GetComponent<NetworkComponent>();
            ObjectPool = UnityGameFramework.Runtime.GameEntry.GetComponent<ObjectPoolComponent>();
            Procedure = UnityGameFramework.Runtime.GameEntry.GetComponent<ProcedureComponent>();
            Resource = UnityGameFramework.Runtime.GameEntry.GetComponent<ResourceComponent>();
            Scene = UnityGameFramework.Runtime.GameEntry.GetComponent<SceneComponent>();
            Setting = UnityGameFramework.Runtime.GameEntry.GetComponent<SettingComponent>();
            Sound = UnityGameFramework.Runtime.GameEntry.GetComponent<SoundComponent>();
            UI = UnityGameFramework.Runtime.GameEntry.GetComponent<UIComponent>();
            WebRequest = UnityGameFramework.Runtime.GameEntry.GetComponent<WebRequestComponent>();
            Timer = UnityGameFramework.Runtime.GameEntry.GetComponent<TimerComponent>();
            GameData = UnityGameFramework.Runtime.GameEntry.GetComponent<GameDataComponent>();
            InputCtrl = UnityGameFramework.Runtime.GameEntry.GetComponent<InputComponent>();
            AssetPreload = UnityGameFramework.Runtime.GameEntry.GetComponent<PreloadComponent>();
            GameLogic = UnityGameFramework.Runtime.GameEntry.GetComponent<GameLogicComponent>();
            Recharge = UnityGameFramework.Runtime.GameEntry.GetComponent<RechargeComponent>();
            Update = UnityGameFramework.Runtime.GameEntry.GetComponent<UpdateComponent>();
            // Fetched the same way as the others but stored in the public field rather than a
            // property.
            LocalServer = UnityGameFramework.Runtime.GameEntry.GetComponent<LocalServerCompoent>();
        }

        /// <summary>
        /// Unity runs Start after the Awake calls of objects active when the scene loads, so
        /// components that register themselves in Awake can be found here.
        /// </summary>
        private void Start()
        {
            InitBuiltinComponents();
        }

    }
}
