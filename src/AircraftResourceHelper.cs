/*
 * Releases resources by kind: asset bundles are unloaded, GameObject and MonoBehaviour instances
 * are left untouched, other Unity objects go through Resources.UnloadAsset, and anything else only
 * logs a warning.
 */
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class AircraftResourceHelper : DefaultResourceHelper
    {

        public override void Release(object objectToRelease)
        {
            AssetBundle assetBundle = objectToRelease as AssetBundle;
            if (assetBundle != null)
            {
                // Passing true also unloads every object already loaded from the bundle.
                assetBundle.Unload(true);
                return;
            }
            Object obj = objectToRelease as Object;

            if (obj == null)
            {
                Log.Warning("Asset is invalid. type:{0}", objectToRelease.GetType().Name);
                return;
            }
            if (obj is GameObject || obj is MonoBehaviour)
            {
                return;
            }
            Resources.UnloadAsset(obj);
        }


  
    }

}
