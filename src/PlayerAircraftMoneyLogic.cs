/*
 * Player aircraft for the money battle: each shot costs the current bet, live bullets are capped,
 * and a shortfall tries a room change before stopping auto-fire. OnShow registers the aircraft
 * with the battle's manager and reads the cap from the config table; OnHide unregisters it and
 * returns its data to ReferencePool. CreateBullet sets a poverty flag that Update checks each
 * frame, firing a break-down event once the player's bullets are gone and money is still short.
 */
using System;
using UnityEngine;
using GameFramework;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class PlayerAircraftMoneyLogic : PlayerAircraftLogic
    {
        [SerializeField] private PlayerAircraftMoneyData mAircraftMoneyDataInfo = null;
        
        /// <summary>
        /// Default cap, replaced in OnShow by the config table value.
        /// </summary>
        private int mMaxBulletCount = 30;

        // 子弹逻辑
        private PlayerBulletManager mBulletMgr = null;

        // 是否需要破产奖励判断标志
        private bool mIsNeedPovertyAward = false;

        /// <summary>
        /// Asset name of the pending skill load; the success callback acts only on a load whose
        /// name matches it.
        /// </summary>
        private string mSkillStoppingTimePath = string.Empty;
        private SkillStoppingTime mSkillStoppingTime = null;
        
        public PlayerAircraftMoneyData AircraftMoneyDataInfo { get => mAircraftMoneyDataInfo; set => mAircraftMoneyDataInfo = value; }
        
        protected override void OnShow(object userData)
        {
            base.OnShow(userData);

            mAircraftMoneyDataInfo = userData as PlayerAircraftMoneyData;
            if (mAircraftMoneyDataInfo == null)
            {
                Log.Error("PlayerAircraftMoneyLogic data is invalid!");
                return;
            }

            mBulletMgr = GameEntry.GameLogic.BattleMoneyLogic.PlayerBulletMgr;
            // Takes entry 6 of the game config table and truncates its GlobalConfigParam to an
            // int.
            mMaxBulletCount = (int)GameEntry.GameData.DataTableInfo.GetDataTableReader<DTGameConfigTableReader>().GetInfo(6).Value.GlobalConfigParam;

            GameEntry.GameLogic.BattleMoneyLogic.PlayerAircraftMgr.SetMyAircraft(this);

            // Every show starts the aircraft in the MAS_INVINCIBLE status.
            AircraftStatus = GameEnumType.MYAIRCRAFT_STATUS.MAS_INVINCIBLE;
        }

        protected override void OnHide(bool isShutdown, object userData)
        {
            base.OnHide(isShutdown, userData);
            GameEntry.GameLogic.BattleMoneyLogic.PlayerAircraftMgr.SetMyAircraft(null);
            // Returns the data to the pool; AircraftMoneyDataInfo stays null until the next show.
            ReleaseEntityData();
        }

        public void ReleaseEntityData()
        {
            ReferencePool.Release(mAircraftMoneyDataInfo);
            mAircraftMoneyDataInfo = null;
        }

        public override void CreateBullet(float fSpeed, UnityEngine.Vector3 pos, UnityEngine.Quaternion rotate)
        {
            // Shots are charged only while auto-shooting; otherwise the call does nothing.
            if (mShot.AutoShooting)
            {
                if (mPlayerData.Money >= mPlayerData.BetValue)
                {
                    // 2018-10-11钱足够则不需要破产奖励了，所以设为false
                    mIsNeedPovertyAward = false;
                    // The flag is cleared before this cap check, so a shot blocked by the cap
                    // still cancels a pending poverty check, and the player is not charged for it.
                    if (mBulletMgr.GetBulletCount() >= mMaxBulletCount)
                    {
                        return;
                    }

                    // Example: money 500 and bet 100 leave 400 after the shot; the bet value is
                    // passed three times to the bullet, with speed taken from the aircraft data.
                    mPlayerData.Money -= mPlayerData.BetValue;
                    GameEntry.GameLogic.BattleMoneyLogic.PlayerBulletMgr.CreatePlayerBullet(mPlayerData.BetValue, mPlayerData.BetValue, mPlayerData.BetValue, 1, this.AircraftMoneyDataInfo.BulletSpeed, pos, rotate);
                    GameEntry.Sound.PlaySound(101);
                }
                else
                {
                    // 切换房间
                    if (!((PlayerAircraftMoneyManager)GameEntry.GameLogic.BattleMoneyLogic.PlayerAircraftMgr).ChangeRoomLegalMinBetValue())
                    {
                        // Reached only when no room with a legal minimum bet can be switched to;
                        // auto-fire stops, the UI is told to close it, and Update may later fire
                        // the break-down event.
                        mIsNeedPovertyAward = true;
                        Log.Info("createbullet but player's money is not enough! Money:{0} Cost:{1}", mPlayerData.Money, mPlayerData.BetValue);
                        mShot.StopShooting();
                        GameEntry.Event.Fire("OpenShoot", ReferencePool.Acquire<LuaCSharpEventArgs>().Fill(LuaEventID.EVENT_UI_MONEYBATTLE_AUTOSHOT_CHANGE, "CloseShoot", 0, 0, 0));
                    }
                    
                }
                
            }
        }

        private void Update()
        {
            // 出现破产奖励的唯一判断条件
            // 自己没子弹了，为什么呢？这样做是因为任何时候只用判断自己玩家的子弹即可，而怪物的子弹与自己能否出现破产奖励无关
            if (mBulletMgr.GetBulletCount() <= 0 && mIsNeedPovertyAward)
            {
                // The flag is cleared in both branches, so each time it is set, break-down fires
                // at most once. Example: money 80 and bet 100 with no bullets left fires it; money
                // of 100 or more just clears it.
                if (mPlayerData.Money >= mPlayerData.BetValue)
                {
                    mIsNeedPovertyAward = false;
                }
                else
                {
                    mIsNeedPovertyAward = false;
                    GameEntry.Event.Fire("breakDown", ReferencePool.Acquire<LuaCSharpEventArgs>().Fill(LuaEventID.EVENT_UI_BREAK_DOWN, "breakDown", 0, 0, 0));
                }
            }
        }

        void OnTriggerEnter2D(Collider2D other)
        {
            // 总开关，一般受击触发的，特殊情况例如复活，无敌再做屏蔽
            if (IsCanBeCollideByOther())
            {
                // Enemy aircraft are checked before enemy bullets; a handled hit returns at once,
                // while a missing component logs and falls through to the next check.
                if (IsCanBeCollidedByEnemy() && Constant.UnityLayer.IsEnemyAircraftLayer(other.gameObject.layer))
                {
                    EnemyAircraftMoneyLogic enemy = other.gameObject.GetComponent<EnemyAircraftMoneyLogic>();
                    if (enemy != null)
                    {
                        CollisionUtil.PerformEnemyCollidePlayer(this, enemy);
                        return;
                    }
                    else
                    {
                        Log.Error("invalid enemyaircraft component!");
                    }
                }

                if (IsCanBeCollidedByEnemyBullet() && Constant.UnityLayer.IsEnemyBulletLayer(other.gameObject.layer))
                {
                    EnemyBulletLogic enemyBullet = other.gameObject.GetComponent<EnemyBulletLogic>();
                    if (enemyBullet != null)
                    {
                        CollisionUtil.PerformEnemyBulletCollidePlayer(this, enemyBullet);
                        return;
                    }
                    else
                    {
                        Log.Error("invalid enemybullet component!");
                    }
                }

                if (IsCanBeCollidedByDropProp() && Constant.UnityLayer.IsDropPropLayer(other.gameObject.layer))
                {
                }
            }
        }

        private void LoadSkillAsset(string assetPath, System.Object userData)
        {
            GameFramework.Resource.LoadAssetCallbacks animClassicCityCb =
                new GameFramework.Resource.LoadAssetCallbacks(LoadSuccessCallback, LoadFailureCallback);
            // The pause type travels as userData and comes back to the success callback.
            GameEntry.Resource.LoadAsset(assetPath, animClassicCityCb, userData);
        }

        private void LoadSuccessCallback(string assetName, object asset, float duration, object userData)
        {
            Log.Debug("PlayerAircraftLogic, Asset LoadSuccess! assetName:{0}", assetName);
            if (assetName == mSkillStoppingTimePath)
            {
                // The prefab is parented to this aircraft at local zero, its component cached, and
                // ShowSkillStopTime called again with the same type, which now finds the cache and
                // plays the animation.
                GameObject go = Instantiate((GameObject)asset, transform);
                go.transform.localPosition = Vector3.zero;
                mSkillStoppingTime = go.GetComponent<SkillStoppingTime>();
                ShowSkillStopTime((int)userData);
            }
        }

        private void LoadFailureCallback(string assetName, GameFramework.Resource.LoadResourceStatus status, string errorMessage, object userData)
        {
            Log.Error("PlayerAircraftLogic, Asset LoadFailure! assetName:{0}", assetName);
        }

        public void ShowSkillStopTime(int nPauseType)
        {
            if (nPauseType == (int)DTSkillInfoTableReader.SKILL_TYPE.DO_THING_1)
            {
                // The first request only starts the async load; the animation plays once the
                // success callback has cached the component.
                if (mSkillStoppingTime == null)
                {
                    mSkillStoppingTimePath = GameFramework.Utility.Text.Format(Constant.AssetPath.SkillPrefabPath, "Skill_StoppingTime");
                    LoadSkillAsset(mSkillStoppingTimePath, nPauseType);
                }
                else
                {
                    mSkillStoppingTime.SkillAnimationPlay(10);
                }
            }
            else if (nPauseType == (int)DTSkillInfoTableReader.SKILL_TYPE.DO_THING_2)
            {
                // A reset before the effect has loaded does nothing.
                if (mSkillStoppingTime != null)
                {
                    mSkillStoppingTime.SkillReset();
                }
            }
        }
    }
}
