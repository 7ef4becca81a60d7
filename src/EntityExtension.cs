/*
 * Extension methods on the framework's EntityComponent wrap ShowEntity, HideEntity, AttachEntity
 * and GetEntity, so gameplay code can work with GameEntityLogic and GameEntityData instead of raw
 * entities. Each Show method pairs one logic type with an asset path, an entity group name and a
 * priority number. It passes the data object as userData, so the logic can read it when the entity
 * is shown. Aircraft, bullet and background helpers resolve the asset path through AssetUtility,
 * and most effect and drop helpers pass data.AssetPath through unchanged. The two enemy bullet
 * helpers use a fixed prefab path. GenerateSerialId issues negative ids counting down from -1.
 */
using System;
using UnityEngine;
using GameFramework.Event;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public static class EntityExtension
    {
        /// <summary>
        /// Returns null when no entity has that id; otherwise the cast throws InvalidCastException
        /// if the entity's logic is not a GameEntityLogic.
        /// </summary>
        public static GameEntityLogic GetGameEntity(this EntityComponent entityComponent, int entityId)
        {
            Entity entity = entityComponent.GetEntity(entityId);
            if (entity == null)
            {
                return null;
            }

            return (GameEntityLogic)entity.Logic;
        }

        public static void HideEntity(this EntityComponent entityComponent, GameEntityLogic entityLogic)
        {
            // Reads entityLogic.Entity, so entityLogic must not be null.
            entityComponent.HideEntity(entityLogic.Entity);
        }

        public static void AttachEntity(this EntityComponent entityComponent, GameEntityLogic entityLogic, int ownerId, string parentTransformPath = null, object userData = null)
        {
            entityComponent.AttachEntity(entityLogic.Entity, ownerId, parentTransformPath, userData);
        }

        public static void ShowPlayerMoneyAircraft(this EntityComponent entityComponent, PlayerAircraftMoneyData data)
        {
            // The fifth argument is the library's priority parameter: player aircraft pass 90,
            // enemies, bullets and effects pass 80, and the background passes 50.
            entityComponent.ShowEntity(data.Id, typeof(PlayerAircraftMoneyLogic), AssetUtility.GetPlayerAircraftAsset(data.AssetPath), "PlayerAircraftMoney", 90, data);
        }

        public static void ShowPlayerSurviveAircraft(this EntityComponent entityComponent, PlayerAircraftSurviveData data)
        {
            entityComponent.ShowEntity(data.Id, typeof(PlayerAircraftSurviveLogic), AssetUtility.GetPlayerAircraftAsset(data.AssetPath), "PlayerAircraftSurvive", 90, data);
        }

        public static void ShowSurviveEnemyAircraft(this EntityComponent entityComponent, EnemyAircraftSurviveData data)
        {
            entityComponent.ShowEntity(data.Id, typeof(EnemyAircraftSurviveLogic), AssetUtility.GetEnemyAircraftAsset(data.AssetPath), "EnemyAircraftSurvive", 80, data);
        }

        public static void ShowMoneyEnemyAircraft(this EntityComponent entityComponent, EnemyAircraftMoneyData data)
        {
            entityComponent.ShowEntity(data.Id, typeof(EnemyAircraftMoneyLogic), AssetUtility.GetEnemyAircraftAsset(data.AssetPath), "EnemyAircraftMoney", 80, data);
        }

        /// <summary>
        /// Shares the "EnemyAircraftMoney" group with ShowMoneyEnemyAircraft and differs from it
        /// only in logic type.
        /// </summary>
        public static void ShowMoneyEnemyNoviceGuideAircraft(this EntityComponent entityComponent, EnemyAircraftGuideMoneyData data)
        {
            entityComponent.ShowEntity(data.Id, typeof(EnemyAircraftGuideMoneyLogic), AssetUtility.GetEnemyAircraftAsset(data.AssetPath), "EnemyAircraftMoney", 80, data);
        }

        public static void ShowPlayerMoneyBullet(this EntityComponent entityComponent, PlayerBulletMoneyData data)
        {
            entityComponent.ShowEntity(data.Id, typeof(PlayerBulletMoneyLogic), AssetUtility.GetPlayerBulletAsset(data.AssetPath), "PlayerBulletMoney", 80, data);
        }

        public static void ShowPlayerSurviveBullet(this EntityComponent entityComponent, PlayerBulletSurviveData data)
        {
            entityComponent.ShowEntity(data.Id, typeof(PlayerBulleSurviveLogic), AssetUtility.GetPlayerBulletAsset(data.AssetPath), "PlayerBulletSurvive", 80, data);
        }

        public static void ShowEnemySurviveBullet(this EntityComponent entityComponent, EnemyBulletData data)
        {
            // Survive and money enemy bullets load this same prefab and differ only in logic type
            // and group name.
            const string bulletPath = "Assets/GameAssets/ModelResources/Battle/Prefabs/Bullet/enemy_bullet_1.prefab";
            entityComponent.ShowEntity(data.Id, typeof(EnemyBulletSurviveLogic), bulletPath, "EnemySurviveBullet", 80, data);
        }

        public static void ShowEnemyMoneyBullet(this EntityComponent entityComponent, EnemyBulletData data)
        {
            const string bulletPath = "Assets/GameAssets/ModelResources/Battle/Prefabs/Bullet/enemy_bullet_1.prefab";
            entityComponent.ShowEntity(data.Id, typeof(EnemyBulletMoneyLogic), bulletPath, "EnemyMoneyBullet", 80, data);
        }

        /// <summary>
        /// The path is used exactly as stored, so the data must already hold a full asset path,
        /// such as the one EffectMissileBombData.Create fills in.
        /// </summary>
        public static void ShowEnemyExplosion(this EntityComponent entityComponent, GameEntityData data)
        {
            entityComponent.ShowEntity(data.Id, typeof(CommonEntityLogic), data.AssetPath, "EnemyExplosion", 80, data);
        }

        public static void ShowPlayerAircraftExplosion(this EntityComponent entityComponent, GameEntityData data)
        {
            // Player explosions are shown in the same "EnemyExplosion" group as enemy explosions.
            entityComponent.ShowEntity(data.Id, typeof(CommonEntityLogic), data.AssetPath, "EnemyExplosion", 80, data);
        }

        public static void ShowEnemyBeHitted(this EntityComponent entityComponent, GameEntityData data)
        {
            entityComponent.ShowEntity(data.Id, typeof(CommonEntityLogic), data.AssetPath, "EnemyBeHittedEff", 80, data);
        }

        public static void ShowDropGoldEntity(this EntityComponent entityComponent, GameEntityData data)
        {
            entityComponent.ShowEntity(data.Id, typeof(DropGoldLogic), data.AssetPath, "DropGold", 80, data);
        }

        public static void ShowGoldNumEntity(this EntityComponent entityComponent, GameEntityData data)
        {
            entityComponent.ShowEntity(data.Id, typeof(DropGoldNumLogic), data.AssetPath, "DropGoldNum", 80, data);
        }

        public static void ShowDropTargetItemEntity(this EntityComponent entityComponent, GameEntityData data)
        {
            entityComponent.ShowEntity(data.Id, typeof(DropWithTargetLogic), data.AssetPath, "DropTargetItem", 80, data);
        }

        /// <summary>
        /// The caller chooses the logic type, but every entity shown here goes into the "DropGold"
        /// group whatever that type is.
        /// </summary>
        public static void ShowDropEntity(this EntityComponent entityComponent, GameEntityData data, Type DropLogicType)
        {
            entityComponent.ShowEntity(data.Id, DropLogicType, data.AssetPath, "DropGold", 80, data);
        }

        public static void ShowTurntableEffect(this EntityComponent entityComponent, GameEntityData data)
        {
            entityComponent.ShowEntity(data.Id, typeof(TurntableLogic), data.AssetPath, "Turntable", 80, data);
        }

        public static void ShowSoGreatEffect(this EntityComponent entityComponent, GameEntityData data)
        {
            entityComponent.ShowEntity(data.Id, typeof(SoGreatLogic), data.AssetPath, "SoGreat", 80, data);
        }

        public static void ShowScrollBackground(this EntityComponent entityComponent, GameEntityData data)
        {
            entityComponent.ShowEntity(data.Id, typeof(ScrollBackgroundLogic), AssetUtility.GetBackgroundAsset(data.AssetPath), "Background", 50, data);
        }

        public static void ShowMissileBombEffect(this EntityComponent entityComponent, GameEntityData data)
        {
            entityComponent.ShowEntity(data.Id, typeof(MissileBombLogic), data.AssetPath, "MissileBomb", 80, data);
        }

        /// <summary>
        /// One counter is shared by all callers, and the EntityComponent passed to GenerateSerialId
        /// is not used.
        /// </summary>
        private static int s_SerialId = 0;
        public static int GenerateSerialId(this EntityComponent entityComponent)
        {
            // Pre-decrement makes the first id -1, then -2, then -3, so ids from here stay below
            // zero.
            return --s_SerialId;//取负值发生器
        }
    }
}
