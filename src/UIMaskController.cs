/*
 * Keeps one shared mask form whose visibility follows a keyed request count: ShowMask adds a
 * request for a key, HideMask removes one, and the mask hides once the total reaches zero.
 * PreLoadMaskForm opens the form and waits for the open-success event carrying its serial id, then
 * caches the form, builds a paused reveal sequence, locks the instance and hides it if no request
 * is pending. Showing activates the form at once but raises its CanvasGroup alpha to 1 only after
 * 1.5 seconds; hiding pauses that sequence and resets alpha to 0.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityGameFramework.Runtime;
using GameEventArgs = GameFramework.Event.GameEventArgs;

namespace Galvaro
{
    public class UIMaskController:Singleton<UIMaskController>
    {
        /// <summary>
        /// Total of all outstanding requests across keys; AddMask and ReduceMask keep it equal to
        /// the sum of the dictionary values.
        /// </summary>
        public int nSwallowTouchAmount = 0;
        
        /// <summary>
        /// Serial id returned by OpenUIForm; null until a preload issues an open.
        /// </summary>
        private int? nSerializeID = null;
        private bool IsFormLocked = false;
        private LuaForm mMaskForm = null;
        private CanvasGroup mCanvasGroup = null;
        
        /// <summary>
        /// Request count per key; a key is removed once its count drops to zero.
        /// </summary>
        private Dictionary<string, int> dicIsSwallowTouch = new Dictionary<string, int>();

        private float mFShowDelayTime = 1.5f; //遮罩显示时间
        private Sequence mShowSequence = null;

        public bool IsLoaded { get; private set; }
        
        /// <summary>
        /// Kill(false) stops the sequence without completing it, so ShowAction does not run on
        /// disposal.
        /// </summary>
        public override void Dispose()
        {
            UnlockForm();
            if (mShowSequence != null)
            {
                mShowSequence.Kill(false);
            }
        }

        public void PreLoadMaskForm()
        {
            // IsFormLocked is set only after the form has loaded, so repeat calls are skipped
            // after success but not while loading.
            if (this.IsFormLocked)
            {
                return;
            }
            GameConfig.DTUIFormData? dtUIForm = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTUIFormDataTableReader>().GetInfo((uint)Constant.UIFormID.UICommonMaskForm);
            if (dtUIForm == null)
            {
                Log.Error("LuaForm Open Error! invalid UIDataTable!!! FormID : {0}", Constant.UIFormID.UICommonMaskForm);
                return;
            }
            // The handler is subscribed even when no new open is issued below, and stays
            // subscribed until a success event with the matching serial id arrives.
            GameEntry.Event.Subscribe(OpenUIFormSuccessEventArgs.EventId, OnPreOpenMaskSuccess);
            string assetPath = AssetUtility.GetUIFormAsset(dtUIForm.Value.AssetPath);
            if (!GameEntry.UI.IsLoadingUIForm(assetPath) && !GameEntry.UI.HasUIForm(assetPath))
            {
                UIFormOpenDataInfo openInfo = UIFormOpenDataInfo.Create(Constant.UIFormID.UICommonMaskForm, dtUIForm.Value.LuaFile, null);
                this.nSerializeID = GameEntry.UI.OpenUIForm(assetPath, dtUIForm.Value.UIGroupName,50,
                    dtUIForm.Value.PauseCoveredUIForm == 1, openInfo);
            }
        }
        
        public void OnPreOpenMaskSuccess(object sender, EventArgs e)
        {
            OpenUIFormSuccessEventArgs ne = e as OpenUIFormSuccessEventArgs;
            // Events for other forms are ignored; comparing with a null nSerializeID is always
            // false.
            if (ne.UIForm.SerialId == this.nSerializeID)
            {
                
                this.mMaskForm = ne.UIForm.GetComponent<LuaForm>();
                this.mCanvasGroup = this.mMaskForm.GetComponent<CanvasGroup>();
                this.mShowSequence = DOTween.Sequence();
                this.mShowSequence.AppendInterval(this.mFShowDelayTime);
                this.mShowSequence.AppendCallback(this.ShowAction);
                // Auto-kill is off and the sequence starts paused, so Show can restart it for each
                // reveal instead of rebuilding it.
                this.mShowSequence.SetAutoKill(false);
                this.mShowSequence.Pause();
                this.IsLoaded = true;
                this.LockForm();
                GameEntry.Event.Unsubscribe(OpenUIFormSuccessEventArgs.EventId, OnPreOpenMaskSuccess);
                // Hides the newly opened form unless ShowMask requests were counted while it
                // loaded.
                this.TryCloseMask();
            }
        }
        
        private void LockForm()
        {
            Log.Debug("Lock UICommonMaskForm");
            this.IsFormLocked = true;
            GameEntry.UI.SetUIFormInstanceLocked(GameEntry.UI.GetUIForm(this.nSerializeID.Value), true);
        }

        private void UnlockForm()
        {
            if (!this.IsFormLocked)
            {
                return;
            }
            this.IsFormLocked = false;
            GameEntry.UI.SetUIFormInstanceLocked(GameEntry.UI.GetUIForm(this.nSerializeID.Value), false);
        }

        private void AddMask(string key)
        {
            // On a miss TryGetValue leaves amount at 0, so a new key starts at 1; a second add for
            // it gives 2.
            if (this.dicIsSwallowTouch.TryGetValue(key, out var amount))
            {
                this.dicIsSwallowTouch[key]++;
            }
            else
            {
                this.dicIsSwallowTouch.Add(key, amount + 1);
            }

            this.nSwallowTouchAmount++;
        }

        private void ReduceMask(string key)
        {
            // Unknown keys change no count, so a stray HideMask cannot push the total below zero;
            // it only logs when the form is already inactive.
            if (this.dicIsSwallowTouch.TryGetValue(key, out var amount))
            {
                this.dicIsSwallowTouch[key]--;
                if (this.dicIsSwallowTouch[key] <= 0)
                {
                    this.dicIsSwallowTouch.Remove(key);
                }

                this.nSwallowTouchAmount--;
            }
            else
            {
                if (this.mMaskForm && !this.mMaskForm.gameObject.activeSelf)
                {
                    Log.Info("try to hide mask when MaskForm is not showing" + " key : " + key);
                }
            }
        }
        
        public void ShowMask(string strKey)
        {
            GameConfig.DTUIFormData? dtUIForm = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTUIFormDataTableReader>().GetInfo((uint)Constant.UIFormID.UICommonMaskForm);
            if (dtUIForm == null)
            {
                Log.Error("LuaForm Open Error! invalid UIDataTable!!! FormID : {0}", Constant.UIFormID.UICommonMaskForm);
                return;
            }
            this.AddMask(strKey);
            string assetPath = AssetUtility.GetUIFormAsset(dtUIForm.Value.AssetPath);
            // Show runs only for the request that takes the total from 0 to 1, and only while the
            // UI manager reports the mask asset as neither loading nor open.
            if (this.nSwallowTouchAmount == 1 && !GameEntry.UI.IsLoadingUIForm(assetPath) && !GameEntry.UI.HasUIForm(assetPath))
            {
                this.Show();
            }
        }

        public void HideMask(string strKey)
        {
            this.ReduceMask(strKey);
            this.TryCloseMask();
        }

        public void OnClickMask()
        {
            Log.Debug(string.Format("mask amount {0}", this.nSwallowTouchAmount));
            this.PrintAllKeys();
            // A click never clears requests; it logs the outstanding keys and hides only when none
            // remain.
            this.TryCloseMask();
        }

        private void TryCloseMask()
        {
            if (this.nSwallowTouchAmount>0)
            {
                return;
            }
            this.Hide();
        }

        public void ForceCloseMask()
        {
            if (this.nSwallowTouchAmount>0)
            {
                this.PrintAllKeys();
            }
            // Counts are reset only once the form has loaded; before that they are kept.
            if (this.mMaskForm != null)
            {
                this.Hide();
                this.nSwallowTouchAmount = 0;
                this.dicIsSwallowTouch.Clear();
            }
        }

        private void Show()
        {
            if (this.mMaskForm != null)
            {
                this.mMaskForm.gameObject.SetActive(true);
                // Restart replays the 1.5-second interval, so the form is active at once but stays
                // transparent until ShowAction sets alpha.
                this.mShowSequence.Restart(true);
            }
        }

        private void ShowAction()
        {
            this.mCanvasGroup.alpha = 1;
        }

        private void Hide()
        {
            if (this.mMaskForm == null)
            {
                return;
            }
            // Pausing first stops a pending reveal from raising alpha after the mask is hidden.
            this.mShowSequence.Pause();
            this.mCanvasGroup.alpha = 0;
            this.mMaskForm.gameObject.SetActive(false);
        }

        private void PrintAllKeys()
        {
            foreach (var value in this.dicIsSwallowTouch)
            {
                Log.Debug(string.Format("mask key : {0}, count : {1}",value.Key, value.Value));
            }
        }
    }
}
