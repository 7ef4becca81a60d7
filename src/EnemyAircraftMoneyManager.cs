/*
 * Spawns and manages enemy aircraft in the coin battle on top of the shared enemy aircraft
 * manager. CreateAircraft scales a configured aircraft's stats by the current stage and shows it
 * either as an ordinary enemy, whose serial id is queued in mLisCreatingIDs, or as the boss-guide
 * aircraft, whose id is kept separately. The guide aircraft's logic is handed in through
 * RegisterNoviceGuideAircraft and is then ticked and removed here beside the base update, while
 * BombAircraft clears matching enemies on a timer before showing the bomb reward form.
 */
namespace Galvaro
{
    using UnityEngine;
    using UnityGameFramework.Runtime;

    /// <summary>
    /// 敌方战机管理器
    /// </summary>
    public class EnemyAircraftMoneyManager : EnemyAircraftManager
    {
        /// <summary>
        /// Logic of the boss-guide aircraft once registered; null when none is active, and checked
        /// before each use.
        /// </summary>
        protected EnemyAircraftGuideMoneyLogic mNoviceGuideAircraft = null;

        /// <summary>
        /// Entity serial id of the boss-guide aircraft, set as soon as its show request is made; 0
        /// means no guide aircraft, which BombAircraft and ClearAllAircraft rely on.
        /// </summary>
        protected int mNoviceGuideAircraftSerialID = 0;

        protected override void CreateAircraft(int nType, int nMainID, int nSubID, int nTrackID, int nUpdateFrames, Vector2 vOffset, GameEnumType.TOLLGATE_NOVICE_GUIDE_TYPE nNoviceGuide)
        {
            GameConfig.DTEnemyAircraftData? aircraftData = GameEntry.GameData.DataTableInfo.GetDataTableReader<
                DTEnemyAircraftDataTableReader>().GetInfoN((uint)nType);
            if (aircraftData != null)
            {
                // Each stat is base + grow × (stage − 1), so stage 1 uses the base values; e.g.
                // BaseHP 100 and HPGrow 20 at stage 3 give 100 + 20 × 2 = 140, which is then cast
                // to int.
                var tollgateID = GameEntry.GameData.TollgateData.NowTollgateID;
                // HP, Attack增长 （不需要interior，直接取值）
                int maxHP = (int)(aircraftData.Value.BaseHP + aircraftData.Value.HPGrow * (tollgateID - 1));
                int maxAttack = (int)(aircraftData.Value.BaseAttack + aircraftData.Value.AttackGrow * (tollgateID - 1));
                int addImpact = (int)(aircraftData.Value.BaseImpact + aircraftData.Value.ImpactGrow * (tollgateID - 1));
                // The boss-guide aircraft is not added to mLisCreatingIDs; its id is tracked only
                // in mNoviceGuideAircraftSerialID, so a second guide spawn overwrites the stored
                // id.
                if (nNoviceGuide == GameEnumType.TOLLGATE_NOVICE_GUIDE_TYPE.TNGT_BOSS_GUIDE)
                {
                    EnemyAircraftGuideMoneyData data = EnemyAircraftGuideMoneyData.Create(GameEntry.Entity.GenerateSerialId(), 
                        nType, nMainID, nSubID, nTrackID, nUpdateFrames,vOffset,maxHP, addImpact, maxAttack, aircraftData.Value, nNoviceGuide);
                    mNoviceGuideAircraftSerialID = data.Id;
                    GameEntry.Entity.ShowMoneyEnemyNoviceGuideAircraft(data);
                }
                else
                {
                    EnemyAircraftMoneyData data = EnemyAircraftMoneyData.Create(GameEntry.Entity.GenerateSerialId(),
                        nType, nMainID, nSubID, nTrackID, nUpdateFrames,vOffset,maxHP, addImpact, maxAttack, aircraftData.Value);
                    mLisCreatingIDs.AddLast(data.Id);
                    GameEntry.Entity.ShowMoneyEnemyAircraft(data);
                }
            }
            else
            {
                Log.Error("CreateAircraft Error! invalid Type {0}", nType);
            }
        }

        public void RegisterNoviceGuideAircraft(EnemyAircraftGuideMoneyLogic aircraft)
        {
            mNoviceGuideAircraft = aircraft;
        }

        public void UnRegisterNoviceGuideAircraft(EnemyAircraftGuideMoneyLogic aircraft)
        {
            mNoviceGuideAircraft = null;
        }

        /// <summary>
        /// 主逻辑刷新
        /// </summary>
        /// <param name="fDeltaTime"></param>
        public override void MainLogicUpdate(float fDeltaTime)
        {
            // Ordinary enemies are updated by the base first; the guide aircraft lives outside the
            // base lists and needs its own tick and removal check.
            base.MainLogicUpdate(fDeltaTime);

            if (mNoviceGuideAircraft != null)
            {
                mNoviceGuideAircraft.MainLogicUpdate(fDeltaTime);
                if (mNoviceGuideAircraft.IsCanRemove())
                {
                    mNoviceGuideAircraft.OnRemove();
                }
            }
        }

        public void NoviceGuideBossExplosed(int nMoney)
        {
            if (mNoviceGuideAircraft != null)
            {
                mNoviceGuideAircraft.NoviceGuideExplosed(nMoney);
            }
        }

        public override void ClearAllAircraft()
        {
            base.ClearAllAircraft();

            // Hides the guide entity by serial id even if its logic has not registered yet, then
            // resets the id to 0 so later bombs are no longer blocked.
            if (mNoviceGuideAircraftSerialID != 0)
            {
                GameEntry.Entity.HideEntity(mNoviceGuideAircraftSerialID);
                mNoviceGuideAircraftSerialID = 0;
            }
            if (mNoviceGuideAircraft != null)
            {
                mNoviceGuideAircraft.OnRemove();
            }
        }

        public override void BombAircraft(int nClearNum, uint[] includeAircraft, int rewardGold, int shockLevel)
        {
            //通讯导弹或防护导弹处于指引中，不可使用
            if (mNoviceGuideAircraftSerialID != 0)
            {
                if (mNoviceGuideAircraft != null)
                {
                    mNoviceGuideAircraft.OnRemove();
                }
                return;
            }

            // With no enemies present, the reward form opens at once, skipping the missile effect
            // and both timers.
            if(mLisAircraftEntity.Count == 0)
            {
                UIExtension.OpenUIForm(GameEntry.UI, Constant.UIFormID.UIMoneyBombRewardForm, new System.Object[] { rewardGold, null, null, 2 });
                return;
            }

            GameEntry.GameLogic.BattleMoneyLogic.EffectManager.ShowMissileBombEffect();
            //暂存定时器对象，用于解决定时问题
            GameTimer timermain = null;
            // timermain is assigned before the 0.5 s callback runs, so the callback can unspawn
            // its own timer by id; the nested 1.8 s timer uses the same pattern.
            timermain = GameEntry.Timer.SpawnTimer(0.5f, () =>
            {
                GameEntry.Event.Fire(null, CommonEventArgs.Create(LuaEventID.EVENT_BATTLE_SHOCK_BACKGROUND, null, shockLevel, 250, 0));
                System.Collections.Generic.List<EnemyAircraftLogic> listValidAircraft = new System.Collections.Generic.List<EnemyAircraftLogic>();
                foreach (var aircraft in mLisAircraftEntity)
                {
                    for (int nAircraftIndex = 0; nAircraftIndex < includeAircraft.Length; ++nAircraftIndex)
                    {
                        if ((aircraft.AircraftData.TypeId) == includeAircraft[nAircraftIndex])
                        {
                            listValidAircraft.Add(aircraft);
                            break;
                        }
                    }
                }
                
                if (nClearNum >= listValidAircraft.Count)
                {
                    foreach (var aircraft in listValidAircraft)
                    {
                        mLisTempRemoveAircraft.AddLast(aircraft);
                    }
                }
                else
                {
                    System.Collections.Generic.List<int> createIndex = new System.Collections.Generic.List<int>();
                    int nLeftCount = nClearNum;
                    // Draws random indices and retries on repeats until nClearNum distinct
                    // aircraft are chosen; the loop ends because this branch only runs when
                    // nClearNum is below the candidate count. E.g. 5 candidates and nClearNum 2
                    // pick two different indices.
                    while (nLeftCount > 0)
                    {
                        int nRandIndex = Random.Range(0, listValidAircraft.Count);
                        if (createIndex.Contains(nRandIndex))
                        {
                            continue;
                        }
                        EnemyAircraftLogic aircraft = listValidAircraft[nRandIndex];
                        mLisTempRemoveAircraft.AddLast(aircraft);
                        nLeftCount--;
                        createIndex.Add(nRandIndex);
                    }
                }
                // Removal happens in a second pass so OnRemove runs after the enumeration of
                // mLisAircraftEntity has finished; each removed aircraft first drops its
                // configured gold at its position.
                foreach (var aircraft in mLisTempRemoveAircraft)
                {
                    GameEntry.GameLogic.BattleMoneyLogic.DropManager.DropGold(0,aircraft.AircraftData.DropGoldCount, aircraft.transform.position);
                    aircraft.OnRemove();
                }
                mLisTempRemoveAircraft.Clear();
                GameEntry.Timer.UnspawnTimer(timermain.TimerID);
                timermain = null;
                GameTimer timer = null;
                timer = GameEntry.Timer.SpawnTimer(1.8f, () =>
                {
                    UIExtension.OpenUIForm(GameEntry.UI, Constant.UIFormID.UIMoneyBombRewardForm, new System.Object[] { rewardGold, null, null, 2 });
                    GameEntry.Timer.UnspawnTimer(timer.TimerID);
                    timer = null;
                }, false);
            }, false);
        }
    }
}
