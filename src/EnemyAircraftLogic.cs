/*
 * Base behavior for enemy aircraft entities. On show it takes the setup data, then moves the
 * aircraft along its track through an AircraftCom, runs its shot pattern and reacts to player
 * bullets. The owner calls MainLogicUpdate each logic tick; nothing happens while Pause is set.
 * The AircraftCom status answers the collision, death and removal queries. Awake must find the
 * child shot, shot pattern, sprite and HP bar before OnShow and BeAttacked use them. OnRemove
 * hides the entity, and OnHide then stops shooting and ends the track.
 */
using UnityEngine;
using UnityGameFramework.Runtime;
using DG.Tweening;

namespace Galvaro
{
    public abstract class EnemyAircraftLogic : ShootableLogic
    {
        [SerializeField]
        private EnemyAircraftData mAircraftData = null;

        /// <summary>
        /// Created once per component and reused across shows; OnStart and OnEnd reset it each
        /// time.
        /// </summary>
        protected AircraftCom mAircraftCom = new AircraftCom();

        [SerializeField]
        protected BaseShot mShot = null;
        protected ShotPatternManager mShotPattern = null;
        private SpriteRenderer mPlaneSpriteRend = null;
        private Tweener mBeAttackedTweener;
        /// <summary>
        /// 血条进度框
        /// </summary>
        protected GameObject mHPBarItem = null;
        /// <summary>
        /// 血条节点
        /// </summary>
        protected GameObject mHPBarObject = null;
        /// <summary>
        /// 被击中的坐标位置
        /// </summary>
        protected Vector3 mBeHitPosition;

        public EnemyAircraftData AircraftData => mAircraftData;
        public bool Pause { get; set; }

        private void Awake()
        {
            // Takes the first BaseShot found under this object; the shot pattern receives all of
            // them on show.
            mShot = GetComponentInChildren<BaseShot>();
            if (mShot == null)
            {
                Log.Error("EnemyAircraftLogic Awake Error! shot is invalid!");
            }
            mShotPattern = GetComponent<ShotPatternManager>();
            if (mShotPattern == null)
            {
                Log.Error("EnemyAircraftLogic Awake Error! ShotPatternManager is invalid!");
            }
            // Looks up fixed child names, so the prefab needs children named "aircraft", "HPBar"
            // and "HPBar/FullSlider".
            mPlaneSpriteRend = transform.Find("aircraft").GetComponent<SpriteRenderer>();
            if (mPlaneSpriteRend == null)
            {
                Log.Error("EnemyAircraftLogic Awake Error! mPlaneSpriteRend is invalid!");
            }
            mHPBarObject = transform.Find("HPBar").gameObject;
            if (mHPBarObject == null)
            {
                Log.Error("EnemyAircraftLogic Awake Error! mHPBarObject is invalid!");
            }
            mHPBarItem = transform.Find("HPBar/FullSlider").gameObject;
            if (mHPBarItem == null)
            {
                Log.Error("EnemyAircraftLogic Awake Error! mHPBarItem is invalid!");
            }
        }

        protected override void OnShow(object userData)
        {
            base.OnShow(userData);
            mAircraftData = userData as EnemyAircraftData;
            if (mAircraftData == null)
            {
                Log.Error("Aircraft data is invalid!");
                return;
            }
            // Every show starts unpaused.
            Pause = false;
            mShotPattern.ShotInitialize(GetComponentsInChildren<BaseShot>());
            // Must run before the first MainLogicUpdate, because UpdateFrame uses the track
            // created here.
            mAircraftCom.OnStart(gameObject, mAircraftData.TrackID, mAircraftData.Offset);
            // Keeps x and y but forces z to 750, the depth used in flight.
            CachedTransform.position = new Vector3(transform.position.x, transform.position.y, 750f);
            CachedTransform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 180f));
        }

        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);
            // Shooting stops before the data and track state are dropped.
            mShotPattern.StopShooting();
            mAircraftData = null;
            mAircraftCom.OnEnd();
        }

        public virtual void MainLogicUpdate(float fDelta)
        {
            if (Pause)
            {
                return;
            }
            // Called even for a dead aircraft; AircraftCom skips the work once the aircraft is
            // dead or its life has ended.
            mAircraftCom.UpdateFrame();
            if (mShotPattern != null)
            {
                mShotPattern.MainLogicUpdate(fDelta);
            }
        }

        public void OnRemove()
        {
            GameEntry.Entity.HideEntity(Entity);
        }

        public virtual bool IsCanCollideByPlayerBullet()
        {
            return mAircraftCom.IsCanCollide();
        }

        public virtual bool IsCanCollidePlayerAircraft()
        {
            return mAircraftCom.IsCanCollide();
        }

        public virtual bool IsDead()
        {
            return mAircraftCom.IsDead();
        }

        public virtual bool IsLifeEnded()
        {
            return mAircraftCom.IsLifeEnded();
        }

        public virtual bool IsCanRemove()
        {
            return mAircraftCom.IsCanRemove();
        }

        protected virtual void OnTriggerEnter2D(Collider2D other)
        {
            if (Constant.UnityLayer.IsPlayerBulletLayer(other.gameObject.layer))
            {
                PlayerBulletLogic playerBullet = other.gameObject.GetComponent<PlayerBulletLogic>();
                if (playerBullet != null && IsCanCollideByPlayerBullet())
                {
                    Vector3 bulletPos = playerBullet.transform.position;
                    // Example: an aircraft at y 800 hit by a bullet at (120, 760) shows its hit
                    // effect at (120, 780, 0).
                    mBeHitPosition = new Vector3(bulletPos.x, (CachedTransform.position.y + bulletPos.y) / 2f, 0f);
                    CollisionUtil.PerformPlayerBulletCollideEnemyAircraft(playerBullet, this);
                }
            }
        }

        public virtual void OnExplosed()
        {
            // A second death request is logged and ignored, so the status stays as it was.
            if (IsDead() || IsLifeEnded())
            {
                Log.Error("OnExplosed the aircraft is dead!");
                return;
            }
            mAircraftCom.AircraftStatus = GameEnumType.AIRCRAFT_STATUS.AS_STATUS_DEAD;
        }

        public virtual void BeAttacked(int nDamage)
        {
            // A new flash starts only when no earlier flash is still active, so rapid hits do not
            // stack tweens. The hit effect below still spawns on every hit.
            if (mBeAttackedTweener == null || !mBeAttackedTweener.IsActive())
            {
                // Tints the sprite light red over 0.1 seconds and back again through a two-loop
                // yoyo. SetUpdate(true) makes the tween ignore Unity's time scale.
                mBeAttackedTweener = mPlaneSpriteRend.DOColor(new Color(1f, 0.4f, 0.4f, 1f), 0.1f).SetLoops(2, LoopType.Yoyo).SetUpdate(true);
            }
            // The damage value is not read here. Every call shows a hit effect at the position
            // stored by the last trigger.
            CommonEntityData data = CommonEntityData.Create(EntityExtension.GenerateSerialId(GameEntry.Entity), 0.5f, mBeHitPosition, Quaternion.Euler(new Vector3(0f, 0f, 0f)), Constant.AssetPath.EnemyAircraftBeHitted);
            GameEntry.Entity.ShowEnemyBeHitted(data);
        }
    }
}
