/*
 * Linear emitter that turns its firing angle toward a tagged target. It re-acquires the target
 * between bursts and, when aiming is on, re-aims on every update within a burst. It then reuses
 * LinearShot's burst timer and Shoot with the new mStartAngle.
 */
using UnityEngine;

namespace Galvaro
{
    // 锁定定向shot
    public class LinearLockOnShot : LinearShot
    {
        [Header("===== LinearLockOnShot Settings =====")]
        public string mTargetTagName = "Player";
        [SerializeField]
        [Tooltip("目标中是否选最近的一个")]
        private bool mNearestTarget;
        [SerializeField]
        [Tooltip("是否每颗子弹都瞄准目标")]
        private bool mAiming;

        private Transform mTargetTransform = null;

        protected override void Start()
        {
            base.Start();
        }

        public override void MainLogicUpdate(float fDeltaTime)
        {
            // Unlike LinearShot, nothing advances while AutoShooting is off, including a burst
            // already in progress.
            if (AutoShooting)
            {
                if (mShooting)
                {
                    if (mAiming)
                    {
                        AimTarget();
                    }
                }
                else
                {
                    // Between bursts the cached target is dropped, so AimTarget searches by tag
                    // again and can pick a new or nearer target.
                    FinishedShot();
                    AimTarget();
                }
                UpdateCheckShoot(fDeltaTime);
            }
        }

        void FinishedShot()
        {
            if(mTargetTransform)
            {
                mTargetTransform = null;
            }
        }

        private void AimTarget()
        {
            if (mTargetTransform == null)
            {
                mTargetTransform = GameUtils.GetTransformFromTagName(mTargetTagName, mNearestTarget, transform);
            }
            // When no target is found, mStartAngle keeps its previous value.
            if (mTargetTransform != null)
            {
                mStartAngle = GameUtils.GetAngleFromTwoPosition(transform, mTargetTransform);
            }
        }
    }
}
