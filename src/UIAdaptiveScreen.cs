/*
 * Moves the UI clear of a screen notch on Android. On the first Update it asks the platform
 * manager for the notch height. If that height is positive, it either shifts the UI camera's
 * viewport or moves an edge of the Normal and Fixed UI group rects, depending on adaptiveMethod.
 * After that it reapplies the offset whenever Screen.orientation changes. On other platforms, or
 * when there is no notch, nothing changes.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Galvaro.SDK;
using UnityGameFramework.Runtime;
namespace Galvaro
{
    public class UIAdaptiveScreen : MonoBehaviour
    {
        [SerializeField]
        private EAdaptiveMethod adaptiveMethod = EAdaptiveMethod.UIGroup;
        private bool hasNotchInScreen = false;
        /// <summary>
        /// Notch height from the platform manager on Android. The 80 default is never applied,
        /// because hasNotchInScreen stays false on other platforms.
        /// </summary>
        private float mOffsetY = 80f;
        private bool isInit = false;
        //屏幕方向
        private ScreenOrientation screenOrientationKind = ScreenOrientation.Portrait;
        //UI形变差
        private float mOffsetRate = 0f;
        private Camera mUiCamera;
        private RectTransform mNormalRectTrans;
        private RectTransform mFixedRectTrans;

        private void ScreenAdaptationInit()
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                mOffsetY = PlatformManager.Instance.GetNotchInScreen();
                hasNotchInScreen = mOffsetY > 0;
            }
            if (!hasNotchInScreen)
            {
                return;
            }
            screenOrientationKind = Screen.orientation;
            if (adaptiveMethod == EAdaptiveMethod.UGUICamera)
            {
                // Converts the height to a viewport fraction: a height of 114 gives 0.05.
                mOffsetRate = mOffsetY / 2280f;

                mUiCamera = GetComponentInChildren<Camera>();
            }
            else
            {
                // The group rects are looked up only when the Normal group exists. Otherwise they
                // stay null and InitView returns without changing anything.
                if (GameEntry.UI.HasUIGroup("Normal"))
                {
                    mNormalRectTrans = transform.Find("UI Form Instances/UI Group - Normal").GetComponent<RectTransform>();
                    mFixedRectTrans = transform.Find("UI Form Instances/UI Group - Fixed").GetComponent<RectTransform>();
                }
            }
            InitView();
        }
        //-----------------------------------------------------------------------------------
        private void InitView()
        {
            if (adaptiveMethod == EAdaptiveMethod.UGUICamera)
            {
                if (mUiCamera == null)
                {
                    return;
                }
                // Portrait moves the viewport down by the fraction, and upside-down portrait moves
                // it up. Landscape orientations match neither branch, so the last applied rect
                // stays.
                if (screenOrientationKind == ScreenOrientation.Portrait)
                {
                    mUiCamera.rect = new Rect(0, -mOffsetRate, 1, 1);
                }
                else if (screenOrientationKind == ScreenOrientation.PortraitUpsideDown)
                {
                    mUiCamera.rect = new Rect(0, mOffsetRate, 1, 1);
                }
            }
            else
            {
                if (mNormalRectTrans == null || mFixedRectTrans == null)
                {
                    return;
                }
                if (screenOrientationKind == ScreenOrientation.Portrait)
                {
                    // Places the top edge of each group mOffsetY units below its anchor.
                    mNormalRectTrans.offsetMax = new Vector2(mNormalRectTrans.offsetMax.x, -mOffsetY);
                    mFixedRectTrans.offsetMax = new Vector2(mFixedRectTrans.offsetMax.x, -mOffsetY);
                }
                else if (screenOrientationKind == ScreenOrientation.PortraitUpsideDown)
                {
                    mNormalRectTrans.offsetMin = new Vector2(mNormalRectTrans.offsetMin.x, -mOffsetY);
                    mFixedRectTrans.offsetMin = new Vector2(mFixedRectTrans.offsetMin.x, -mOffsetY);
                }
            }
        }
        //----------------------------------------------------------------------------------------------
        private void Update()
        {
            if (!isInit)
            {
                // The flag is set before setup runs, so setup happens only once even when it
                // returns early.
                isInit = true;
                ScreenAdaptationInit();
            }
            if (hasNotchInScreen && screenOrientationKind != Screen.orientation)
            {
                screenOrientationKind = Screen.orientation;
                InitView();
            }
        }
        //----------------------------------------------------------------------------------------
    }
}
