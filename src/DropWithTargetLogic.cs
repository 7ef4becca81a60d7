/*
 * Drives a drop that pops out, waits, then flies to a target Transform. On show it registers with
 * its DropItemGroup, reads pickup range and speed from config, starts an async load of the icon
 * atlas and plays a DOTween sequence. The sequence's end switches the status to DG_MOVING.
 * OnUpdate then steps toward the target plus offset until within range, sets DS_ARRIVED and
 * reports to the group. On hide the sequence is killed, the group is unregistered and the data
 * goes back to the pool.
 */
using System;
using UnityEngine;
using UnityEngine.U2D;
using DG.Tweening;
using GameFramework;
using GameFramework.Resource;
using UnityGameFramework.Runtime;
using Object = System.Object;

namespace Galvaro
{
    public class DropWithTargetLogic : DropItemLogicBase
    {
        #region DropWithTargetLogic Var

        [SerializeField] public DropWithTargetData mDropTargetData;

        public DropWithTargetData DropTargetData
        {
            get { return mDropTargetData; }
        }

        public GameEnumType.DROP_STATUS DropStatus { get; set; }

        private LoadAssetCallbacks mLoadAtlasCallback;
        private SpriteRenderer mSpriteRender;
        private Sequence mSeq;

        /// <summary>
        /// -1 means not yet read. OnShow fills both from config on the first show, and the positive
        /// values persist across reuses of this instance.
        /// </summary>
        [SerializeField] private int mTargetCollisionRange = -1;
        [SerializeField] private int mMaxDistancePerFrame = -1;
        private Vector2 mLocalPos = Vector2.zero;
        private Vector2 mTargetPos = Vector2.zero;

        #endregion

        #region Public Method

        public DropWithTargetLogic()
        {
            mLoadAtlasCallback = new LoadAssetCallbacks(LoadSuccessCallback, LoadFailureCallback);
        }

        protected override void OnShow(object userData)
        {
            base.OnShow(userData);

            Transform transformParticle = CachedTransform.Find("UIDropItemPartical");
            if (transformParticle != null)
            {
                transformParticle.gameObject.SetActive(true);
            }

            mDropTargetData = userData as DropWithTargetData;
            if (mDropTargetData == null)
            {
                Log.Error("DropGoldData is invalid!");
                return;
            }

            DropTargetData.DropGroup.Register(this);

            if (null == mSpriteRender)
            {
                mSpriteRender = gameObject.GetComponentInChildren<SpriteRenderer>();
            }

            mSpriteRender.transform.position = Vector3.zero;
            if (mTargetCollisionRange <= 0)
            {
                // Stored squared (default 20 gives 400) because IsArriveTarget compares against
                // squared distance.
                mTargetCollisionRange = GameEntry.Config.GetInt("GameConfig.PlayerGetItemRange", 20);
                mTargetCollisionRange *= mTargetCollisionRange;
            }

            if (mMaxDistancePerFrame <= 0)
            {
                // Distance moved per update call, independent of elapseSeconds; default 10.
                mMaxDistancePerFrame = GameEntry.Config.GetInt("GameConfig.DorpItemWithTargetSpeed", 10);
            }

            DropStatus = GameEnumType.DROP_STATUS.DS_NONE;

            // The atlas load and the jump sequence run in parallel. The sprite stays hidden during
            // the start delay, and the icon appears whenever the load finishes.
            LoadFrameAtlas();
            DisplayDropItem(DropTargetData.StartPos, DropTargetData.Index);
        }

        private void LoadFrameAtlas()
        {
            GameEntry.Resource.LoadAsset(Constant.AssetPath.CommonItemIconAtlasPath, mLoadAtlasCallback);
        }

        public void LoadSuccessCallback(string assetName, object asset, float duration, object userData)
        {
            Log.Debug("DropWithTargetLogic, Asset LoadSuccess! assetName:{0}", assetName);

            var atlas = asset as SpriteAtlas;
            if (atlas == null)
            {
                Log.Error("DropComNormal, resource is not instanceof SpriteAtlas");
                return;
            }

            // Same name rule as the gold number icons: common_prop_ followed by the item type.
            mSpriteRender.sprite =
                atlas.GetSprite(string.Format("common_prop_{0}", DropTargetData.ItemType));
        }

        public void LoadFailureCallback(string assetName, LoadResourceStatus status, string errorMessage,
            object userData)
        {
            Log.Error("DropComNormal, Asset LoadFailure! assetName:{0}", assetName);
        }

        protected override void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
            var state = DropStatus;
            // Only DG_MOVING does work, so nothing moves during the jump sequence or after
            // arrival.
            if (state == GameEnumType.DROP_STATUS.DG_MOVING)
            {
                mLocalPos.x = CachedTransform.position.x;
                mLocalPos.y = CachedTransform.position.y;
                // The target is read every update, so the item follows a moving Transform plus the
                // fixed offset.
                mTargetPos.x = DropTargetData.OffsetPos.x + DropTargetData.Target.position.x;
                mTargetPos.y = DropTargetData.OffsetPos.y + DropTargetData.Target.position.y;

                if (!IsArriveTarget())
                {
                    // MoveTowards does not overshoot. With 10 per step and the target 25 away, the
                    // steps are 10, 10 and 5.
                    CachedTransform.position = Vector2.MoveTowards(CachedTransform.position, mTargetPos,
                        mMaxDistancePerFrame);
                    if (IsArriveTarget())
                    {
                        OnArriveTarget();
                    }
                }
                else
                {
                    OnArriveTarget();
                }
            }
        }

        public void DisplayDropItem(Vector3 posStart, Int32 nCurrentIndex)
        {
            Transform transObj = CachedTransform;
            transObj.position = posStart;
            mSpriteRender.enabled = false;
            mSeq = DOTween.Sequence();
            // The delay grows with index, so items in a group appear one after another. Index 3
            // waits 0.3s, jumps for 0.5s, pauses 0.5s and starts moving at 1.3s.
            mSeq.AppendInterval(0.1f * nCurrentIndex);
            mSeq.AppendCallback(() => { mSpriteRender.enabled = true; });
            // Jump height 70 with one bounce, landing on a random nearby point.
            mSeq.Append(transObj.DOLocalJump(GetRandomJumpPos(posStart), 70, 1, 0.5f));
            mSeq.AppendInterval(0.5f);
            mSeq.AppendCallback(DoTweenCallback);
        }

        private void DoTweenCallback()
        {
            DropStatus = GameEnumType.DROP_STATUS.DG_MOVING;
        }

        private void OnArriveTarget()
        {
            // Leaving DG_MOVING stops further movement, so the next update no longer enters the
            // moving branch.
            DropStatus = GameEnumType.DROP_STATUS.DS_ARRIVED;
            DropTargetData.DropGroup.DropItemFinished(this);
        }

        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);
            // Killed so the remaining callbacks cannot re-enable the sprite or set DG_MOVING on a
            // hidden, reusable entity.
            if (mSeq != null)
            {
                mSeq.Kill();
                mSeq = null;
            }

            // Must run before ReleaseEntityData, which clears the data that holds the group.
            DropTargetData.DropGroup.Unregister(this);
            transform.position = Vector3.zero;
            ReleaseEntityData();
        }

        private void ReleaseEntityData()
        {
            ReferencePool.Release(DropTargetData);
            mDropTargetData = null;
        }

        private Vector3 GetRandomJumpPos(Vector3 posStart)
        {
            // Integer Range excludes the max: the x offset is -100..99, the y offset 0..69, and z
            // is forced to 0.
            int nRandomX = UnityEngine.Random.Range(-100, 100);
            int nRandomY = UnityEngine.Random.Range(0, 70);
            return new Vector3(nRandomX + posStart.x, nRandomY + posStart.y, 0);
        }

        private bool IsArriveTarget()
        {
            // Squared distance against the squared range: a range of 20 means arrival when closer
            // than 20 units.
            if ((mLocalPos - mTargetPos).sqrMagnitude < mTargetCollisionRange)
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
