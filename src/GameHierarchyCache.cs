/*
 * A singleton that finds the scene's main and UI cameras by hierarchy path in Init and exposes
 * them through read-only properties.
 */
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class GameHierarchyCache : MonoSingleton<GameHierarchyCache>
    {
        /// <summary>
        /// Serialized so they appear in the inspector, but Init overwrites both with the cameras it
        /// finds.
        /// </summary>
        [SerializeField] private Camera mMainCamera;
        [SerializeField] private Camera mUICamera;

        public Camera MainCamera
        {
            get { return mMainCamera; }
        }

        public Camera UICamera
        {
            get { return mUICamera; }
        }

        protected override void Init()
        {
            mMainCamera = GameObject.Find("Camera").GetComponent<Camera>();
            if (mMainCamera == null)
            {
                Debug.LogError("GameHierachyCache can't find the MainCamera!");
            }

            // A slash-separated path makes GameObject.Find walk down from the named root object
            // instead of matching the first object with that name.
            mUICamera = GameObject.Find("GameApp/GameFramework/UI/UICamera").GetComponent<Camera>();
            if (mUICamera == null)
            {
                Debug.LogError("GameHierachyCache can't find the UICamera!");
            }
        }

    }
}
