/*
 * Shows a floating gold or item number in battle. On show it fills a text mesh from the data,
 * places the entity at the start position and picks one of three motions by jump type: a jump, a
 * short float, or an icon path. The icon path first loads a sprite atlas asynchronously, then lays
 * out icon and text before floating. The jump, the float and the icon path once its atlas loads
 * all end in DoTweenCallback, which marks the drop arrived and hides the entity. The entity
 * registers with the battle's DropManager on show and unregisters on hide.
 */
using DG.Tweening;
using GameFramework.Resource;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.U2D;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class DropGoldNumLogic : DropItemLogicBase
    {
        /// <summary>
        /// Set from the show data. If userData is not a DropGoldNumData it stays null and OnShow
        /// stops before any motion starts.
        /// </summary>
        [SerializeField] public DropGoldNumData mDropNumData;
        public DropGoldNumData DropNumData
        {
            get { return mDropNumData; }
        }

        protected TextMesh mText;
        protected MeshRenderer mMeshRenderer;
        protected SpriteRenderer mSpriteRenderer;

        public GameEnumType.DROP_STATUS DropStatus { get; set; }

        /// <summary>
        /// Relative offsets for the blendable move-by tweens: 100 up, 100 down, and 180 up.
        /// </summary>
        private Vector3 vDoTweenParam1 = new Vector3( 0, 100, 0 );
        private Vector3 vDoTweenParam2 = new Vector3( 0 , -100 , 0 );
        private Vector3 vDoTweenParam3 = new Vector3( 0 , 180 , 0 );
        
        private LoadAssetCallbacks mLoadAtlasCallback;

        public DropGoldNumLogic()
        {
            // Built once and reused for every atlas load this instance starts.
            mLoadAtlasCallback = new LoadAssetCallbacks(LoadSuccessCallback, LoadFailureCallback);
        }

        protected override void OnShow(object userData)
        {
            base.OnShow(userData);

            mDropNumData = userData as DropGoldNumData;
            if (mDropNumData == null)
            {
                Log.Error("mDropNumData is invalid!");
                return;
            }

            // Looked up again on each show because the entity can be reused. Sorting order 103
            // draws the text above renderers with lower orders.
            mText = CachedTransform.GetComponentInChildren<TextMesh>();
            if (mText != null)
            {
                mMeshRenderer = mText.GetComponent<MeshRenderer>();
                mMeshRenderer.sortingOrder = 103;
                mText.transform.position = Vector3.zero;
                mText.text = mDropNumData.ShowText;
            }

            mSpriteRenderer = CachedTransform.GetComponentInChildren<SpriteRenderer>();
            if (mSpriteRenderer != null)
            {
                // Cleared so a sprite from an earlier show of this reused entity is not visible
                // before the icon atlas arrives.
                mSpriteRenderer.sprite = null;
                mSpriteRenderer.transform.position = Vector3.zero;
            }

            Transform transformParticle = CachedTransform.Find("UIDropItemPartical");
            if (transformParticle != null)
            {
                // The particle child is kept off for number drops; DropWithTargetLogic turns it
                // on.
                transformParticle.gameObject.SetActive(false);
            }

            CachedTransform.position = DropNumData.StartPos;
            CachedTransform.SetLocalScaleX(1);
            CachedTransform.SetLocalScaleY(1);

            // Ground jump and UI-tip float each get their own motion. Any other type takes the
            // icon path, passing null so the atlas is loaded first.
            DropStatus = GameEnumType.DROP_STATUS.DS_NONE;
            if (DropNumData.GoldNumJumpType == GameEnumType.GOLD_NUM_JUMP_TYPE.GNJT_JUMP_PLAYERGROUND)
            {
                ShowJumpAction();
            }
            else if (DropNumData.GoldNumJumpType == GameEnumType.GOLD_NUM_JUMP_TYPE.GNJT_JUMP_UITIPS)
            {
                ShowFloatAction();
            }
            else
            {
                ShowNumberWithIconAction(null);
            }

            // Registered right after the motion starts. The tween callbacks run later, so
            // registration is in place before the entity can hide itself.
            GameEntry.GameLogic.CurrentBattleLogic.DropManager.Register(this);
        }

        public void ShowJumpAction()
        {
            Transform transObj = CachedTransform;
            // Up 100 over 0.3s, back down 100 over 0.3s, then up 180 over 0.2s, before the
            // callback. That is 0.8s in all, ending 180 units above the start.
            Sequence seq = DOTween.Sequence();
            seq.Append(transObj.DOBlendableLocalMoveBy(vDoTweenParam1, 0.3f).SetEase(Ease.OutSine))
                .Append(transObj.DOBlendableLocalMoveBy(vDoTweenParam2, 0.3f).SetEase(Ease.InSine))
                .Append(transObj.DOBlendableLocalMoveBy(vDoTweenParam3, 0.2f).SetEase(Ease.OutSine))
                .AppendCallback(DoTweenCallback);
        }

        public void ShowFloatAction()
        {
            Transform transObj = CachedTransform;
            // A single 0.3s rise of 100 units, then the callback.
            transObj.DOBlendableLocalMoveBy(vDoTweenParam1, 0.3f).SetEase(Ease.OutSine).OnComplete(DoTweenCallback);
        }

        private void ShowNumberWithIconAction(SpriteAtlas atlas)
        {
            // The first call arrives with null and starts the load; LoadSuccessCallback calls back
            // in with the atlas. The motion therefore only starts once loading succeeds, and a
            // failed load leaves the entity shown with no motion.
            if (atlas == null)
            {
                LoadIconAtlas();
                return;
            }
            // 图标类型的
            if (mSpriteRenderer != null)
            {
                // The sprite name is built from the item type, e.g. type 5 gives common_prop_5.
                // The text moves right by half the icon width and the icon left by half the text
                // width. With a 40-wide icon and 60-wide text, the text sits at x 20 and the icon
                // at x -30.
                mSpriteRenderer.sprite = atlas.GetSprite(string.Format("common_prop_{0}", DropNumData.ItemType));
                float mSpriteRenderWidth = mSpriteRenderer.bounds.size.x; 
                float mMeshRenderWidth = mMeshRenderer.bounds.size.x;
                mText.transform.localPosition = new Vector3(mSpriteRenderWidth * 0.5f , 0 , 0);
                mSpriteRenderer.transform.localPosition = new Vector3(-mMeshRenderWidth * 0.5f , 0 , 0);
            }
            
            Transform transObj = transform;
            // Slower rise than the float path: 100 units over 1s.
            transObj.DOBlendableLocalMoveBy(vDoTweenParam1, 1f).SetEase(Ease.OutSine).OnComplete(DoTweenCallback);
        }

        private void LoadIconAtlas()
        {
            GameEntry.Resource.LoadAsset(Constant.AssetPath.CommonItemIconAtlasPath , mLoadAtlasCallback);
        }
        
        public void LoadSuccessCallback(string assetName, object asset, float duration, object userData)
        {
            Log.Debug("DropComNormal, Asset LoadSuccess! assetName:{0}", assetName);

            // Anything other than a SpriteAtlas is logged and dropped, leaving the icon path
            // without motion.
            var atlas = asset as SpriteAtlas;
            if (atlas == null)
            {
                Log.Error("DropComNormal, resource is not instanceof SpriteAtlas");
                return;
            }
            
            ShowNumberWithIconAction(atlas);
        }

        public void LoadFailureCallback(string assetName, LoadResourceStatus status, string errorMessage,
            object userData)
        {
            Log.Error("DropComNormal, Asset LoadFailure! assetName:{0}", assetName);
        }

        private void DoTweenCallback()
        {
            // Shared end of all three motions: status first, then the entity is hidden.
            DropStatus = GameEnumType.DROP_STATUS.DS_ARRIVED;
            OnRemove();
        }

        public override void OnRemove()
        {
            // Sprite cleared before hiding so the reused entity does not keep this icon.
            if (mSpriteRenderer != null)
            {
                mSpriteRenderer.sprite = null;
            }
            GameEntry.Entity.HideEntity(Entity);
        }

        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);

            // Guarded because the current battle logic may be null by the time the entity hides.
            if (GameEntry.GameLogic.CurrentBattleLogic != null)
            {
                GameEntry.GameLogic.CurrentBattleLogic.DropManager.Unregister(this);
            }
        }
    }
}
