/*
 * Shows one falling coin entity. On show it takes a pooled DropGoldData, registers with that
 * data's DropGoldGroup, resets the shared drop prefab for coin use, starts a sprite frame
 * animation and plays a bounce-then-fly tween from StartPos to EndPos. When the tween ends it
 * marks itself arrived and reports to the group through DropGoldFinished. On hide it kills any
 * running tween, unregisters and returns the data to the ReferencePool. The frame atlas is
 * requested only on the first show of each logic instance; later shows replay the frames already
 * on the FrameAnimator.
 */
using UnityEngine;
using GameFramework;
using GameFramework.Resource;
using UnityGameFramework.Runtime;
using DG.Tweening;
using UnityEngine.U2D;
using System.Collections.Generic;

namespace Galvaro
{
    /// <summary>
    /// 金币子项
    /// </summary>
    [System.Serializable]
    public class DropGoldData : DropItemDataBase
    {
        /// <summary>
        /// 掉落金币子项归属的掉落金币组
        /// </summary>
        public DropGoldGroup DropGroup { get; set; }

        /// <summary>
        /// Resets StartPos after the base reset so a pooled instance carries no old start point;
        /// Create sets it again on each acquire.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            StartPos = Vector2.zero;
        }

        /// <summary>
        /// Acquires a pooled instance instead of allocating one; the entity receives it as
        /// userData, and DropGoldLogic.ReleaseEntityData returns it to the pool on hide, so it must
        /// not be used after that.
        /// </summary>
        public static DropGoldData Create(int nId, DropGoldGroup goldGroup, Vector2 startPos, Vector2 endPos)
        {
            DropGoldData reference = ReferencePool.Acquire<DropGoldData>();
            reference.Id = nId;
            reference.DropGroup = goldGroup;
            // Coins use the same DropProp asset as DropGoldNumData, which is why OnShow hides the
            // particle child and blanks the number text.
            reference.AssetPath = Constant.AssetPath.DropProp;
            reference.StartPos = startPos;
            reference.EndPos = endPos;
            return reference;
        }

        /// <summary>
        /// 金币起始位置
        /// </summary>
        public Vector2 StartPos { get; set; } = Vector2.zero;


        /// <summary>
        /// 金币结束位置
        /// </summary>
        public Vector2 EndPos { get; set; } = Vector2.zero;

    }


    public class DropGoldLogic : DropItemLogicBase
    {
        /// <summary>
        /// 挂载的掉落配置数据
        /// </summary>
        [SerializeField]
        public DropGoldData mDropGoldData = null;

        //加载图集的回调 
        private LoadAssetCallbacks mLoadAtlasCallback;
        //渲染组件
        private SpriteRenderer mSpriteRender = null;
        //帧动画
        private FrameAnimator mFrameAnimator;
        //初始化动画
        private bool mIsInitFrameAnimation = false;

        /// <summary>
        /// Frames per second given to the FrameAnimator when the atlas frames are assigned.
        /// </summary>
        private int mFrameAnimateRate = 30;

        /// <summary>
        /// The running drop tween, kept so OnHide can kill it; DoTweenCallback sets it to null once
        /// the tween completes.
        /// </summary>
        private Sequence mSeq;

        /// <summary>
        /// Relative bounce offsets: up 100 then down 100, then up 40 then down 40, so the net move
        /// is zero and the coin is back at its start before it flies to the end point.
        /// </summary>
        private Vector3 vDoTweenParam1 = new Vector3(0, 100, 0);
        private Vector3 vDoTweenParam2 = new Vector3(0, -100, 0);

        private Vector3 vDoTweenParam3 = new Vector3(0, 40, 0);
        private Vector3 vDoTweenParam4 = new Vector3(0, -40, 0);

        /// <summary>
        /// 挂载的掉落配置数据
        /// </summary>
        public DropGoldData DropGoldData => mDropGoldData;

        /// <summary>
        /// 记录子项的掉落状态
        /// </summary>
        public GameEnumType.DROP_STATUS DropStatus { get; set; }

        public DropGoldLogic() : base()
        {
            // Built once and reused for every atlas load this instance requests.
            mLoadAtlasCallback = new LoadAssetCallbacks(LoadSuccessCallback, LoadFailureCallback);
        }

        protected override void OnShow(object userData)
        {
            base.OnShow(userData);
            mDropGoldData = userData as DropGoldData;
            if (mDropGoldData == null)
            {
                Log.Error("DropGoldData is invalid!");
                return;
            }

            //金币掉通过带掉落金币组中
            mDropGoldData.DropGroup.Register(this);

            // The renderer is looked up on the first show only and cached for later reuses of this
            // pooled entity.
            if (mSpriteRender == null) mSpriteRender = this.gameObject.GetComponentInChildren<SpriteRenderer>();

            mSpriteRender.transform.position = Vector3.zero;

            // GetOrAddComponent keeps a single FrameAnimator on the renderer object across shows.
            mFrameAnimator = mSpriteRender.gameObject.GetOrAddComponent<FrameAnimator>();
            
            //隐藏不需要的组件
            var oUIDropItemPartical = CachedTransform.Find("UIDropItemPartical");
            // The prefab is shared with other drop items, so the particle child is hidden and the
            // number text blanked when they are present.
            if (oUIDropItemPartical != null)
                oUIDropItemPartical.gameObject.SetActive(false);

            var oNumber = CachedTransform.Find("Number");
            if (oNumber != null)
                oNumber.GetComponent<TextMesh>().text = "";

            // Reset on every show; DoTweenCallback sets DS_ARRIVED when the drop animation ends.
            DropStatus = GameEnumType.DROP_STATUS.DS_NONE;

            // The flag is set as soon as the load is requested, so only the first show loads the
            // atlas. LoadSuccessCallback assigns the frames, and later shows only restart
            // playback.
            if (!mIsInitFrameAnimation)
            {
                LoadFrameAtlas();
                mIsInitFrameAnimation = true;
            }
            else
            {
                ShowFrameAnimation();
            }

            // The Vector2 positions convert to Vector3 with z set to 0.
            DisplayDropItem(mDropGoldData.StartPos, mDropGoldData.EndPos);
        }

        private void LoadFrameAtlas()
        {
            GameEntry.Resource.LoadAsset(Constant.AssetPath.GoldRotateAtlasPath, mLoadAtlasCallback);
        }

        /// <summary>
        /// Called by the resource manager when the atlas load completes; an asset that is not a
        /// SpriteAtlas is logged and leaves the animator without frames.
        /// </summary>
        public void LoadSuccessCallback(string assetName, object asset, float duration, object userData)
        {
            Log.Debug("DropComNormal, Asset LoadSuccess! assetName:{0}", assetName);
            SpriteAtlas spriteAtlas = asset as SpriteAtlas;
            if (spriteAtlas == null)
            {
                Log.Error("DropComNormal, resource is not instanceof SpriteAtlas");
                return;
            }

            InitFrameAnimation(spriteAtlas);
            ShowFrameAnimation();
        }

        /// <summary>
        /// Only logs; the coin still tweens, just without frame animation.
        /// </summary>
        public void LoadFailureCallback(string assetName, LoadResourceStatus status, string errorMessage, object userData)
        {
            Log.Error("DropComNormal, Asset LoadFailure! assetName:{0}", assetName);
        }

        private void ShowFrameAnimation()
        {
            mFrameAnimator.Play();
        }

        /// <summary>
        /// 加载帧动画
        /// </summary>
        private void InitFrameAnimation(SpriteAtlas atlas)
        {
            // Collects frames by index 0, 1, 2 and so on until the atlas has no sprite for the
            // next formatted name, so the frame count is the length of that unbroken run.
            List<Sprite> lisAllUseSprites = new List<Sprite>();
            int nIndex = 0;
            while (true)
            {
                Sprite sprId = atlas.GetSprite(string.Format(Constant.AssetPath.GetFrameAnimationNameFormat(1), nIndex));
                if (sprId == null)
                {
                    break;
                }
                lisAllUseSprites.Add(sprId);
                nIndex++;
            }

            // Rotates the frame list to begin at a random frame so that coins start at different
            // frames. For 8 frames and a random 3, the order becomes 3,4,5,6,7,0,1,2.
            int random = Utility.Random.GetRandom(0, lisAllUseSprites.Count);
            List<Sprite> lisAllNewUseSprites = new List<Sprite>();
            for (int i = random; i < lisAllUseSprites.Count; i++)
            {
                lisAllNewUseSprites.Add(lisAllUseSprites[i]);
            }

            for (int i = 0; i < random; i++)
            {
                lisAllNewUseSprites.Add(lisAllUseSprites[i]);
            }

            mFrameAnimator.Frames = lisAllNewUseSprites.ToArray();
            mFrameAnimator.Framerate = mFrameAnimateRate;
        }

        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);
            // Kill(false) stops the sequence without completing it, so DoTweenCallback does not
            // fire for a hidden coin.
            if (mSeq != null)
            {
                mSeq.Kill(false);
                mSeq = null;
            }
            // This must run before ReleaseEntityData, which clears mDropGoldData and with it the
            // group reference.
            mDropGoldData.DropGroup.Unregister(this);
            // Puts the root back at the origin so the next show starts from a known position.
            transform.position = Vector3.zero;
            ReleaseEntityData();
        }

        /// <summary>
        /// 释放GameEntity需要自己管理的数据
        /// </summary>
        public void ReleaseEntityData()
        {
            // Nulling the field after release keeps this entity away from an instance the pool may
            // hand to someone else.
            ReferencePool.Release(mDropGoldData);
            mDropGoldData = null;
        }

        protected override void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
        }

        /// <summary>
        /// 播放掉落展示动画
        /// </summary>
        private void DisplayDropItem(Vector3 posStart, Vector3 posEnd)
        {
            Transform cacheTransForm = CachedTransform;
            // Moves to StartPos in x and y and keeps the current z.
            cacheTransForm.position = new Vector3(mDropGoldData.StartPos.x, mDropGoldData.StartPos.y, cacheTransForm.position.z);
            mSeq = DOTween.Sequence();
            // Timing: the bounce takes 0.5 + 0.5 + 0.3 + 0.3 s, the flight to posEnd takes 1 s,
            // then there is a 1 s pause, so DoTweenCallback runs about 3.6 s after the show.
            mSeq.Append(cacheTransForm.DOBlendableLocalMoveBy(vDoTweenParam1, 0.5f).SetEase(Ease.OutSine));
            mSeq.Append(cacheTransForm.DOBlendableLocalMoveBy(vDoTweenParam2, 0.5f).SetEase(Ease.InSine));
            mSeq.Append(cacheTransForm.DOBlendableLocalMoveBy(vDoTweenParam3, 0.3f).SetEase(Ease.OutSine));
            mSeq.Append(cacheTransForm.DOBlendableLocalMoveBy(vDoTweenParam4, 0.3f).SetEase(Ease.InSine));
            mSeq.Append(cacheTransForm.DOMove(posEnd, 1f));
            mSeq.AppendInterval(1);
            mSeq.AppendCallback(DoTweenCallback);
        }

        private void DoTweenCallback()
        {
            // Cleared first so that OnHide does not try to kill a finished sequence.
            mSeq = null;
            DropStatus = GameEnumType.DROP_STATUS.DS_ARRIVED;
            mDropGoldData.DropGroup.DropGoldFinished(this);
        }
    }
}
