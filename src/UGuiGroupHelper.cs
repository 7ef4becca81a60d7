/*
 * Gives a UI group its own Canvas and GraphicRaycaster, sorts the group's canvas by a stored
 * depth, and stretches the group's RectTransform to fill its parent.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class UGuiGroupHelper : UIGroupHelperBase
    {
        public const int DepthFactor = 3000;

        private int m_Depth = 0;
        private Canvas m_CachedCanvas = null;
 

        public override void SetDepth(int depth)
        {
            m_Depth = depth;
            m_CachedCanvas.overrideSorting = true;
            // Each depth step spans 3000 sorting orders, so depth 0 gives sortingOrder 0 and depth
            // 2 gives 6000.
            m_CachedCanvas.sortingOrder = DepthFactor * depth;
        }

        private void Awake()
        {
            m_CachedCanvas = gameObject.GetOrAddComponent<Canvas>();
            gameObject.GetOrAddComponent<GraphicRaycaster>();
        }

        private void Start()
        {
            m_CachedCanvas.overrideSorting = true;
            // Reapplies the stored depth, then zero anchors-to-full offsets make the rect cover
            // its parent.
            m_CachedCanvas.sortingOrder = DepthFactor * m_Depth;
            RectTransform selfRect = GetComponent<RectTransform>();
            selfRect.anchorMin = Vector2.zero;
            selfRect.anchorMax = Vector2.one;
            selfRect.anchoredPosition3D = Vector3.zero;
            selfRect.sizeDelta = Vector2.zero;
        }

      
    }
}
