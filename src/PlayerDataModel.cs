/*
 * Keeps a player's account values, their in-game item counts and the stats of their current
 * aircraft in one model that scripts call into. Server data arrives through the PlayerServer*
 * classes and the Set... methods, which mostly write through properties into the shared
 * m_PlayerData store. Item counts live in a private ConstSpecialGameGoodsInfo that two parallel
 * families of get, set and add methods edit by goods ID. Aircraft stats come from a protobuf
 * config file under StreamingAssets, which several members reopen and deserialize on every call,
 * matching entries by AircraftID. One hard-coded aircraft ID, 630301, skips the config and uses
 * its own stack-based fields instead.
 */
using System.Collections.Generic;
using System.IO;
using Melladex.UserData;
using ProtoBuf;
using UnityEngine;

namespace Galvaro
{

    /// <summary>
    /// Equipment levels sent by the server; SetPlayerServerAircraftDataInfo copies them into the
    /// attack, HP and bullet-speed level fields of m_PlayerData.
    /// </summary>
    public class PlayerServerAircraftData
    {
        /// <summary>
        /// A new instance starts at level 0 for all three fields.
        /// </summary>
        public int AtkLeve = 0;
        public int HP_Level = 0;
        public int SpeedLeve = 0;
    }

    /// <summary>
    /// Server snapshot of account values, applied in one pass by SetPlayerServerBasicDataInfo,
    /// where vipLeftTime feeds VIPLeftEffectiveDays and the two gun indexes are cast from int to
    /// uint.
    /// </summary>
    public class PlayerServerBasicData
    {
        /// <summary>
        /// Money, SecondMoney and Redpacket are long and reach the long-typed properties unchanged;
        /// the other numeric fields are int.
        /// </summary>
        public long Money;
        public long SecondMoney;
        public int vipLevel;
        public int vipLeftTime;
        public int vipExp;
        public long Redpacket;
        public int NewGuideProgress;
        public string Nick;
        public int AvatarPicIndex;
        public int GunIdx;
        public int MaxGunIdx;
    }

    /// <summary>
    /// Carries aircraft stats in both directions. GetPlayerAircraftInfo fills only AircraftID,
    /// FireSpeed, Attack and BulletValue from config, and SetPlayerAircraftInfo reads it as input.
    /// For aircraft 630301, SetPlayerAircraftInfo reads FireSpeed, Attack and the four level fields
    /// as counters rather than as stats.
    /// </summary>
    public class PlayerAircraftInfo
    {
        public int AircraftID;
        public int MoveSpeed;
        public int AttackLevel;
        public int Attack;
        public int HPLevel;
        public int HP;
        public int FireSpeedLevel;
        public float FireSpeed;
        public float MoneyFireSpeed;
        public int BulletValue;      
    }

    //游戏中特殊道具存储
    public class ConstSpecialGameGoodsInfo
    {
        /// <summary>
        /// Each field here maps to exactly one goods ID constant in the switches of this class. The
        /// ...EnergyTime and ...Value fields come in pairs for the same feature, and all of them
        /// are long, so server counts pass through without narrowing.
        /// </summary>
        public long HandNumValue; //抓鱼符，通用
        public long LuckyValue;//幸运钻,龙舟老虎机 通用
        public long DrinkValue;//美酒进度条 龙舟老虎机
        public long HotValue;//养鱼能量
        public long BasketValue;//捞鱼篮
        public long FinalPartEnergyTime;//最终奥义能量剩余时间
        public long FinalPartValue; //最终奥义次数
        public long BananaKingPartEnergyTime; //香蕉王者能量剩余时间
        public long BananaKingValue;    //香蕉王者次数
        public long GodGunEnergyTime;   //诸葛神弩能量剩余时间
        public long GodGunValue;    //诸葛神弩次数
        public long GunOfPhysicsEnergyTime; //物理炮能量剩余时间
        public long GunOfPhysicsValue;  //物理炮次数
        public long RedEnvelopeMultipleEnergyTime;  //变倍红包雨能量剩余时间
        public long RedEnvelopeMultipleValue;   //变倍红包雨次数
        public long BerserkBarEnergyTime;   //狂暴金条能量剩余时间
        public long BerserkBarValue;    //狂暴金条次数
        public long KillDragonEnergyTime;   //屠龙能量剩余时间
        public long KillDragonValue;    //屠龙次数
        public long StarValue;//海星符
        public long BombValue;//传统炸弹
        public long RocketValue;//追踪弹头
    }

    /// <summary>
    /// 玩家数据模型
    /// </summary>
    public partial class PlayerDataModel
    {
        /// <summary>
        /// Backing store for the forwarding properties and the aircraft methods. It has to be set
        /// before any of them runs, because each one dereferences it and throws
        /// NullReferenceException on null.
        /// </summary>
        private PlayerData m_PlayerData;        
        /// <summary>
        /// Created at construction, so the item methods work before any server sync;
        /// ClearSpecialGameinfo swaps in a fresh instance to reset every count.
        /// </summary>
        private ConstSpecialGameGoodsInfo m_specialGameData = new ConstSpecialGameGoodsInfo();

        /// <summary>
        /// 设置玩家服务器的基础数据
        /// </summary>
        /// <param name="playerServerData"></param>
        public void SetPlayerServerBasicDataInfo(PlayerServerBasicData playerServerData) {
          
            //设置当前炮台值
            GunIndex = (uint)playerServerData.GunIdx;
            // Both indexes are cast from int to uint. In the default unchecked context a negative
            // value such as -1 becomes 4294967295 instead of throwing.
            MaxGunIndex = (uint)playerServerData.MaxGunIdx;            
            // Each assignment below goes through a property setter that forwards to an
            // m_PlayerData Set... method. NickName and AvatarIndex are the exception: they are
            // stored in this model's own auto-properties.
            Money = playerServerData.Money;
            SecondMoney = playerServerData.SecondMoney;
            VIPLevel = playerServerData.vipLevel;
            VIPLeftEffectiveDays = playerServerData.vipLeftTime;
            VIPExp = playerServerData.vipExp;
            Redpacket = playerServerData.Redpacket;
            NewGuideProgress = playerServerData.NewGuideProgress;
            NickName = playerServerData.Nick;
            AvatarIndex = playerServerData.AvatarPicIndex;
        }

        /// <summary>
        /// 设置物品个数
        /// </summary>
        /// <param name="itemInfo"></param>
        public void SetPlayerServerItemInfo(Dictionary<int, long> itemInfo) {

            //客户端的物品信息不变，服务器同步回来的覆盖老数据
            m_specialGameData.HandNumValue = itemInfo[GameConstDefine.CONST_GOODS_CRABHAND];
            // The dictionary must hold all 22 goods IDs. A missing key throws KeyNotFoundException
            // partway through, which leaves earlier fields overwritten and later ones unchanged;
            // extra keys are ignored.
            m_specialGameData.LuckyValue = itemInfo[GameConstDefine.CONST_GOODS_LUCKY];
            m_specialGameData.DrinkValue = itemInfo[GameConstDefine.CONST_GOODS_WINELINE];
            m_specialGameData.HotValue = itemInfo[GameConstDefine.CONST_GOODS_ENERGY];
            m_specialGameData.BasketValue = itemInfo[GameConstDefine.CONST_GOODS_FISHBASKET];
            m_specialGameData.FinalPartEnergyTime = itemInfo[GameConstDefine.CONST_GOODS_FINALPARTENERGYTIME];
            m_specialGameData.FinalPartValue = itemInfo[GameConstDefine.CONST_GOODS_FINALPARTENERGY];
            m_specialGameData.BananaKingPartEnergyTime = itemInfo[GameConstDefine.CONST_GOODS_BANANAKINGPARTENERGYTIME];
            m_specialGameData.BananaKingValue = itemInfo[GameConstDefine.CONST_GOODS_BANANAKINGPARTENERGY];
            m_specialGameData.GodGunEnergyTime = itemInfo[GameConstDefine.CONST_GOODS_GODGUNENERGYTIME];
            m_specialGameData.GodGunValue = itemInfo[GameConstDefine.CONST_GOODS_GODGUNENERGY];
            m_specialGameData.GunOfPhysicsEnergyTime = itemInfo[GameConstDefine.CONST_GOODS_GUNPHYSICSENERGYTIME];
            m_specialGameData.GunOfPhysicsValue = itemInfo[GameConstDefine.CONST_GOODS_GUNPHYSICSENERGY];
            m_specialGameData.RedEnvelopeMultipleEnergyTime = itemInfo[GameConstDefine.CONST_GOODS_REDENVELOPEMULTIPLEENERGYTIME];
            m_specialGameData.RedEnvelopeMultipleValue = itemInfo[GameConstDefine.CONST_GOODS_REDENVELOPEMULTIPLEENERGY];
            m_specialGameData.BerserkBarEnergyTime = itemInfo[GameConstDefine.CONST_GOODS_BERSERKBARENERGYTIME];
            m_specialGameData.BerserkBarValue = itemInfo[GameConstDefine.CONST_GOODS_BERSERKBARENERGY];
            m_specialGameData.KillDragonEnergyTime = itemInfo[GameConstDefine.CONST_GOODS_KILLDRAGONENERGYTIME];
            m_specialGameData.KillDragonValue = itemInfo[GameConstDefine.CONST_GOODS_KILLDRAGONENERGY];
            m_specialGameData.StarValue = itemInfo[GameConstDefine.CONST_GOODS_STAR];
            m_specialGameData.BombValue = itemInfo[GameConstDefine.CONST_GOODS_BOMB];
            m_specialGameData.RocketValue = itemInfo[GameConstDefine.CONST_GOODS_ROCKET];
        }

        /// <summary>
        /// 添加服务器同步过来每次增量物品个数
        /// </summary>
        public void AddItemCount(int goodsID, long addCount) {

            // Scratch value used only by the two capped cases; every other case adds directly.
            long currentCount = 0;
            // Unknown goods IDs fall to the default branch and change nothing. A negative addCount
            // subtracts, and no case stops a count from going below zero.
            switch (goodsID) {

                case GameConstDefine.CONST_GOODS_CRABHAND:
                    // Plain addition in every uncapped case; the sum is stored even when negative.
                    m_specialGameData.HandNumValue = m_specialGameData.HandNumValue + addCount;
                break;
                case GameConstDefine.CONST_GOODS_LUCKY:
                    m_specialGameData.LuckyValue = m_specialGameData.LuckyValue + addCount;
                break;
                case GameConstDefine.CONST_GOODS_WINELINE:
                    currentCount = m_specialGameData.DrinkValue + addCount;
                    // Drink and Hot are capped at 1000 only from above, so 950 + 80 = 1030 is
                    // stored as 1000 while a negative sum is stored as it is. AddSpecialGameInfo
                    // has no such cap, and SetItemCount can store more than 1000.
                    m_specialGameData.DrinkValue = currentCount > 1000 ? 1000 : currentCount;
                break;
                case GameConstDefine.CONST_GOODS_ENERGY:
                    currentCount = m_specialGameData.HotValue + addCount;
                    m_specialGameData.HotValue = currentCount > 1000 ? 1000 : currentCount;
                break;
                case GameConstDefine.CONST_GOODS_FISHBASKET:
                    m_specialGameData.BasketValue = m_specialGameData.BasketValue + addCount;
                break;
                case GameConstDefine.CONST_GOODS_FINALPARTENERGYTIME:
                    m_specialGameData.FinalPartEnergyTime = m_specialGameData.FinalPartEnergyTime + addCount;
                break;
                case GameConstDefine.CONST_GOODS_FINALPARTENERGY:
                    m_specialGameData.FinalPartValue = m_specialGameData.FinalPartValue + addCount;
                break;
                case GameConstDefine.CONST_GOODS_BANANAKINGPARTENERGYTIME:
                  m_specialGameData.BananaKingPartEnergyTime = m_specialGameData.BananaKingPartEnergyTime + addCount;
                break;
                case GameConstDefine.CONST_GOODS_BANANAKINGPARTENERGY:
                    m_specialGameData.BananaKingValue = m_specialGameData.BananaKingValue + addCount;
                break;
                case GameConstDefine.CONST_GOODS_GODGUNENERGYTIME:
                    m_specialGameData.GodGunEnergyTime = m_specialGameData.GodGunEnergyTime + addCount;
                break;
                case GameConstDefine.CONST_GOODS_GODGUNENERGY:
                    m_specialGameData.GodGunValue = m_specialGameData.GodGunValue + addCount;
                break;
                case GameConstDefine.CONST_GOODS_GUNPHYSICSENERGYTIME:
                    m_specialGameData.GunOfPhysicsEnergyTime = m_specialGameData.GunOfPhysicsEnergyTime + addCount;
                break;
                case GameConstDefine.CONST_GOODS_GUNPHYSICSENERGY:
                    m_specialGameData.GunOfPhysicsValue = m_specialGameData.GunOfPhysicsValue + addCount;
                break;
                case GameConstDefine.CONST_GOODS_REDENVELOPEMULTIPLEENERGYTIME:
                    m_specialGameData.RedEnvelopeMultipleEnergyTime = m_specialGameData.RedEnvelopeMultipleEnergyTime + addCount;
                break;
                case GameConstDefine.CONST_GOODS_REDENVELOPEMULTIPLEENERGY:
                    m_specialGameData.RedEnvelopeMultipleValue = m_specialGameData.RedEnvelopeMultipleValue + addCount;
                break;
                case GameConstDefine.CONST_GOODS_BERSERKBARENERGYTIME:
                    m_specialGameData.BerserkBarEnergyTime = m_specialGameData.BerserkBarEnergyTime + addCount;
                break;
                case GameConstDefine.CONST_GOODS_BERSERKBARENERGY:
                    m_specialGameData.BerserkBarValue = m_specialGameData.BerserkBarValue + addCount;
                break;
                case GameConstDefine.CONST_GOODS_KILLDRAGONENERGYTIME:
                    m_specialGameData.KillDragonEnergyTime = m_specialGameData.KillDragonEnergyTime + addCount;
                break;
                case GameConstDefine.CONST_GOODS_KILLDRAGONENERGY:
                    m_specialGameData.KillDragonValue = m_specialGameData.KillDragonValue + addCount;
                break;
                case GameConstDefine.CONST_GOODS_STAR:
                    m_specialGameData.StarValue = m_specialGameData.StarValue + addCount;
                break;
                case GameConstDefine.CONST_GOODS_BOMB:
                    m_specialGameData.BombValue = m_specialGameData.BombValue + addCount;
                break;
                case GameConstDefine.CONST_GOODS_ROCKET:
                    m_specialGameData.RocketValue = m_specialGameData.RocketValue + addCount;
                break;
                default:
                break;
            }
        }

        /// <summary>
        /// 设置服务器同步过来的物品个数
        /// </summary>
        public void SetItemCount(int goodsID, long intItemCount) {

            // Overwrites one count with the server value and ignores unknown IDs. Unlike
            // AddItemCount, it applies no 1000 cap to Drink or Hot.
            switch (goodsID) {

                case GameConstDefine.CONST_GOODS_CRABHAND:
                    m_specialGameData.HandNumValue = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_LUCKY:
                    m_specialGameData.LuckyValue = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_WINELINE:
                    m_specialGameData.DrinkValue = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_ENERGY:
                    m_specialGameData.HotValue = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_FISHBASKET:
                    m_specialGameData.BasketValue = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_FINALPARTENERGYTIME:
                    m_specialGameData.FinalPartEnergyTime = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_FINALPARTENERGY:
                    m_specialGameData.FinalPartValue = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_BANANAKINGPARTENERGYTIME:
                    m_specialGameData.BananaKingPartEnergyTime = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_BANANAKINGPARTENERGY:
                    m_specialGameData.BananaKingValue = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_GODGUNENERGYTIME:
                    m_specialGameData.GodGunEnergyTime = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_GODGUNENERGY:
                    m_specialGameData.GodGunValue = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_GUNPHYSICSENERGYTIME:
                    m_specialGameData.GunOfPhysicsEnergyTime = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_GUNPHYSICSENERGY:
                    m_specialGameData.GunOfPhysicsValue = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_REDENVELOPEMULTIPLEENERGYTIME:
                    m_specialGameData.RedEnvelopeMultipleEnergyTime = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_REDENVELOPEMULTIPLEENERGY:
                    m_specialGameData.RedEnvelopeMultipleValue = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_BERSERKBARENERGYTIME:
                    m_specialGameData.BerserkBarEnergyTime = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_BERSERKBARENERGY:
                    m_specialGameData.BerserkBarValue = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_KILLDRAGONENERGYTIME:
                    m_specialGameData.KillDragonEnergyTime = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_KILLDRAGONENERGY:
                    m_specialGameData.KillDragonValue = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_STAR:
                    m_specialGameData.StarValue = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_BOMB:
                    m_specialGameData.BombValue = intItemCount;
                break;
                case GameConstDefine.CONST_GOODS_ROCKET:
                    m_specialGameData.RocketValue = intItemCount;
                break;
                default:
                break;
            }
        }

        /// <summary>
        /// 获得道具的个数
        /// </summary>
        public long GetItemCount(int goodsID) {

            // Returns 0 for an unknown goods ID, so callers cannot tell an unknown ID from an item
            // the player has none of. The mapping is the same as in GetGameSpecialData.
            switch (goodsID) {

                case GameConstDefine.CONST_GOODS_CRABHAND:
                    return m_specialGameData.HandNumValue;
                case GameConstDefine.CONST_GOODS_LUCKY:
                    return m_specialGameData.LuckyValue;
                case GameConstDefine.CONST_GOODS_WINELINE:
                    return m_specialGameData.DrinkValue;
                case GameConstDefine.CONST_GOODS_ENERGY:
                    return m_specialGameData.HotValue;
                case GameConstDefine.CONST_GOODS_FISHBASKET:
                    return m_specialGameData.BasketValue;
                case GameConstDefine.CONST_GOODS_FINALPARTENERGYTIME:
                    return m_specialGameData.FinalPartEnergyTime;
                case GameConstDefine.CONST_GOODS_FINALPARTENERGY:
                    return m_specialGameData.FinalPartValue;
                case GameConstDefine.CONST_GOODS_BANANAKINGPARTENERGYTIME:
                    return m_specialGameData.BananaKingPartEnergyTime;
                case GameConstDefine.CONST_GOODS_BANANAKINGPARTENERGY:
                    return m_specialGameData.BananaKingValue;
                case GameConstDefine.CONST_GOODS_GODGUNENERGYTIME:
                    return m_specialGameData.GodGunEnergyTime;
                case GameConstDefine.CONST_GOODS_GODGUNENERGY:
                    return m_specialGameData.GodGunValue;
                case GameConstDefine.CONST_GOODS_GUNPHYSICSENERGYTIME:
                    return m_specialGameData.GunOfPhysicsEnergyTime;
                case GameConstDefine.CONST_GOODS_GUNPHYSICSENERGY:
                    return m_specialGameData.GunOfPhysicsValue;
                case GameConstDefine.CONST_GOODS_REDENVELOPEMULTIPLEENERGYTIME:
                    return m_specialGameData.RedEnvelopeMultipleEnergyTime;
                case GameConstDefine.CONST_GOODS_REDENVELOPEMULTIPLEENERGY:
                    return m_specialGameData.RedEnvelopeMultipleValue;
                case GameConstDefine.CONST_GOODS_BERSERKBARENERGYTIME:
                    return m_specialGameData.BerserkBarEnergyTime;
                case GameConstDefine.CONST_GOODS_BERSERKBARENERGY:
                    return m_specialGameData.BerserkBarValue;
                case GameConstDefine.CONST_GOODS_KILLDRAGONENERGYTIME:
                    return m_specialGameData.KillDragonEnergyTime;
                case GameConstDefine.CONST_GOODS_KILLDRAGONENERGY:
                    return m_specialGameData.KillDragonValue;
                case GameConstDefine.CONST_GOODS_STAR:
                    return m_specialGameData.StarValue;
                case GameConstDefine.CONST_GOODS_BOMB:
                    return m_specialGameData.BombValue;
                case GameConstDefine.CONST_GOODS_ROCKET:
                    return m_specialGameData.RocketValue;
                default:
                return 0;
            }
        }

        /// <summary>
        /// 获得某个炮台属性信息
        /// </summary>
        public PlayerAircraftInfo GetPlayerAircraftInfo(int AircraftID) {

            // Stays null, and is returned as null, when no config entry has the requested ID.
            PlayerAircraftInfo aircraftInfo = null;
            // The config file is opened and fully deserialized with protobuf-net on every call;
            // File.Open throws if the file is absent.
            string configFile = Path.Combine(Application.streamingAssetsPath, "Config/AircraftInfoConfig.bytes");
            using (FileStream agentFile = File.Open(configFile, FileMode.Open, FileAccess.Read, FileShare.Read)) {

                HrCommonTools.BulletAircraftInfoArray aircraftInfoArray = Serializer.Deserialize<HrCommonTools.BulletAircraftInfoArray>(agentFile);
                // Linear scan in which the first entry with a matching AircraftID wins and break
                // ends the search.
                for (int i = 0; i < aircraftInfoArray.infoArray.Count; i++) {

                    if (aircraftInfoArray.infoArray[i].AircraftID != AircraftID) {
                        continue;
                    }

                    // A new object on each call, filled only where a match exists; MoveSpeed, the
                    // level fields, HP and MoneyFireSpeed stay 0.
                    aircraftInfo = new PlayerAircraftInfo();
                    aircraftInfo.AircraftID = aircraftInfoArray.infoArray[i].AircraftID;                    
                    // FireSpeed is 10000 divided by the entry's BulletInterval in float
                    // arithmetic. An interval of 250 gives 40, and an interval of 0 gives positive
                    // infinity rather than an exception.
                    aircraftInfo.FireSpeed = 10000f / aircraftInfoArray.infoArray[i].BulletInterval;
                    aircraftInfo.Attack = aircraftInfoArray.infoArray[i].Damage;
                    aircraftInfo.BulletValue = aircraftInfoArray.infoArray[i].BulletValue;
                    break;
                }
            }
            // Null when nothing matched, so callers must check before reading fields.
            return aircraftInfo;
        }

        /// <summary>
        /// 设置某个炮台属性信息
        /// </summary>
        public void SetPlayerAircraftInfo(int AircraftID,PlayerAircraftInfo aircraftInfo) {
            
            // Aircraft 630301 skips the config: the incoming fields set m_PlayerData's values for
            // this aircraft directly, and the method returns early. A null aircraftInfo throws
            // NullReferenceException in this branch.
            if (AircraftID == 630301) {

                // The max clamps a negative FireSpeed to 0, and the long cast truncates fractions,
                // so 12.7 becomes 12.
                m_PlayerData.m_leftGodGunTime = (long)Mathf.Max(aircraftInfo.FireSpeed, 0);
                // Floor of 10: an Attack of 4 stores 10, and an Attack of 25 stores 25.
                m_PlayerData.m_godGunPerTime = Mathf.Max(10f, aircraftInfo.Attack);
                // MoveSpeed, AttackLevel, HPLevel and FireSpeedLevel are each clamped to 0..10,
                // and AddGodGun is called that many times, so the four loops make between 0 and 40
                // calls. For example, levels 3, 12, -1 and 5 give 3 + 10 + 0 + 5 = 18 calls.
                for (int i = 0; i < Mathf.Clamp(aircraftInfo.MoveSpeed,0, 10); ++i) {
                    AddGodGun();
                }

                for (int i = 0; i < Mathf.Clamp(aircraftInfo.AttackLevel, 0, 10); ++i)
                {
                    AddGodGun();
                }

                for (int i = 0; i < Mathf.Clamp(aircraftInfo.HPLevel, 0, 10); ++i)
                {
                    AddGodGun();
                }

                for (int i = 0; i < Mathf.Clamp(aircraftInfo.FireSpeedLevel, 0, 10); ++i)
                {
                    AddGodGun();
                }
                // Returning here skips the config lookup entirely for this aircraft.
                return;
            }

            // Every other aircraft takes its stats from its config entry; if none matches, neither
            // aircraftInfo nor m_PlayerData changes.
            string configFile = Path.Combine(Application.streamingAssetsPath, "Config/AircraftInfoConfig.bytes");

            using (FileStream agentFile = File.Open(configFile, FileMode.Open, FileAccess.Read, FileShare.Read)) {

              HrCommonTools.BulletAircraftInfoArray aircraftInfoArray = Serializer.Deserialize<HrCommonTools.BulletAircraftInfoArray>(agentFile);
              for (int i = 0; i < aircraftInfoArray.infoArray.Count; i++) {

                if (aircraftInfoArray.infoArray[i].AircraftID != AircraftID) {
                    continue;
                }

                // The caller's aircraftInfo is overwritten in place with config values, so the
                // caller sees them after the call. Its MoveSpeed is not overwritten and is used
                // below.
                aircraftInfo.AircraftID = aircraftInfoArray.infoArray[i].AircraftID;                    
                aircraftInfo.FireSpeed = 10000f / aircraftInfoArray.infoArray[i].BulletInterval;
                aircraftInfo.Attack = aircraftInfoArray.infoArray[i].Damage;
                aircraftInfo.BulletValue = aircraftInfoArray.infoArray[i].BulletValue;


                    // Both net levels receive the same BulletValue, and the deadly boom range
                    // comes from the caller's MoveSpeed rather than from config.
                    m_PlayerData.m_maxNetLevel = aircraftInfo.BulletValue;
                    m_PlayerData.m_minNetLevel = aircraftInfo.BulletValue;
                    m_PlayerData.m_normalDeadlyBoomPower = aircraftInfo.Attack;
                    m_PlayerData.m_normalDeadlyBoomRange = aircraftInfo.MoveSpeed;
                    // FireSpeed times 1000, truncated to int: an interval of 250 gives FireSpeed
                    // 40 and an auto-fire time of 40000.
                    m_PlayerData.m_autoFireTime = (int)(aircraftInfo.FireSpeed * 1000);
                    // Stops at the first matching entry, so later entries with the same ID are
                    // ignored.
                    break;
            }

            }   
        }

        /// <summary>
        /// 设置服务器同步过来玩家炮台的信息
        /// </summary>
        public void SetPlayerServerAircraftDataInfo(PlayerServerAircraftData equipInfo) {

            // The levels come from the server message. The stat values below come from the config
            // entry of the aircraft currently held in m_PlayerData, found through the AircraftID
            // property, not through equipInfo.
            m_PlayerData.m_attackLevel = (int)equipInfo.AtkLeve;
            m_PlayerData.m_hPLevel = (int)equipInfo.HP_Level;
            m_PlayerData.m_bulletSpeedLevel = (int)equipInfo.SpeedLeve;

            string configFile = Path.Combine(Application.streamingAssetsPath, "Config/AircraftInfoConfig.bytes");
            using (FileStream agentFile = File.Open(configFile, FileMode.Open, FileAccess.Read, FileShare.Read)) {

                // Same file and lookup as GetPlayerAircraftInfo, reread on each sync.
                HrCommonTools.BulletAircraftInfoArray aircraftInfoArray = Serializer.Deserialize<HrCommonTools.BulletAircraftInfoArray>(agentFile);
                for (int i = 0; i < aircraftInfoArray.infoArray.Count; i++) {

                    // If no entry matches, the four value fields keep what they held before, while
                    // the levels above have already been updated.
                    if (aircraftInfoArray.infoArray[i].AircraftID != AircraftID) {
                        continue;
                    }
                    // Config Damage becomes the base attack, which the Attack property multiplies
                    // by the truncated factor.
                    m_PlayerData.m_aircraftAttackValue = aircraftInfoArray.infoArray[i].Damage;
                    m_PlayerData.m_aircraftHPValue = aircraftInfoArray.infoArray[i].HP;
                    m_PlayerData.m_aircraftSpeedValue = aircraftInfoArray.infoArray[i].MaxSpeed;
                    // Stored as the raw interval; the FireSpeed property converts it to 10000 /
                    // interval when read.
                    m_PlayerData.m_aircraftBulletIntervalValue = aircraftInfoArray.infoArray[i].BulletInterval;
                    break;
                }
            }
          }

        /// <summary>
        /// 升级炮台属性
        /// </summary>
        public void UpgradePlayerAircraftAttribute(int attrType,int level,int attrValue) {

            HrLog.Error("UpgradeAttribute attrType = >{0} level=>{1} attrValue=>{2}", attrType, level, attrValue);
            // SetEquipLevel runs for every attrType, including types the switch does not handle.
            // An unknown type therefore still records the level there while m_PlayerData stays
            // unchanged.
            Galvaro.UserData.m_DataMelladexAgent.SetEquipLevel(attrType, level);
            switch (attrType) {

                // Each handled type updates a level and a stat value together. The stat value
                // comes straight from the caller and is not compared with config.
                case GameConstDefine.CONST_ASSIST_EQUIPTYPE_ATTACK:
                    m_PlayerData.m_attackLevel = level;
                    m_PlayerData.m_aircraftAttackValue = attrValue;
                    break;
                case GameConstDefine.CONST_ASSIST_EQUIPTYPE_HP:
                    m_PlayerData.m_hPLevel = level;
                    m_PlayerData.m_aircraftHPValue = attrValue;
                    break;
                case GameConstDefine.CONST_ASSIST_EQUIPTYPE_SPEED:
                    m_PlayerData.m_bulletSpeedLevel = level;
                    // attrValue is stored as the bullet interval, so FireSpeed becomes 10000 /
                    // attrValue; a value of 200 gives 50.
                    m_PlayerData.m_aircraftBulletIntervalValue = attrValue;
                    break;
                case GameConstDefine.CONST_ASSIST_EQUIPTYPE_SPEEDUPEXP:
                    // Experience is cumulative: attrValue is added to the current m_speedUpExp,
                    // and level is not used in this case.
                    m_PlayerData.SetSpeedUpExp(m_PlayerData.m_speedUpExp + attrValue);
                 break;
            }
        }

        /// <summary>
        /// 清除游戏中道具的数据信息
        /// </summary>
        public void ClearSpecialGameinfo() {
            // Replaces the whole object, which sets every count back to 0 in one step.
            m_specialGameData = new ConstSpecialGameGoodsInfo();
        }

        /// <summary>
        /// 初始化游戏中保存的道具数据
        /// </summary>
        public void InitGameSpecialGameInfo(Dictionary<int,long>gameInfo) {
        
            // Same full overwrite as SetPlayerServerItemInfo. All 22 goods IDs must be present, or
            // KeyNotFoundException stops the copy partway; a null dictionary throws before any
            // field changes.
            m_specialGameData.HandNumValue = gameInfo[GameConstDefine.CONST_GOODS_CRABHAND];
            m_specialGameData.LuckyValue = gameInfo[GameConstDefine.CONST_GOODS_LUCKY];
            m_specialGameData.DrinkValue = gameInfo[GameConstDefine.CONST_GOODS_WINELINE];
            m_specialGameData.HotValue = gameInfo[GameConstDefine.CONST_GOODS_ENERGY];
            m_specialGameData.BasketValue = gameInfo[GameConstDefine.CONST_GOODS_FISHBASKET];
            m_specialGameData.FinalPartEnergyTime = gameInfo[GameConstDefine.CONST_GOODS_FINALPARTENERGYTIME];
            m_specialGameData.FinalPartValue = gameInfo[GameConstDefine.CONST_GOODS_FINALPARTENERGY];
            m_specialGameData.BananaKingPartEnergyTime = gameInfo[GameConstDefine.CONST_GOODS_BANANAKINGPARTENERGYTIME];
            m_specialGameData.BananaKingValue = gameInfo[GameConstDefine.CONST_GOODS_BANANAKINGPARTENERGY];
            m_specialGameData.GodGunEnergyTime = gameInfo[GameConstDefine.CONST_GOODS_GODGUNENERGYTIME];
            m_specialGameData.GodGunValue = gameInfo[GameConstDefine.CONST_GOODS_GODGUNENERGY];
            m_specialGameData.GunOfPhysicsEnergyTime = gameInfo[GameConstDefine.CONST_GOODS_GUNPHYSICSENERGYTIME];
            m_specialGameData.GunOfPhysicsValue = gameInfo[GameConstDefine.CONST_GOODS_GUNPHYSICSENERGY];
            m_specialGameData.RedEnvelopeMultipleEnergyTime = gameInfo[GameConstDefine.CONST_GOODS_REDENVELOPEMULTIPLEENERGYTIME];
            m_specialGameData.RedEnvelopeMultipleValue = gameInfo[GameConstDefine.CONST_GOODS_REDENVELOPEMULTIPLEENERGY];
            m_specialGameData.BerserkBarEnergyTime = gameInfo[GameConstDefine.CONST_GOODS_BERSERKBARENERGYTIME];
            m_specialGameData.BerserkBarValue = gameInfo[GameConstDefine.CONST_GOODS_BERSERKBARENERGY];
            m_specialGameData.KillDragonEnergyTime = gameInfo[GameConstDefine.CONST_GOODS_KILLDRAGONENERGYTIME];
            m_specialGameData.KillDragonValue = gameInfo[GameConstDefine.CONST_GOODS_KILLDRAGONENERGY];
            m_specialGameData.StarValue = gameInfo[GameConstDefine.CONST_GOODS_STAR];
            m_specialGameData.BombValue = gameInfo[GameConstDefine.CONST_GOODS_BOMB];
            m_specialGameData.RocketValue = gameInfo[GameConstDefine.CONST_GOODS_ROCKET];
        }

        /// <summary>
        /// 添加某个游戏道具个数
        /// </summary>
        public void AddSpecialGameInfo(int goodsID,long addValue) {
            // Same goods-to-field mapping as AddItemCount, but Drink and Hot have no 1000 cap
            // here; unknown IDs change nothing.
            switch (goodsID) {

                case GameConstDefine.CONST_GOODS_CRABHAND:
                    m_specialGameData.HandNumValue = m_specialGameData.HandNumValue + addValue;
                break;
                case GameConstDefine.CONST_GOODS_LUCKY:
                    m_specialGameData.LuckyValue = m_specialGameData.LuckyValue + addValue;
                break;
                case GameConstDefine.CONST_GOODS_WINELINE:
                    m_specialGameData.DrinkValue = m_specialGameData.DrinkValue + addValue;
                break;
                case GameConstDefine.CONST_GOODS_ENERGY:
                    m_specialGameData.HotValue = m_specialGameData.HotValue + addValue;
                break;
                case GameConstDefine.CONST_GOODS_FISHBASKET:
                    m_specialGameData.BasketValue = m_specialGameData.BasketValue + addValue;
                break;
                case GameConstDefine.CONST_GOODS_FINALPARTENERGYTIME:
                    m_specialGameData.FinalPartEnergyTime = m_specialGameData.FinalPartEnergyTime + addValue;
                break;
                case GameConstDefine.CONST_GOODS_FINALPARTENERGY:
                    m_specialGameData.FinalPartValue = m_specialGameData.FinalPartValue + addValue;
                break;
                case GameConstDefine.CONST_GOODS_BANANAKINGPARTENERGYTIME:
                    m_specialGameData.BananaKingPartEnergyTime = m_specialGameData.BananaKingPartEnergyTime + addValue;
                break;
                case GameConstDefine.CONST_GOODS_BANANAKINGPARTENERGY:
                    m_specialGameData.BananaKingValue = m_specialGameData.BananaKingValue + addValue;
                break;
                case GameConstDefine.CONST_GOODS_GODGUNENERGYTIME:
                    m_specialGameData.GodGunEnergyTime = m_specialGameData.GodGunEnergyTime + addValue;
                break;
                case GameConstDefine.CONST_GOODS_GODGUNENERGY:
                    m_specialGameData.GodGunValue = m_specialGameData.GodGunValue + addValue;
                break;
                case GameConstDefine.CONST_GOODS_GUNPHYSICSENERGYTIME:
                    m_specialGameData.GunOfPhysicsEnergyTime = m_specialGameData.GunOfPhysicsEnergyTime + addValue;
                break;
                case GameConstDefine.CONST_GOODS_GUNPHYSICSENERGY:
                    m_specialGameData.GunOfPhysicsValue = m_specialGameData.GunOfPhysicsValue + addValue;
                break;
                case GameConstDefine.CONST_GOODS_REDENVELOPEMULTIPLEENERGYTIME:
                    m_specialGameData.RedEnvelopeMultipleEnergyTime = m_specialGameData.RedEnvelopeMultipleEnergyTime + addValue;
                break;
                case GameConstDefine.CONST_GOODS_REDENVELOPEMULTIPLEENERGY:
                    m_specialGameData.RedEnvelopeMultipleValue = m_specialGameData.RedEnvelopeMultipleValue + addValue;
                break;
                case GameConstDefine.CONST_GOODS_BERSERKBARENERGYTIME:
                    m_specialGameData.BerserkBarEnergyTime = m_specialGameData.BerserkBarEnergyTime + addValue;
                break;
                case GameConstDefine.CONST_GOODS_BERSERKBARENERGY:
                    m_specialGameData.BerserkBarValue = m_specialGameData.BerserkBarValue + addValue;
                break;
                case GameConstDefine.CONST_GOODS_KILLDRAGONENERGYTIME:
                    m_specialGameData.KillDragonEnergyTime = m_specialGameData.KillDragonEnergyTime + addValue;
                break;
                case GameConstDefine.CONST_GOODS_KILLDRAGONENERGY:
                    m_specialGameData.KillDragonValue = m_specialGameData.KillDragonValue + addValue;
                break;
                case GameConstDefine.CONST_GOODS_STAR:
                    m_specialGameData.StarValue = m_specialGameData.StarValue + addValue;
                    break;
                case GameConstDefine.CONST_GOODS_BOMB:
                    m_specialGameData.BombValue = m_specialGameData.BombValue + addValue;
                    break;
                case GameConstDefine.CONST_GOODS_ROCKET:
                    m_specialGameData.RocketValue = m_specialGameData.RocketValue + addValue;
                    break;
                default:
                break;
            }
        }

        /// <summary>
        /// 获取道具个数
        /// </summary>
        public long GetGameSpecialData(int goodsID) {
            
            // Same mapping as GetItemCount, including 0 for an unknown ID.
            switch (goodsID) {

                case GameConstDefine.CONST_GOODS_CRABHAND:
                    return m_specialGameData.HandNumValue;
                case GameConstDefine.CONST_GOODS_LUCKY:
                    return m_specialGameData.LuckyValue;
                case GameConstDefine.CONST_GOODS_WINELINE:
                    return m_specialGameData.DrinkValue;
                case GameConstDefine.CONST_GOODS_ENERGY:
                    return m_specialGameData.HotValue;
                case GameConstDefine.CONST_GOODS_FISHBASKET:
                    return m_specialGameData.BasketValue;
                case GameConstDefine.CONST_GOODS_FINALPARTENERGYTIME:
                    return m_specialGameData.FinalPartEnergyTime;
                case GameConstDefine.CONST_GOODS_FINALPARTENERGY:
                    return m_specialGameData.FinalPartValue;
                case GameConstDefine.CONST_GOODS_BANANAKINGPARTENERGYTIME:
                    return m_specialGameData.BananaKingPartEnergyTime;
                case GameConstDefine.CONST_GOODS_BANANAKINGPARTENERGY:
                    return m_specialGameData.BananaKingValue;
                case GameConstDefine.CONST_GOODS_GODGUNENERGYTIME:
                    return m_specialGameData.GodGunEnergyTime;
                case GameConstDefine.CONST_GOODS_GODGUNENERGY:
                    return m_specialGameData.GodGunValue;
                case GameConstDefine.CONST_GOODS_GUNPHYSICSENERGYTIME:
                    return m_specialGameData.GunOfPhysicsEnergyTime;
                case GameConstDefine.CONST_GOODS_GUNPHYSICSENERGY:
                    return m_specialGameData.GunOfPhysicsValue;
                case GameConstDefine.CONST_GOODS_REDENVELOPEMULTIPLEENERGYTIME:
                    return m_specialGameData.RedEnvelopeMultipleEnergyTime;
                case GameConstDefine.CONST_GOODS_REDENVELOPEMULTIPLEENERGY:
                    return m_specialGameData.RedEnvelopeMultipleValue;
                case GameConstDefine.CONST_GOODS_BERSERKBARENERGYTIME:
                    return m_specialGameData.BerserkBarEnergyTime;
                case GameConstDefine.CONST_GOODS_BERSERKBARENERGY:
                    return m_specialGameData.BerserkBarValue;
                case GameConstDefine.CONST_GOODS_KILLDRAGONENERGYTIME:
                    return m_specialGameData.KillDragonEnergyTime;
                case GameConstDefine.CONST_GOODS_KILLDRAGONENERGY:
                    return m_specialGameData.KillDragonValue;
                case GameConstDefine.CONST_GOODS_STAR:
                    return m_specialGameData.StarValue;
                case GameConstDefine.CONST_GOODS_BOMB:
                    return m_specialGameData.BombValue;
                case GameConstDefine.CONST_GOODS_ROCKET:
                    return m_specialGameData.RocketValue;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 保存道具个数
        /// </summary>
        public void SetGameSpecialData(int goodsID,long SpecialData) {

            // Same effect as SetItemCount: one field is overwritten, and unknown IDs are ignored.
            switch (goodsID) {

                case GameConstDefine.CONST_GOODS_CRABHAND:
                    m_specialGameData.HandNumValue = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_LUCKY:
                    m_specialGameData.LuckyValue = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_WINELINE:
                    m_specialGameData.DrinkValue = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_ENERGY:
                    m_specialGameData.HotValue = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_FISHBASKET:
                    m_specialGameData.BasketValue = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_FINALPARTENERGYTIME:
                    m_specialGameData.FinalPartEnergyTime = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_FINALPARTENERGY:
                    m_specialGameData.FinalPartValue = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_BANANAKINGPARTENERGYTIME:
                    m_specialGameData.BananaKingPartEnergyTime = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_BANANAKINGPARTENERGY:
                    m_specialGameData.BananaKingValue = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_GODGUNENERGYTIME:
                    m_specialGameData.GodGunEnergyTime = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_GODGUNENERGY:
                    m_specialGameData.GodGunValue = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_GUNPHYSICSENERGYTIME:
                    m_specialGameData.GunOfPhysicsEnergyTime = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_GUNPHYSICSENERGY:
                    m_specialGameData.GunOfPhysicsValue = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_REDENVELOPEMULTIPLEENERGYTIME:
                    m_specialGameData.RedEnvelopeMultipleEnergyTime = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_REDENVELOPEMULTIPLEENERGY:
                    m_specialGameData.RedEnvelopeMultipleValue = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_BERSERKBARENERGYTIME:
                    m_specialGameData.BerserkBarEnergyTime = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_BERSERKBARENERGY:
                    m_specialGameData.BerserkBarValue = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_KILLDRAGONENERGYTIME:
                    m_specialGameData.KillDragonEnergyTime = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_KILLDRAGONENERGY:
                    m_specialGameData.KillDragonValue = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_STAR:
                    m_specialGameData.StarValue = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_BOMB:
                    m_specialGameData.BombValue = SpecialData;
                break;
                case GameConstDefine.CONST_GOODS_ROCKET:
                    m_specialGameData.RocketValue = SpecialData;
                break;
                default:
                break;
            }
        }

        /// <summary>
        /// nick name
        /// </summary>
        public string NickName { set; get; }

        /// <summary>
        /// Like NickName, kept in this model rather than in m_PlayerData, so it holds whatever
        /// SetPlayerServerBasicDataInfo or a script assigned last.
        /// </summary>
        public int AvatarIndex { set; get; }

        /// <summary>
        /// Player UserID
        /// </summary>
        public ulong UserID
        {
            get {
                // Read-only here; this model never changes the ID.
                return m_PlayerData.UserID;
            }
        }

        /// <summary>
        /// 金币
        /// </summary>
        public long Money
        {
            get
            {
                // Reads go to m_PlayerData each time, and this model keeps no copy of the value.
                return m_PlayerData.Money;
            }
            set
            {
                // This setter and the others below call m_PlayerData Set... methods instead of
                // writing fields, so whatever those methods do on a change also happens for script
                // writes.
                m_PlayerData.SetMoney(value);
            }
        }

        /// <summary>
        /// 第二货币
        /// </summary>
        public long SecondMoney
        {
            set
            {
                m_PlayerData.SetSecondMoney(value);
            }
            get
            {
                return m_PlayerData.SecondMoney;
            }
        }

        /// <summary>
        /// vip等级
        /// </summary>
        public int VIPLevel
        {
            set
            {
                m_PlayerData.SetVIPLevel(value);
            }
            get
            {
                return m_PlayerData.VIPLevel;
            }
        }

        /// <summary>
        /// vip有效天数
        /// </summary>
        public int VIPLeftEffectiveDays
        {
            set
            {
                m_PlayerData.SetVIPLeftEffectiveDays(value);
            }
            get
            {
                return m_PlayerData.VIPLeftEffectiveDays;
            }
        }

        /// <summary>
        /// vip经验
        /// </summary>
        public int VIPExp
        {
            set
            {
                m_PlayerData.SetVIPExp(value);
            }
            get
            {
                return m_PlayerData.VIPExp;
            }
        }

        /// <summary>
        /// 红包
        /// </summary>
        public long Redpacket
        {
            set
            {
                m_PlayerData.SetRedpacket(value);
            }
            get
            {
                return m_PlayerData.Redpacket;
            }
        }

        /// <summary>
        /// 新手引导的进度
        /// </summary>
        public int NewGuideProgress
        {
            get
            {
                // The property name differs from the m_PlayerData member it wraps, but both refer
                // to the same progress value.
                return m_PlayerData.NewBieGuideProgress;
            }
            set
            {
                m_PlayerData.SetNewbieGuideProgress(value);
            }
        }

        /// <summary>
        /// 当前炮值下标
        /// </summary>
        public uint GunIndex
        {
            get {
                return m_PlayerData.GunIndex;
            }
            set {
                // The value is passed on as given; nothing here compares it with MaxGunIndex.
                m_PlayerData.SetGunIndex(value);
            }
        }

        /// <summary>
        /// 最大炮值
        /// </summary>
        public uint MaxGunIndex
        {
            get {
                return m_PlayerData.MaxGunIndex;
            }
            set {

                m_PlayerData.SetMaxGunIndex(value);
            }
        }
       
        /// <summary>
        /// 下注金额
        /// </summary>
        public int BetValue
        {
            get
            {
                // Read-only passthrough; this model provides no way to set it.
                return m_PlayerData.BetValue;
            }
        }

        /// <summary>
        /// AircraftID
        /// </summary>
        public int AircraftID
        {
            get
            {
                // Decides both which config entry the aircraft members use and whether the 630301
                // special cases in the stat properties apply.
                return m_PlayerData.AircraftID;
            }
        }

        /// <summary>
        /// 炮台的移动速度，初始值当炮威力用
        /// </summary>
        public int MoveSpeed
        {
            get
            {
                // For 630301 the value is 20000 + m_godGunStack × 100, so a stack of 3 reads as
                // 20300. Every other aircraft returns the MaxSpeed copied from config.
                if (AircraftID == 630301) {
                    return 20000 + m_PlayerData.m_godGunStack * 100;    //基础 + 额外
                }
                return m_PlayerData.m_aircraftSpeedValue;
            }
        }

        /// <summary>
        /// 攻击等级
        /// </summary>
        public int AttackLevel
        {
            get
            {
                if (AircraftID == 630301) {
                    // 1000 plus the per-time value truncated to int, so a per-time value of 25
                    // reads as 1025.
                    return 1000 + (int)m_PlayerData.m_godGunPerTime;// 基础 + 单次的值.
                }
                return m_PlayerData.m_attackLevel;
            }
        }

        /// <summary>
        /// 攻击
        /// </summary>
        public int Attack
        {
            get
            {
                if (AircraftID == 630301) {
                    // For 630301, Attack is the stack count itself.
                    return m_PlayerData.m_godGunStack;
                }
                // The factor is truncated to int before the multiplication, so a factor of 1.9
                // multiplies by 1 and any factor below 1 gives 0.
                return m_PlayerData.m_aircraftAttackValue * (int)m_PlayerData.m_aFactor;
            }
        }

        /// <summary>
        /// HP等级
        /// </summary>
        public int HPLevel
        {
            get
            {
                if (AircraftID == 630301) {
                    // Integer division: a stack of 7 reads as HP level 1, and stacks 0 to 4 read
                    // as 0.
                    return m_PlayerData.m_godGunStack/5;
                }
                return m_PlayerData.m_hPLevel;
            }
        }

        /// <summary>
        /// HP
        /// </summary>
        public int HP
        {
            get
            {
                // No 630301 case here; this is the HP copied from config by
                // SetPlayerServerAircraftDataInfo or written by an HP upgrade.
                return m_PlayerData.m_aircraftHPValue;
            }
        }

        /// <summary>
        /// 射速等级
        /// </summary>
        public int FireSpeedLevel
        {
            get
            {
                // No 630301 case here; this is the level set by server sync or by a speed upgrade.
                return m_PlayerData.m_bulletSpeedLevel;
            }
        }

        /// <summary>
        /// 射速
        /// </summary>
        public float FireSpeed
        {
            get
            {
                if (AircraftID == 630301) {
                    // The per-time value divided by 9 in floating point; at the floor of 10 set in
                    // SetPlayerAircraftInfo it is about 1.11.
                    return  m_PlayerData.m_godGunPerTime / 9;
                }
                // Float division: an interval of 250 gives 40, and an interval of 0 gives infinity
                // rather than an exception.
                return 10000f / m_PlayerData.m_aircraftBulletIntervalValue;
            }
        }

        /// <summary>
        /// 炮倍射速
        /// </summary>
        public float MoneyFireSpeed
        {
            get
            {
                // Passthrough with no 630301 case.
                return m_PlayerData.m_moneyFactor;
            }
        }

        /// <summary>
        /// 子弹速度
        /// </summary>
        public int BulletSpeed
        {
            get
            {
                // Fixed at 500 regardless of aircraft or level.
                return 500;
            }
        }

        /// <summary>
        /// 受击无敌时间
        /// </summary>
        public float InvincibleTime
        {
            get
            {
                // Comes from a shared constant, not from per-aircraft config.
                return GameConstDefine.CONST_CAR_INVINCIBLETIME;
            }
        }
        
        /// <summary>
        /// 根据皮肤ID获取资源路径
        /// </summary>
        /// <returns></returns>
        public string AircraftAssetPath
        {
            get
            {
                // Fallback file name, used when no config entry matches the current AircraftID.
                string aircraftFileName = "Jin";
                // Every read of this property reopens and deserializes the config file.
                string configFile = Path.Combine(Application.streamingAssetsPath, "Config/AircraftInfoConfig.bytes");
                using (FileStream agentFile = File.Open(configFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The match uses the AircraftID property, which is the aircraft currently held
                    // in m_PlayerData.
                    HrCommonTools.BulletAircraftInfoArray aircraftInfoArray = Serializer.Deserialize<HrCommonTools.BulletAircraftInfoArray>(agentFile);
                    for (int i = 0; i < aircraftInfoArray.infoArray.Count; i++)
                    {
                        if (aircraftInfoArray.infoArray[i].AircraftID != AircraftID)
                        {
                            continue;
                        }
                        // The asset ID is rendered as text, so asset 12 gives
                        // Aircraft/201/12.prefab; without a match the path ends in Jin.prefab.
                        aircraftFileName = aircraftInfoArray.infoArray[i].AircraftAssetID.ToString();
                        break;
                    }
                }
                return string.Format("Aircraft/201/{0}.prefab",aircraftFileName);
            }
        }

    }
}
