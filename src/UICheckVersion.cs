/*
 * Drives the version-check screen: a slider and label report loading or download progress, and a
 * child message box shows a tip with Yes and No buttons. Start must run before ShowMessageBox,
 * since it finds the box, hides it and wires both buttons. Each button runs the callback stored by
 * the last ShowMessageBox call, if one was given, and then hides the box.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Galvaro
{
    public class UICheckVersion : MonoBehaviour
    {
        [SerializeField]
        private Slider mSliLoading;

        [SerializeField]
        private Text mLoadTip;

        Transform mUIMessageBox;
        Text mLinkNetTips;
        Action mMessageBoxSure;
        Action mMessageBoxCancel;

        public void Start()
        {
            mUIMessageBox = this.transform.Find("UIMessageBox");
            mUIMessageBox.gameObject.SetActive(false);
            // The content label is found by path from this transform, while the buttons are found
            // under the message box itself.
            mLinkNetTips = this.transform.Find("UIMessageBox/LabelContent").GetComponent<Text>();
            Button confirm = mUIMessageBox.Find("BtnYes").GetComponent<Button>();
            Button cancel = mUIMessageBox.Find("BtnNo").GetComponent<Button>();
            confirm.onClick.AddListener(OnClickConfirm);
            cancel.onClick.AddListener(OnClickCancel);
        }

        public void ShowMessageBox(string strTips, Action sure = null, Action cancel = null)
        {
            mLinkNetTips.text = strTips;
            // Either action may be null, and the click handlers then only hide the box; stored
            // actions are not cleared after a click, so they stay until the next call replaces
            // them.
            mMessageBoxSure = sure;
            mMessageBoxCancel = cancel;
            mUIMessageBox.gameObject.SetActive(true);
        }

        public void UpdateLoadingInfo(int curValue, int totalValue, GameEnumType.LOAD_TIP_TYPE loadType)
        {
            // LTT_LOADFILE and any unlisted type show the same loading text; only the download
            // case formats sizes into its string.
            switch (loadType)
            {
                case GameEnumType.LOAD_TIP_TYPE.LTT_LOADFILE:
                    mLoadTip.text = GameEntry.Localization.GetString("Pre.LoadFile.Loading");
                    break;
                case GameEnumType.LOAD_TIP_TYPE.LTT_DOWNLOAD:
                    // Byte counts are shown in megabytes with one decimal, so 5242880 bytes
                    // becomes "5.0".
                    mLoadTip.text = string.Format(GameEntry.Localization.GetString("Pre.LoadFile.DownloadFile"), (curValue/1024f/1024f).ToString("0.0"), (totalValue/1024f/1024f).ToString("0.0"));
                    break;
                case GameEnumType.LOAD_TIP_TYPE.LTT_DOWNLOADFINISH:
                    mLoadTip.text = GameEntry.Localization.GetString("Pre.LoadFile.DownloadFinish");
                    break;
                default:
                    mLoadTip.text = GameEntry.Localization.GetString("Pre.LoadFile.Loading");
                    break;
            }
            // Progress is the plain ratio in float division, so 3 of 4 gives 0.75.
            mSliLoading.value = (float)curValue / totalValue;
        }

        private void OnClickConfirm()
        {
            if (mMessageBoxSure != null)
            {
                mMessageBoxSure();
            }
            mUIMessageBox.gameObject.SetActive(false);
        }

        private void OnClickCancel()
        {
            if (mMessageBoxCancel != null)
            {
                mMessageBoxCancel();
            }
            mUIMessageBox.gameObject.SetActive(false);
        }
    }
}
