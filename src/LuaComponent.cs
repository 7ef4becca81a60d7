using System.Collections.Generic;
using GameFramework;
using GameFramework.Event;
using GameFramework.Resource;
using LitJson;
using UnityEngine;
using UnityGameFramework.Runtime;
using XLua;
using XLua.CSObjectWrap;

namespace Galvaro
{
    /// <summary>
    /// The Lua side of the game. LoadLuaFilesConfig reads the list of Lua files
    /// (Constant.Lua.LuaScriptsListConfig, e.g. {"LuaFiles": ["Common.Main", "GameMain"]}) into
    /// LuaFileInfos for the preload; the preloaded scripts arrive as LoadLuaSuccessEventArgs. The
    /// Lua environment exposes the C# classes of the wraps in XLua/CSObjectWrap; it has no Lua VM,
    /// so the main scripts are looked up but not executed.
    /// </summary>
    [DisallowMultipleComponent]
    public class LuaComponent : GameFrameworkComponent
    {
        public List<LuaFileInfo> LuaFileInfos { get; private set; } = new List<LuaFileInfo>();

        /// <summary>
        /// Loaded script text by Lua name.
        /// </summary>
        private readonly Dictionary<string, string> mDicLuaScripts = new Dictionary<string, string>();
        private LuaEnv mLuaEnv = null;

        private EventComponent m_EventComponent = null;
        private ResourceComponent m_ResourceComponent = null;
        private LoadAssetCallbacks mLoadLuaFilesConfigCallbacks = null;

        private void Start()
        {
            m_EventComponent = UnityGameFramework.Runtime.GameEntry.GetComponent<EventComponent>();
            m_ResourceComponent = UnityGameFramework.Runtime.GameEntry.GetComponent<ResourceComponent>();
            mLoadLuaFilesConfigCallbacks = new LoadAssetCallbacks(OnLoadLuaFilesConfigSuccess, OnLoadLuaFilesConfigFailure);

            m_EventComponent.Subscribe(LoadLuaSuccessEventArgs.EventId, OnLoadLuaSuccess);
        }

        private void OnDestroy()
        {
            if (mLuaEnv != null)
            {
                mLuaEnv.Dispose();
                mLuaEnv = null;
            }
        }

        /// <summary>
        /// Answers with LoadLuaFilesConfigSuccessEventArgs once LuaFileInfos holds the listed files,
        /// or with LoadLuaFilesConfigFailureEventArgs.
        /// </summary>
        public void LoadLuaFilesConfig()
        {
            m_ResourceComponent.LoadAsset(Constant.Lua.LuaScriptsListConfig, mLoadLuaFilesConfigCallbacks);
        }

        /// <summary>
        /// Creates the Lua environment and registers the wrapped C# classes in it.
        /// </summary>
        public void InitLuaEnvExternalInterface()
        {
            if (mLuaEnv != null)
            {
                mLuaEnv.Dispose();
            }

            mLuaEnv = new LuaEnv();
            HrPlayerDataModelWrap.__Register(mLuaEnv.L);
            HrServerDataModelWrap.__Register(mLuaEnv.L);
            HrRealNameVerifyDataWrap.__Register(mLuaEnv.L);
            HrReconnectAndLoginEventArgsWrap.__Register(mLuaEnv.L);
        }

        public void InitLuaCommonScript()
        {
            RunLuaScript(Constant.Lua.LuaCommonMainScript);
        }

        public void StartRunLuaLogic()
        {
            RunLuaScript(Constant.Lua.LuaGameMainScript);
        }

        private void RunLuaScript(string strLuaName)
        {
            if (!mDicLuaScripts.ContainsKey(strLuaName))
            {
                Log.Warning("Lua script '{0}' is not loaded.", strLuaName);
                return;
            }

            Log.Info("Lua script '{0}' is ready; there is no Lua VM to run it.", strLuaName);
        }

        private void OnLoadLuaFilesConfigSuccess(string assetName, object asset, float duration, object userData)
        {
            string strContent = ((TextAsset)asset).text;
            m_ResourceComponent.UnloadAsset(asset);

            LuaFileInfos.Clear();
            try
            {
                JsonData luaFiles = JsonMapper.ToObject(strContent)["LuaFiles"];
                for (int i = 0; i < luaFiles.Count; i++)
                {
                    LuaFileInfos.Add(new LuaFileInfo(luaFiles[i].GetString()));
                }
            }
            catch (JsonException exception)
            {
                LuaFileInfos.Clear();
                OnLoadLuaFilesConfigFailure(assetName, LoadResourceStatus.AssetError, exception.Message, userData);
                return;
            }

            m_EventComponent.Fire(this, ReferencePool.Acquire<LoadLuaFilesConfigSuccessEventArgs>().Fill(assetName, strContent));
        }

        private void OnLoadLuaFilesConfigFailure(string assetName, LoadResourceStatus status, string errorMessage, object userData)
        {
            Log.Error("Load Lua files config '{0}' failed: {1} {2}", assetName, status, errorMessage);
            m_EventComponent.Fire(this, ReferencePool.Acquire<LoadLuaFilesConfigFailureEventArgs>().Fill(assetName, errorMessage));
        }

        private void OnLoadLuaSuccess(object sender, GameEventArgs e)
        {
            LoadLuaSuccessEventArgs ne = (LoadLuaSuccessEventArgs)e;
            mDicLuaScripts[ne.LuaName] = ne.LuaString;
        }
    }
}
