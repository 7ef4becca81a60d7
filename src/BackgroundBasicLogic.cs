/*
 * Background entity logic base holding a serialized data reference, which ScrollBackgroundLogic
 * hides with its own typed field.
 */
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class BackgroundBasicLogic : GameEntityLogic
    {
        [SerializeField]
        private BackgroundBasicData mBackgroundData = null;
        
        public BackgroundBasicData BackgroundDataInfo { get => mBackgroundData; set => mBackgroundData = value; }

    }
}
