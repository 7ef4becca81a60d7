/*
 * Player aircraft behaviour. It handles touch-drag movement clamped to the camera frame, a
 * reference-counted auto-shoot switch and an idle kick-out timer. Damage handling runs through
 * living, invincible and dead states. OnShow reads the pooled player data, computes the screen
 * bounds, resets status and shooting, and subscribes to input events; OnHide stops the kick-out
 * timer and unsubscribes. MainLogicUpdate advances the shot and counts down invincibility,
 * restoring the living state when it ends. Collision checks allow hits only while living, and
 * BeHitByEnemy moves the aircraft to invincible or dead.
 */
using DG.Tweening;
using GameConfig;
using GameFramework;
using GameFramework.Event;
using UnityEngine;
using UnityGameFramework.Runtime;
using static Galvaro.GameDataType;
using static Galvaro.GameEnumType;

namespace Galvaro
{

    public class PlayerAircraftLogic : ShootableLogic
    {

        [SerializeField]
        private PlayerAircraftData mAircraftDataInfo = null;
        public PlayerAircraftData AircraftDataInfo
        {
            get
            {
                return mAircraftDataInfo;
            }
            set
            {
                mAircraftDataInfo = value;
            }
        }

        /// <summary>
        /// Taken from GameData in OnShow; touch movement reads its MoveSpeed.
        /// </summary>
        protected PlayerDataModel mPlayerData = null;

        [SerializeField]
        int mHP = 0;
        public int HP
        {
            get
            {
                return mHP;
            }
            set
            {
                mHP = value;
                // Every write through HP reports the new value as a data change event. OnShow
                // writes mHP directly, so the initial fill is not reported.
                GameEntry.GameData.AddDataChangeEvent(DATA_TYPE.DT_HP, VALUE_TYPE.VT_INT, 0, mHP);
            }
        }

        [SerializeField]
        MYAIRCRAFT_STATUS mAircraftStatus = MYAIRCRAFT_STATUS.MAS_LIVING;
        public MYAIRCRAFT_STATUS AircraftStatus
        {
            get
            {
                return mAircraftStatus;
            }
            set
            {
                mAircraftStatus = value;
            }
        }

        /// <summary>
        /// The 300 default is replaced in OnShow by a value from the game config table.
        /// </summary>
        public float nKickOutTime { get; set; } = 300f;
        [SerializeField]
        protected BaseShot mShot = null;

        private CircleCollider2D mCollider = null;
        private SpriteRenderer mPlaneSpriteRend = null;
        private GameObject goFire1 = null;
        private GameObject goFire2 = null;

        /// <summary>
        /// Auto-shoot counter: a value below 0 means stopped. SetShotAutoShoot moves it by one or
        /// forces it, and pins it back to 0 whenever shooting starts.
        /// </summary>
        [SerializeField]
        protected int mAutoShootRef = -1;
        [SerializeField]
        protected float mInvincibleTime = 0;

        /// <summary>
        /// Bottom-left and top-right world corners of the main camera view, computed in OnShow and
        /// used to clamp movement.
        /// </summary>
        private Vector2 mFrameMin = Vector2.zero;
        private Vector2 mFrameMax = Vector2.zero;

        protected GameTimer kickOutTimer = null;
        /// <summary>
        /// True while a touch held in the money battle is what turned shooting on; it also
        /// suppresses the auto-shot UI events.
        /// </summary>
        public bool mIsManualShoot = false;
        private TOUCH_TYPE mCurTouchType = TOUCH_TYPE.TT_TOUCHNOTHING;

        public bool Pause { get; set; }
        private void Awake()
        {
            mShot = GetComponentInChildren<BaseShot>();
            if (mShot == null)
            {
                Log.Error("PlayerAircraftLogic Awake Error! shot is invalid!");
            }

            mCollider = GetComponent<CircleCollider2D>();
            if (mCollider == null)
            {
                Log.Error("PlayerAircraftLogic Awake Error! mCollider is invalid!");
            }

            mPlaneSpriteRend = transform.Find("plane").GetComponent<SpriteRenderer>();
            if (mPlaneSpriteRend == null)
            {
                Log.Error("PlayerAircraftLogic Awake Error! mPlaneSpriteRend is invalid!");
            }

            goFire1 = transform.Find("plane/fire").gameObject;
            if (goFire1 == null)
            {
                Log.Error("PlayerAircraftLogic Awake Error! goFire1 is invalid!");
            }

            goFire2 = transform.Find("plane/fire1").gameObject;
            if (goFire2 == null)
            {
                Log.Error("PlayerAircraftLogic Awake Error! goFire2 is invalid!");
            }
        }

        protected override void OnShow(object userData)
        {
            base.OnShow(userData);
            mAircraftDataInfo = userData as PlayerAircraftData;
            if (mAircraftDataInfo == null)
            {
                Log.Error("MyAircraft data is invalid!");
                return;
            }

            mPlayerData = GameEntry.GameData.PlayerData;

            Pause = false;

            mFrameMin = Camera.main.ViewportToWorldPoint(GameUtils.VECTOR2_ZERO);
            mFrameMax = Camera.main.ViewportToWorldPoint(GameUtils.VECTOR2_ONE);

            AircraftStatus = MYAIRCRAFT_STATUS.MAS_LIVING;
            mAutoShootRef = -1;
            mIsManualShoot = false;
            mCurTouchType = TOUCH_TYPE.TT_TOUCHNOTHING;

            CachedTransform.position = new Vector3(360, 360, 800);  // initial position
            mHP = mAircraftDataInfo.MaxHP;
            if (mShot != null)
            {
                mShot.AutoShooting = false;
                mShot.mDelayTimer = 1 / mAircraftDataInfo.FireSpeed;
                mShot.mPerBetweenDelay = 1 / mAircraftDataInfo.FireSpeed;
            }
            nKickOutTime = (float)GameEntry.GameData.DataTableInfo.GetDataTableReader<DTGameConfigTableReader>().GetInfo(9).Value.GlobalConfigParam;
            // Drops any kick-out timer left over from a previous showing.
            if (kickOutTimer != null)
            {
                GameEntry.Timer.UnspawnTimer(kickOutTimer.TimerID);
                kickOutTimer = null;
            }
			// Paired with the Unsubscribe in OnHide, so input handling is live only while shown.
			GameEntry.Event.Subscribe(InputEventArgs.EventId, OnInputEvent);
        }

        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);
            StopKickOutCount();
            GameEntry.Event.Unsubscribe(InputEventArgs.EventId, OnInputEvent);
        }

        public virtual void MainLogicUpdate(float fDeltaTime)
        {
            if (Pause)
                return;

            if (mShot)
                mShot.MainLogicUpdate(fDeltaTime);

            // While the countdown runs, both fire objects stay hidden. When it reaches zero, the
            // status returns to living and the fire objects are shown again. The status is written
            // to the field, not through the property.
            if (mInvincibleTime > 0)
            {
                if (goFire1.activeInHierarchy || goFire2.activeInHierarchy)
                {
                    goFire1.SetActive(false);
                    goFire2.SetActive(false);
                }

                mInvincibleTime -= fDeltaTime;
                if (mInvincibleTime <= 0)
                {
                    mAircraftStatus = MYAIRCRAFT_STATUS.MAS_LIVING;
                    goFire1.SetActive(true);
                    goFire2.SetActive(true);
                }
            }
        }

        private Vector2 v2MyPos;
        private Vector2 mMoveOffset;

        private Vector2 lastPos;
        private Vector2 mTempTouchPos;
        Vector3 temp;
		
        private void OnInputEvent(object sender, GameEventArgs e)
        {
			// Pause blocks input only in the survive battle, so a paused money battle still moves
			// and shoots.
			if (Pause && GameEntry.GameLogic.CurrentBattleLogic is BattleGameSurviveLogic) 
				return;
				
            InputEventArgs ne = (InputEventArgs)e;
            mTempTouchPos.x = ne.TouchedPos.x;
            mTempTouchPos.y = ne.TouchedPos.y;
            if (ne.TouchType == TOUCH_TYPE.TT_TOUCHBEGIN)
            {
                // Manual shooting is set before the call, so SetShotAutoShoot fires no UI event.
                // With the counter at -1, the call raises it to 0 and starts shooting.
                if (GameEntry.GameLogic.CurrentBattleLogic is BattleGameMoneyLogic && GetCurrentShootStatus() == false)
                {
                    mIsManualShoot = true;
                    SetShotAutoShoot(true, true, -1000);
                }

                // Anchors the drag: the touch point and the aircraft position at touch begin are
                // the base for later movement.
                lastPos = mTempTouchPos;
                v2MyPos = (Vector2)transform.position;
                mCurTouchType = ne.TouchType;
            }

            if (ne.TouchType == TOUCH_TYPE.TT_TOUCHEND && GameEntry.GameLogic.CurrentBattleLogic is BattleGameMoneyLogic)
            {
                if (mIsManualShoot)
                {
                    // Lowers the counter back below zero, stopping the shot and starting the
                    // kick-out timer; the flag is cleared only afterwards so no UI event fires.
                    SetShotAutoShoot(false, true, -1000);
                    mIsManualShoot = false;
                }
                mCurTouchType = ne.TouchType;
            }

            // Movement happens only while the last recorded touch was a begin; an end event, or
            // moves before any begin, stop here.
            if (ne.TouchType == TOUCH_TYPE.TT_TOUCHEND || mCurTouchType != TOUCH_TYPE.TT_TOUCHBEGIN)
                return;

            // Relative drag: each event's finger movement is added to the accumulated target. For
            // example, lastPos (100,200) and a touch at (110,195) shift the target by (10,-5).
            mMoveOffset = mTempTouchPos - lastPos;
            v2MyPos = v2MyPos + mMoveOffset;
            temp.Set(v2MyPos.x, v2MyPos.y, 800f);
            // The margins are a fraction of the top-right corner's coordinate. For example, frame
            // x from 0 to 720 with a divisor of 30 clamps x to 24..696; y uses 20 the same way.
            temp.x = Mathf.Clamp(temp.x, mFrameMin.x + mFrameMax.x / (float)30f, mFrameMax.x - mFrameMax.x / (float)30f);
            temp.y = Mathf.Clamp(temp.y, mFrameMin.y + mFrameMax.y / (float)20f, mFrameMax.y - mFrameMax.y / (float)20f);
            // Eases toward the clamped target instead of snapping; a factor of 1 or more reaches
            // it in one step.
            transform.position = Vector3.Lerp(transform.position, temp, Time.deltaTime * mPlayerData.MoveSpeed);
            lastPos = mTempTouchPos;
        }

        /// <summary>
        /// Replaces any running timer, so each call restarts the full nKickOutTime wait. When it
        /// expires, it opens UI form 515 and clears its own reference.
        /// </summary>
        public void StartKickOutCount()
        {
            if (kickOutTimer != null)
            {
                kickOutTimer.StopTimer(false);
                GameEntry.Timer.UnspawnTimer(kickOutTimer.TimerID);
                kickOutTimer = null;
            }
            kickOutTimer = GameEntry.Timer.SpawnTimer(nKickOutTime, () =>
            {
                GameEntry.UI.OpenUIForm(515);
                GameEntry.Timer.UnspawnTimer(kickOutTimer.TimerID);
                kickOutTimer = null;
                return;
            });
        }

        public void StopKickOutCount()
        {
            if (kickOutTimer != null)
            {
                kickOutTimer.StopTimer(false);
                GameEntry.Timer.UnspawnTimer(kickOutTimer.TimerID);
                kickOutTimer = null;
            }
        }

        /// <summary>
        /// A nForceRef of -1000 means "adjust the counter"; any other value overwrites it. For
        /// example, from -1, (true) gives 0, which starts shooting and stops the kick-out timer. A
        /// later (false) gives -1, which stops shooting and, with bStartKickOut, starts the timer.
        /// Since starting pins the counter to 0, repeated trues never need matching falses.
        /// </summary>
        public void SetShotAutoShoot(bool bAutoShoot = true, bool bStartKickOut = true, int nForceRef = -1000)
        {
            if (mShot != null)
            {
                if (nForceRef == -1000)
                {
                    if (bAutoShoot)
                        mAutoShootRef++;
                    else
                        mAutoShootRef--;
                }
                else
                    mAutoShootRef = nForceRef;

                if (mAutoShootRef >= 0)
                {
                    mShot.StartShooting();
                    StopKickOutCount();
                    mAutoShootRef = 0;
                    // The UI toggle event fires only for automatic changes, not during manual
                    // touch shooting.
                    if (!mIsManualShoot)
                        GameEntry.Event.Fire("OpenShoot", ReferencePool.Acquire<LuaCSharpEventArgs>().Fill(LuaEventID.EVENT_UI_MONEYBATTLE_AUTOSHOT_CHANGE, "OpenShoot", 1));
                }
                else
                {
                    mShot.StopShooting();
                    if (bStartKickOut)
                    {
                        StartKickOutCount();
                    }
                    if (!mIsManualShoot)
                        GameEntry.Event.Fire("OpenShoot", ReferencePool.Acquire<LuaCSharpEventArgs>().Fill(LuaEventID.EVENT_UI_MONEYBATTLE_AUTOSHOT_CHANGE, "CloseShoot", 0));
                }
            }
        }

        public bool GetCurrentShootStatus()
        {
            return mShot.AutoShooting;
        }

        public void ResetMaxHp()
        {
            HP = mAircraftDataInfo.MaxHP;
        }

        /// <summary>
        /// All four collision checks accept only the living state; invincible and dead aircraft
        /// ignore hits, enemies and drops alike.
        /// </summary>
        public virtual bool IsCanBeCollideByOther()
        {
            return AircraftStatus == MYAIRCRAFT_STATUS.MAS_LIVING;
        }

        public virtual bool IsCanBeCollidedByEnemyBullet()
        {
            return AircraftStatus == MYAIRCRAFT_STATUS.MAS_LIVING;
        }


        public virtual bool IsCanBeCollidedByEnemy()
        {
            return AircraftStatus == MYAIRCRAFT_STATUS.MAS_LIVING;
        }

        public virtual bool IsCanBeCollidedByDropProp()
        {
            return AircraftStatus == MYAIRCRAFT_STATUS.MAS_LIVING;
        }


        /// <summary>
        /// Damage counts only while living, which makes the invincible window immune. A fatal hit
        /// clamps HP to 0, hides the entity, spawns the explosion and fires PlayerDeadEventArgs. A
        /// non-fatal hit starts the invincibility countdown and the blink effect.
        /// </summary>
        public void BeHitByEnemy(int nDamage)
        {

            if (AircraftStatus == MYAIRCRAFT_STATUS.MAS_LIVING)
            {
                Log.Debug("Player BeHitedByEnemy! mHP:{0} nDamage:{1} MaxHP:{2}", HP, nDamage, AircraftDataInfo.MaxHP);
                HP -= nDamage;
                if (HP <= 0)
                {
                    HP = 0;
                    AircraftStatus = MYAIRCRAFT_STATUS.MAS_DEAD;

                    GameEntry.Entity.HideEntity(Entity);

                    OnExplosed();
                    PlayerDeadEventArgs eventArgs = PlayerDeadEventArgs.Create();
                    GameEntry.Event.Fire(this, eventArgs);
                }
                else
                {
                    AircraftStatus = MYAIRCRAFT_STATUS.MAS_INVINCIBLE;
                    mInvincibleTime = AircraftDataInfo.InvincibleTime;
                    OnInvincibleExist();
                }
            }
        }

        public virtual void OnExplosed()
        {
            var serialId = GameEntry.Entity.GenerateSerialId();
            var nEntityLogicType = Constant.AssetPath.EnemyAircraftExplosion;
            CommonEntityData commonEntityData = CommonEntityData.Create(serialId, 1.1f, CachedTransform.position, CachedTransform.rotation, nEntityLogicType);
            GameEntry.Entity.ShowPlayerAircraftExplosion(commonEntityData);
            GameEntry.Sound.PlaySound(102);
        }

        /// <summary>
        /// Intentionally empty: player bullets do not come from this callback.
        /// </summary>
        public override void CreateBullet(float fSpeed, UnityEngine.Vector3 pos, UnityEngine.Quaternion rotate)
        {
        }

        /// <summary>
        /// Turns the collider off and fades the sprite in 0.1 s yoyo loops, one loop per tenth of
        /// the invincibility time. For example, 2 s gives 20 loops, an even count that ends fully
        /// visible; an odd count is logged as an error. The collider returns when the tween
        /// completes, separately from the status reset in MainLogicUpdate.
        /// </summary>
        public virtual void OnInvincibleExist()
        {
            mCollider.enabled = false;
            int animTime = (int)(mInvincibleTime * 10);
            if (animTime % 2 != 0)
                Log.Error("animTime必须为偶数!");
            mPlaneSpriteRend.DOFade(0, 0.1f).SetLoops(animTime, LoopType.Yoyo).SetEase(Ease.InOutExpo).OnComplete(() =>
            {
                mCollider.enabled = true;
                Log.Debug("Invincible end");
            });
        }
    }
}
