/*
 * Survival-mode variant that spawns each enemy aircraft with stats scaled by the current tollgate
 * and pauses aircraft one by one. It subscribes its own pause handler alongside the base one, so a
 * pause event both sets the base flag and sets Pause on every tracked aircraft. CreateAircraft
 * reads the type's row from the enemy aircraft data table, records the new entity id as pending
 * and asks the entity component to show it.
 */
using System;
using UnityEngine;
using Log = UnityGameFramework.Runtime.Log;

namespace Galvaro
{
    // 生存模式的飞机管理器
    public class EnemyAircraftSurviveManager : EnemyAircraftManager
    {
        // 在暂停设置的时候遍历所有飞机或飞机组暂停即可

        protected override void AddEvents()
        {
            base.AddEvents();
            // This OnPauseGame is a different method from the base's private one, so both are
            // subscribed and both run.
            GameEntry.Event.Subscribe(PauseLogicEventArgs.EventId, OnPauseGame);
        }
        protected override void RemoveEvents()
        {
            base.RemoveEvents();
            GameEntry.Event.Unsubscribe(PauseLogicEventArgs.EventId, OnPauseGame);
        }

        void OnPauseGame(object sender, GameFramework.Event.GameEventArgs e)
        {
            var eventArgs = e as PauseLogicEventArgs;
            if (eventArgs != null)
            {
                foreach(var plane in mLisAircraftEntity)
                {
                    // Aircraft still being created are not in mLisAircraftEntity yet and so don't
                    // receive this flag.
                    plane.Pause = eventArgs.PauseGame;
                }
            }
        }

        protected override void CreateAircraft(int nType, int nMainID, int nSubID, int nTrackID, int nUpdateFrames, Vector2 vOffset, GameEnumType.TOLLGATE_NOVICE_GUIDE_TYPE nNoviceGuide)
        {
            var data = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTEnemyAircraftDataTableReader>()
                                .GetInfoN((uint)nType);
            if (data != null)
            {
                // Each stat is base + grow × (tollgate − 1), computed in long then cast to int:
                // base attack 10, grow 2 and tollgate 3 give 10 + 2 × 2 = 14, and tollgate 1 gives
                // the base value.
                int attack = (int)((long)data.Value.BaseAttack + (long)data.Value.AttackGrow * (GameEntry.GameData.TollgateData.NowTollgateID - 1));
                int hp = (int)((long)data.Value.BaseHP + (long)data.Value.HPGrow * (GameEntry.GameData.TollgateData.NowTollgateID - 1));
                int impact = (int)((long)data.Value.BaseImpact + (long)data.Value.ImpactGrow * (GameEntry.GameData.TollgateData.NowTollgateID - 1));
                EnemyAircraftSurviveData aircraftData = EnemyAircraftSurviveData.Create(EntityExtension.GenerateSerialId(GameEntry.Entity), nType, nMainID, nSubID, nTrackID,
                    vOffset, hp, impact, attack, data.Value);
                // The id is recorded as pending before the show request, so Register can find it
                // and ClearAllAircraft can hide it.
                mLisCreatingIDs.AddLast(aircraftData.Id);
                GameEntry.Entity.ShowSurviveEnemyAircraft(aircraftData);
            }
            else
            {
                // An unknown type only logs; nothing is spawned.
                Log.Error("CreateAircraft Error! invalid Type {0}", nType);
            }
        }
    }
}
