// The host's part of the start: builds what the app scene (GameAssets/Scenes/0_GameApp, not in the project)
// would hold and drives the engine stand-in frame by frame.
//
// Public API (used by Program and the tests):
//   GameHost.FindProjectFolder(start)  the folder holding Assets/, searched from start upwards, else from the folder
//                                      run/ was built from (the build output may be outside the repository).
//   new GameHost(projectFolder)        resets the engine, then builds the scene: the "GameApp/GameFramework" object
//                                      with the framework and game components and Galvaro.GameEntry, the cameras,
//                                      every procedure of src with ProcedureLaunch as the entrance.
//   Tick(deltaSeconds)                 one frame (Awake ran at build, Start and Update run in the frames); a
//                                      procedure change is logged as "Procedure: X" (the survive result with its
//                                      status) and kept in Procedures; the battle is logged by BattleLog, each
//                                      tip the tips form opens with as "Tip: X", each Lua message box as
//                                      "Message box <serial>: <text>" and the check-version view's box, when shown
//                                      or when its text changes, as "Check version box: <text>".
//   CurrentProcedure, Procedures       the name of the current procedure, and of each one entered, in order.
//   FireLuaEvent(line)                 "FIELD [p1 [p2 [p3]]]": fires LuaCSharpEventArgs with LuaEventID.FIELD, as
//                                      the Lua UI would: integer words in Param1..3, every word in Param (an int
//                                      where it parses, else the string); false if the line names no field.
//   CallFromLua(line)                  "Type.Method [args]": calls a public method of a Galvaro type as the Lua UI
//                                      calls C# through xLua (static, else on Singleton<Type>.Instance), e.g.
//                                      "NoviceGuideManager.StartBossNoviceGuide"; enums by name; logs a result;
//                                      false if no such method takes that many arguments.
//   Click(line)                        "click <path>": presses the Button of the active GameObject at that path,
//                                      as a tap would (its onClick); reports a path without one; false if the
//                                      line is not a click.
//   DoRecharge(line)                   "DoRecharge <payChannelType> <productType> <productId> <price> <productName>":
//                                      GameEntry.Recharge.DoRecharge with that DoPaySingleItemInfo, as the Lua shop
//                                      calls it; false if the line is not one.
//   IsQuitting                         the game asked to quit (Application.Quit).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using GameFramework;
using UnityEngine;
using UnityEngine.UI;
using UnityGameFramework.Runtime;

namespace Galvaro.Run
{
    public sealed class GameHost
    {
        private static readonly Type[] FrameworkComponents =
        {
            typeof(BaseComponent), typeof(ConfigComponent), typeof(DataNodeComponent), typeof(DebuggerComponent),
            typeof(DownloadComponent), typeof(EntityComponent), typeof(EventComponent), typeof(FsmComponent),
            typeof(LocalizationComponent), typeof(NetworkComponent), typeof(ObjectPoolComponent), typeof(ProcedureComponent),
            typeof(ResourceComponent), typeof(SceneComponent), typeof(SettingComponent), typeof(SoundComponent),
            typeof(UIComponent), typeof(WebRequestComponent),
        };

        private static readonly Type[] GameComponents =
        {
            typeof(GameDataComponent), typeof(InputComponent), typeof(PreloadComponent), typeof(GameLogicComponent),
            typeof(RechargeComponent), typeof(TimerComponent), typeof(TaskComponent), typeof(UpdateComponent),
            typeof(LocalServerCompoent), typeof(LuaComponent),
        };

        private readonly List<string> m_Procedures = new List<string>();
        private string m_CheckVersionBoxText;

        public GameHost(string projectFolder)
        {
            EngineLoop.Reset();
            EngineLoop.ProjectFolder = projectFolder;

            // The objects GameHierarchyCache looks up by name.
            new GameObject("Camera").AddComponent<Camera>();
            GameObject app = new GameObject("GameApp");
            GameObject framework = new GameObject("GameFramework");
            framework.transform.SetParent(app.transform, false);
            GameObject ui = new GameObject("UI");
            ui.transform.SetParent(framework.transform, false);
            GameObject uiCamera = new GameObject("UICamera");
            uiCamera.transform.SetParent(ui.transform, false);
            uiCamera.AddComponent<Camera>();

            // GameEntry first, so its Start fills the statics before the other components' Start.
            framework.AddComponent<GameEntry>();
            foreach (Type type in FrameworkComponents)
            {
                framework.AddComponent(type);
            }

            foreach (Type type in GameComponents)
            {
                framework.AddComponent(type);
            }

            // What the framework prefab's inspector would hold.
            framework.GetComponent<ResourceComponent>().ResourceHelperTypeName = typeof(AircraftResourceHelper).FullName;
            UIComponent uiComponent = framework.GetComponent<UIComponent>();
            uiComponent.UIFormLogicTypeName = typeof(LuaForm).FullName;
            uiComponent.UIGroupHelperTypeName = typeof(UGuiGroupHelper).FullName;
            List<string> procedures = new List<string>();
            foreach (Type type in typeof(ProcedureLaunch).Assembly.GetTypes())
            {
                if (!type.IsAbstract && typeof(GameFramework.Procedure.ProcedureBase).IsAssignableFrom(type))
                {
                    procedures.Add(type.FullName);
                }
            }

            ProcedureComponent procedureComponent = framework.GetComponent<ProcedureComponent>();
            procedureComponent.AvailableProcedureTypeNames = procedures.ToArray();
            procedureComponent.EntranceProcedureTypeName = typeof(ProcedureLaunch).FullName;

            EventComponent events = framework.GetComponent<EventComponent>();
            new BattleLog(events);
            events.Subscribe(OpenUIFormSuccessEventArgs.EventId, OnOpenUIFormSuccess);
        }

        public string CurrentProcedure { get; private set; }

        public IReadOnlyList<string> Procedures
        {
            get { return m_Procedures; }
        }

        public bool IsQuitting
        {
            get { return Application.isQuitRequested; }
        }

        public static string FindProjectFolder(string start)
        {
            return FindFrom(start) ?? FindFrom(SourceFolder());
        }

        private static string FindFrom(string start)
        {
            for (DirectoryInfo folder = new DirectoryInfo(start); folder != null; folder = folder.Parent)
            {
                if (Directory.Exists(Path.Combine(folder.FullName, "Assets", "GameAssets")))
                {
                    return folder.FullName;
                }
            }

            return null;
        }

        private static string SourceFolder([CallerFilePath] string sourceFile = "")
        {
            return Path.GetDirectoryName(sourceFile);
        }

        public void Tick(float deltaSeconds)
        {
            EngineLoop.Tick(deltaSeconds);
            LogCheckVersionBox();
            if (GameEntry.Procedure == null || GameEntry.Procedure.CurrentProcedure == null)
            {
                return;
            }

            string name = GameEntry.Procedure.CurrentProcedure.GetType().Name;
            if (name != CurrentProcedure)
            {
                CurrentProcedure = name;
                m_Procedures.Add(name);
                Console.WriteLine("Procedure: " + name);
                ProcedureSurviveBattleResult result = GameEntry.Procedure.CurrentProcedure as ProcedureSurviveBattleResult;
                if (result != null)
                {
                    Console.WriteLine("Survive battle result: " + result.BattleStepStatus);
                }
            }
        }

        /// <summary>
        /// The text of the check-version view's box (C# UI), once each time it is shown or changes while shown.
        /// </summary>
        private void LogCheckVersionBox()
        {
            GameObject box = GameObject.Find("CanvasCheckVersion/UICheckVersion/UIMessageBox");
            string text = box?.transform.Find("LabelContent")?.GetComponent<Text>()?.text;
            if (!string.IsNullOrEmpty(text) && text != m_CheckVersionBoxText)
            {
                Console.WriteLine("Check version box: " + text);
            }

            m_CheckVersionBoxText = text;
        }

        /// <summary>
        /// The tips form's and the message box form's text, in place of what their Lua scripts (not in the project)
        /// would show; the box's serial id is what EVENT_UI_COMMONBOX_CLOSE answers it with.
        /// </summary>
        private static void OnOpenUIFormSuccess(object sender, GameFramework.Event.GameEventArgs e)
        {
            UIForm uiForm = ((OpenUIFormSuccessEventArgs)e).UIForm;
            LuaForm form = uiForm.Logic as LuaForm;
            if (form != null && form.FormID == Constant.UIFormID.UITipsForm)
            {
                Console.WriteLine("Tip: " + form.FormUserData);
            }
            else if (form != null && form.FormID == Constant.UIFormID.UIMessageBoxForm)
            {
                object[] values = form.FormUserData as object[] ?? new[] { form.FormUserData };
                Console.WriteLine("Message box {0}: {1}", uiForm.SerialId, values.OfType<string>().FirstOrDefault());
            }
        }

        public bool FireLuaEvent(string line)
        {
            string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            FieldInfo field = words.Length == 0 || words.Length > 4 ? null : typeof(LuaEventID).GetField(words[0], BindingFlags.Public | BindingFlags.Static);
            if (field == null || field.FieldType != typeof(int) || GameEntry.Event == null)
            {
                return false;
            }

            // The Lua UI hands integers in Param1..3 and every value (the login's account and password
            // too) in Param.
            int[] numbers = new int[3];
            object[] values = new object[words.Length - 1];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = int.TryParse(words[i + 1], out numbers[i]) ? (object)numbers[i] : words[i + 1];
            }

            LuaCSharpEventArgs args = ReferencePool.Acquire<LuaCSharpEventArgs>().Fill((int)field.GetValue(null), "Console", numbers[0], numbers[1], numbers[2]);
            GameEntry.Event.Fire(this, args.Fill(args.EventId, "Console", values));
            return true;
        }

        public bool CallFromLua(string line)
        {
            string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            int dot = words.Length == 0 ? -1 : words[0].LastIndexOf('.');
            Type type = dot < 0 ? null : typeof(GameEntry).Assembly.GetType("Galvaro." + words[0].Substring(0, dot));
            Type singleton = type?.BaseType != null && type.BaseType.IsGenericType && type.BaseType.GetGenericTypeDefinition() == typeof(Singleton<>) ? type.BaseType : null;
            MethodInfo method = type?.GetMethods().FirstOrDefault(m => m.Name == words[0].Substring(dot + 1) && m.GetParameters().Length == words.Length - 1
                && (m.IsStatic || singleton != null));
            if (method == null)
            {
                return false;
            }

            object[] args = method.GetParameters().Select((p, i) => p.ParameterType.IsEnum ? Enum.Parse(p.ParameterType, words[i + 1])
                : Convert.ChangeType(words[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            object target = method.IsStatic ? null : singleton.GetProperty("Instance").GetValue(null);
            object result = method.Invoke(target, args);
            if (method.ReturnType != typeof(void))
            {
                Console.WriteLine("{0}: {1}", words[0], result);
            }

            return true;
        }

        public bool Click(string line)
        {
            string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length != 2 || words[0] != "click")
            {
                return false;
            }

            Button button = GameObject.Find(words[1])?.GetComponent<Button>();
            if (button == null)
            {
                Console.WriteLine("No active GameObject with a Button at " + words[1]);
            }
            else
            {
                button.onClick.Invoke();
            }

            return true;
        }

        public bool DoRecharge(string line)
        {
            string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length != 6 || words[0] != "DoRecharge" || GameEntry.Recharge == null)
            {
                return false;
            }

            GameEntry.Recharge.DoRecharge(new DoPaySingleItemInfo { PayChannelType = words[1], ProductType = words[2], ProductID = words[3], Price = words[4], ProductName = words[5] });
            return true;
        }
    }
}
