/*
 * Tears down the current scene, loads the next one and then hands control to the procedure for
 * that scene. On enter it subscribes to the four scene-load events, stops all sounds, hides all
 * entities, unloads every loaded scene, resets the game speed and starts loading the scene whose
 * id is stored under "NextSceneId" in the FSM data. That key must be set before changing to this
 * state. Load events are filtered by user data, so only the load started here counts. The success
 * handler sets a flag that OnUpdate polls each frame before choosing the next procedure from the
 * scene type.
 */
using static Galvaro.GameEnumType;
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Procedure;
using UnityGameFramework.Runtime;
using EventArgs = GameFramework.Event.GameEventArgs;

namespace Galvaro
{
    public class ProcedureChangeScene : ProcedureBase
    {
        /// <summary>
        /// Set only by OnLoadSceneSuccess, and reset on every entry so a success from an earlier
        /// run cannot skip the wait.
        /// </summary>
        private bool m_IsChangeSceneComplete = false;
        /// <summary>
        /// Read from the FSM data in OnEnter and used by OnUpdate to pick the procedure that
        /// follows the load.
        /// </summary>
        private SCENE_TYPE mNextSceneType = SCENE_TYPE.ST_DEFAULT_SCENE;
        protected override void OnEnter(IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);
            m_IsChangeSceneComplete = false;

            // The handlers are registered before LoadScene is called at the end of OnEnter, so the
            // first progress and completion events are not missed.
            GameEntry.Event.Subscribe(LoadSceneSuccessEventArgs.EventId, OnLoadSceneSuccess);
            GameEntry.Event.Subscribe(LoadSceneFailureEventArgs.EventId, OnLoadSceneFailure);
            GameEntry.Event.Subscribe(LoadSceneUpdateEventArgs.EventId, OnLoadSceneUpdate);
            GameEntry.Event.Subscribe(LoadSceneDependencyAssetEventArgs.EventId, OnLoadSceneDependencyAsset);

            // 停止所有声音
            GameEntry.Sound.StopAllLoadingSounds();
            GameEntry.Sound.StopAllLoadedSounds();

            // 隐藏所有实体
            GameEntry.Entity.HideAllLoadingEntities();
            GameEntry.Entity.HideAllLoadedEntities();

            // 卸载所有场景
            string[] loadedSceneAssetNames = GameEntry.Scene.GetLoadedSceneAssetNames();
            // Every scene that is currently loaded is unloaded before the next one is requested,
            // so the old and new scenes do not remain loaded together.
            for (int i = 0; i < loadedSceneAssetNames.Length; i++)
            {
                GameEntry.Scene.UnloadScene(loadedSceneAssetNames[i]);
            }

            GameEntry.Base.ResetNormalGameSpeed();

            // 加载场景
            mNextSceneType = (SCENE_TYPE)procedureOwner.GetData<VarInt>("NextSceneId").Value;
            // Passing this procedure as user data lets each handler ignore loads that were started
            // by other code.
            GameEntry.Scene.LoadScene(AssetUtility.GetScenePath(mNextSceneType), 0, this);
        }

        /// <summary>
        /// The four handlers are removed here, matching the subscriptions made in OnEnter, so they
        /// stop firing once the procedure is left.
        /// </summary>
        protected override void OnLeave(IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            GameEntry.Event.Unsubscribe(LoadSceneSuccessEventArgs.EventId, OnLoadSceneSuccess);
            GameEntry.Event.Unsubscribe(LoadSceneFailureEventArgs.EventId, OnLoadSceneFailure);
            GameEntry.Event.Unsubscribe(LoadSceneUpdateEventArgs.EventId, OnLoadSceneUpdate);
            GameEntry.Event.Unsubscribe(LoadSceneDependencyAssetEventArgs.EventId, OnLoadSceneDependencyAsset);

            base.OnLeave(procedureOwner, isShutdown);
        }

        protected override void OnUpdate(IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);

            // After a failed load the flag stays false, so the procedure keeps waiting here and
            // does not switch state.
            if (!m_IsChangeSceneComplete)
            {
                return;
            }
            
            // Battle scenes go to their preload procedures first, while the login and lobby scenes
            // go straight to their own procedures.
            switch (mNextSceneType)
            {   
                case SCENE_TYPE.ST_LOGIN_SCENE:
                    ChangeState<ProcedureLogin>(procedureOwner);
                    break;
                case SCENE_TYPE.ST_LOBBY_MAIN:
                    ChangeState<ProcedureLobbyMain>(procedureOwner);
                    break;
                case SCENE_TYPE.ST_SURVIVEBATTLEFIELD_SCENE:
                    ChangeState<ProcedureSurviveBattlePreload>(procedureOwner);
                    break;
                case SCENE_TYPE.ST_MONEYBATTLEFIELD_SCENE:
                    ChangeState<ProcedureMoneyBattlePreload>(procedureOwner);
                    break;
                // An unmapped scene type only logs an error, and the state does not change, so the
                // log repeats on each later update.
                default:
                    Log.Error("PrecedureChangeScene ready change scene error! NextSceneType{0}", mNextSceneType);
                    break;
            }
        }

        private void OnLoadSceneSuccess(object sender, EventArgs e)
        {
            LoadSceneSuccessEventArgs ne = (LoadSceneSuccessEventArgs)e;
            // Loads whose user data is not this procedure are ignored, and the same check guards
            // each of the other three handlers.
            if (ne.UserData != this)
            {
                return;
            }

            Log.Info("Load scene '{0}' OK.", ne.SceneAssetName);
            m_IsChangeSceneComplete = true;
        }

        private void OnLoadSceneFailure(object sender, EventArgs e)
        {
            LoadSceneFailureEventArgs ne = (LoadSceneFailureEventArgs)e;
            if (ne.UserData != this)
            {
                return;
            }

            // A failure is only logged and m_IsChangeSceneComplete is not set.
            Log.Error("Load scene '{0}' failure, error message '{1}'.", ne.SceneAssetName, ne.ErrorMessage);
        }

        private void OnLoadSceneUpdate(object sender, EventArgs e)
        {
            LoadSceneUpdateEventArgs ne = (LoadSceneUpdateEventArgs)e;
            if (ne.UserData != this)
            {
                return;
            }

            // Progress is formatted with "P2", so 0.5 is shown as a percentage with two decimals.
            Log.Info("Load scene '{0}' update, progress '{1}'.", ne.SceneAssetName, ne.Progress.ToString("P2"));
        }

        private void OnLoadSceneDependencyAsset(object sender, EventArgs e)
        {
            LoadSceneDependencyAssetEventArgs ne = (LoadSceneDependencyAssetEventArgs)e;
            if (ne.UserData != this)
            {
                return;
            }

            // Logs each dependency asset together with its loaded/total count, for example "3/10".
            Log.Info("Load scene '{0}' dependency asset '{1}', count '{2}/{3}'.", ne.SceneAssetName, ne.DependencyAssetName, ne.LoadedCount.ToString(), ne.TotalCount.ToString());
        }
    }
}
