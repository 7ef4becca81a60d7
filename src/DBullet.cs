/*
 * Moves a bullet along its own up axis at a speed that changes by an acceleration and can be
 * clamped. ShotBullet starts one flight and sets the start pose. Unity's Update then moves the
 * bullet each frame until the object is disabled. Disabling clears the flag, so the same bullet
 * can be shot again.
 */
using UnityEngine;

namespace Galvaro
{
    public class DBullet : MonoBehaviour
    {
        private bool mShooting = false;
        private float mSpeed = 0f;
        private float mAccelerationSpeed = 0f;
        private bool mUseMaxSpeed = false;
        private float mMaxSpeed = 0f;
        private bool mUseMinSpeed = false;
        private float mMinSpeed = 0f;

        private void Update()
        {
            UpdateMove();
        }

        public void ShotBullet(float nSpeed, float nAccelerationSpeed, bool nUseMaxSpeed, float nMaxSpeed, bool nUseMinSpeed, float nMinSpeed, Vector3 pos, Quaternion rotate)
        {
            // A second call during a flight is ignored, so the speed and pose from the first call
            // stay.
            if (mShooting)
            {
                return;
            }
            mShooting = true;
            mSpeed = nSpeed;
            mAccelerationSpeed = nAccelerationSpeed;
            mUseMaxSpeed = nUseMaxSpeed;
            mMaxSpeed = nMaxSpeed;
            mUseMinSpeed = nUseMinSpeed;
            mMinSpeed = nMinSpeed;
            transform.SetPositionAndRotation(pos, rotate);
        }

        private void UpdateMove()
        {
            if (!mShooting)
            {
                return;
            }
            mSpeed += mAccelerationSpeed * Time.deltaTime;
            if (mUseMaxSpeed && mSpeed > mMaxSpeed)
            {
                mSpeed = mMaxSpeed;
            }
            // The minimum is applied after the maximum, so if both are used and the minimum is
            // larger, the minimum wins.
            if (mUseMinSpeed && mSpeed < mMinSpeed)
            {
                mSpeed = mMinSpeed;
            }
            // Speed is scaled by 100. A speed of 5 at a delta of 0.02 seconds moves the bullet 10
            // units in one frame.
            transform.position += transform.up * mSpeed * Time.deltaTime * 100f;
        }

        private void OnDisable()
        {
            mShooting = false;
        }
    }
}
