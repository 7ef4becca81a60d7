/*
 * Waits for the asset preloader to report completion, then switches to
 * ProcedureSurviveBattleTollgate. The completion event only sets mLoadComplete; the transition is
 * made in OnUpdate, and the subscription made in OnEnter is removed in OnLeave.
 */
using GameFramework;
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Procedure;
using UnityGameFramework.Runtime;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Galvaro {
    public class ProcedureLobbyPreload : ProcedureBase {

        private bool mLoadComplete = false;
        protected override void OnEnter(IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);
            // Reset on each entry so a completion from an earlier visit does not carry over.
            mLoadComplete = false;
            GameEntry.Event.Subscribe(PreloadProgressCompleteEventArgs.EventId, OnAssetListLoadComplete);
        }

        protected override void OnLeave(IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {
            base.OnLeave(procedureOwner, isShutdown);
            GameEntry.Event.Unsubscribe(PreloadProgressCompleteEventArgs.EventId, OnAssetListLoadComplete);
        }

        protected override void OnUpdate(IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);

            if(mLoadComplete)
            {
                ChangeState<ProcedureSurviveBattleTollgate>(procedureOwner);
            }
            // Asks Unity to unload the version-check scene asynchronously; this runs whether or
            // not loading has finished.
            SceneManager.UnloadSceneAsync(Constant.AssetPath.CheckVersionScene);
        }

        private void OnAssetListLoadComplete(object sender, GameEventArgs e)
        {
            Log.Info("ProcedureLobbyPreload load assets finish");
            mLoadComplete = true;
        }
    }
}
