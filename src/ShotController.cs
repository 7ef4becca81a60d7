/*
 * Forwards Unity's frame delta to its assigned shot on every frame update.
 */
using UnityEngine;

namespace Galvaro
{
    public class ShotController : MonoBehaviour
    {
        public BaseShot mShot;

        private void Start()
        {
        }

        private void Update()
        {
            mShot.MainLogicUpdate(Time.deltaTime);
        }
    }
}
