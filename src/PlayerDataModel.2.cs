/*
 * Holds the local player's state in memory: account fields, coin and diamond counts, item counts,
 * the current gun and its bet value, per-aircraft upgrade data, and per-game special values.
 * Server payloads enter through the SetPlayerServer methods. These copy fields and fill derived
 * values from the aircraft-power and aircraft data tables. Setters for coins, diamonds, red
 * packets and the gun fire change events through GameEntry so listeners can refresh. Item IDs 1
 * and 2 are routed to Money and SecondMoney rather than the item store, while the red-packet count
 * lives in the item store. After SetPlayerServerAircraftDataInfo, the current aircraft object is
 * the same one stored in the per-aircraft dictionary, so in-place upgrades show up in the aircraft
 * getters.
 */
using GameConfig;
using System.Collections.Generic;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    /// <summary>
    /// 玩家模型数据
    /// </summary>
    public class PlayerDataModel
    {
        /// <summary>
        /// 玩家基本数据
        /// </summary>
        private PlayerDataInfo mPlayerDataInfo = new PlayerDataInfo();

        /// <summary>
        /// 玩家当前炮台数据
        /// </summary>
        private PlayerGunInfo mPlayerGunInfo = new PlayerGunInfo();

        /// <summary>
        /// 玩家拥有的道具信息
        /// </summary>
        private PlayerItemInfo mPlayerItemInfo = new PlayerItemInfo();

        /// <summary>
        /// 玩家当前战机数据
        /// </summary>
        private PlayerAircraftInfo mPlayerAircraftInfo = new PlayerAircraftInfo();

        /// <summary>
        /// 玩家战机数据LIST
        /// </summary>
        private Dictionary<int, PlayerAircraftInfo> mDicPlayerAircraftInfo = new Dictionary<int, PlayerAircraftInfo>();

        /// <summary>
        /// 玩家本场游戏战机表数据
        /// </summary>
        private PlayerSpecialGameInfo mPlayerSpecialGameInfo = new PlayerSpecialGameInfo();

        /// <summary>
        /// 战机基本属性表
        /// </summary>
        private DTMyAircraftData? mDataTableAttr = null;

        /// <summary>
        /// 玩家ID
        /// </summary>
        public ulong UserID
        {
            get
            {
                // Read-only here; the ID is written only by SetPlayerServerBasicDataInfo.
                return mPlayerDataInfo.UserID;
            }
        }

        /// <summary>
        /// 玩家昵称
        /// </summary>
        public string NickName
        {
            get
            {
                return mPlayerDataInfo.NickName;
            }
            set
            {
                // Only a real change is stored and forwarded to the account settings at index 0.
                // SetPlayerServerBasicDataInfo writes NickName straight into mPlayerDataInfo and
                // skips this forwarding.
                if (mPlayerDataInfo.NickName != value)
                {
                    mPlayerDataInfo.NickName = value;
                    GameEntry.GameData.AccountSettingData.SetUserNameByIndex(value, 0, true);
                }
            }
        }

        /// <summary>
        /// 玩家头像ID
        /// </summary>
        public int AvatarIndex
        {
            get
            {
                return mPlayerDataInfo.AvatarIndex;
            }
            set
            {
                if (mPlayerDataInfo.AvatarIndex != value)
                {
                    mPlayerDataInfo.AvatarIndex = value;
                }
            }
        }

        /// <summary>
        /// 金币数量
        /// </summary>
        public long Money
        {
            get
            {
                return mPlayerDataInfo.Money;
            }
            set
            {
                // Assigning the same value fires no event. The event carries the new total, not
                // the difference: Money 100 set to 150 sends 150, not 50.
                if (mPlayerDataInfo.Money != value)
                {
                    mPlayerDataInfo.Money = value;

                    //同步UI显示
                    GameEntry.GameData.AddDataChangeEvent(GameDataType.DATA_TYPE.DT_MONEY, GameDataType.VALUE_TYPE.VT_INT, 1, mPlayerDataInfo.Money, 0f, null);
                }

            }
        }

        /// <summary>
        /// 钻石数量
        /// </summary>
        public long SecondMoney
        {
            get
            {
                return mPlayerDataInfo.SecondMoney;
            }
            set
            {
                // Same pattern as Money: no event when the value is unchanged, otherwise
                // DT_SECONDMONEY with the new total.
                if (mPlayerDataInfo.SecondMoney != value)
                {
                    mPlayerDataInfo.SecondMoney = value;

                    //同步UI显示
                    GameEntry.GameData.AddDataChangeEvent(GameDataType.DATA_TYPE.DT_SECONDMONEY, GameDataType.VALUE_TYPE.VT_INT, 2, mPlayerDataInfo.SecondMoney, 0f, null);
                }
            }
        }

        /// <summary>
        /// VIP等级
        /// </summary>
        public int VIPLevel
        {
            get
            {
                return mPlayerDataInfo.VIPLevel;
            }
            set
            {
                // The VIP fields and AvatarIndex only skip unchanged writes and fire no change
                // event.
                if (mPlayerDataInfo.VIPLevel != value)
                {
                    mPlayerDataInfo.VIPLevel = value;
                }
            }
        }

        /// <summary>
        /// VIP额外再生剩余时间
        /// </summary>
        public int VIPLeftEffectiveDays
        {
            get
            {
                return mPlayerDataInfo.VIPLeftEffectiveDays;
            }
            set
            {
                if (mPlayerDataInfo.VIPLeftEffectiveDays != value)
                {
                    mPlayerDataInfo.VIPLeftEffectiveDays = value;
                }
            }
        }

        /// <summary>
        /// VIP经验
        /// </summary>
        public int VIPExp
        {
            get
            {
                return mPlayerDataInfo.VIPExp;
            }
            set
            {
                if (mPlayerDataInfo.VIPExp != value)
                {
                    mPlayerDataInfo.VIPExp = value;
                }
            }
        }

        /// <summary>
        /// RedPacket数量
        /// </summary>
        public long Redpacket
        {
            get
            {
                // The getter reads item 7 from the item store. The setter compares against that
                // same item count, so an assignment is skipped only when the count already matches.
                return GetItemCount(Constant.Item.RedPacket);
            }
            set
            {
                // The value is cast to int before SetItemCount widens it back to long, so it is
                // expected to fit in an int. SetItemCount already fires a DT_REDPACKET event for
                // this ID, and the lines below fire a second one carrying the re-read count.
                if (GetItemCount(Constant.Item.RedPacket) != value)
                {
                    SetItemCount(Constant.Item.RedPacket, (int)value);

                    //同步UI显示
#pragma warning disable CS0612
                    CSharpLuaDataChangeEventArgs ne = CSharpLuaDataChangeEventArgs.Create(GameDataType.DATA_TYPE.DT_REDPACKET, GameDataType.VALUE_TYPE.VT_INT, GetItemCount(Constant.Item.RedPacket), 0f, null);
#pragma warning restore CS0612
                    GameEntry.Event.Fire(this, ne);
                }
            }
        }

        /// <summary>
        /// 新手引导进度
        /// </summary>
        public int NewGuideProgress
        {
            get
            {
                return mPlayerDataInfo.NewGuideProgress;
            }
            set
            {
                // Written unconditionally, even when unchanged, and no event is fired.
                mPlayerDataInfo.NewGuideProgress = value;
            }
        }

        /// <summary>
        /// 设置玩家基本数据
        /// </summary>
        /// <param name="data">玩家数据</param>
        public void SetPlayerServerBasicDataInfo(PlayerServerBasicData data)
        {
            // Copies a server snapshot. Most fields are written straight into mPlayerDataInfo
            // without events. Only Money and SecondMoney go through their properties, so they fire
            // change events when the value differs from what is held.
            mPlayerDataInfo.UserID = data.UserID;
            mPlayerDataInfo.VIPLeftEffectiveDays = data.VIPLeftEffectiveDays;
            mPlayerDataInfo.VIPLevel = data.VIPLevel;
            mPlayerDataInfo.VIPExp = data.VIPExp;

            // The red-packet count is parked in mPlayerDataInfo here. SetPlayerServerItemInfo
            // later copies it into the item store, which is where Redpacket and GetItemCount read
            // it.
            mPlayerDataInfo.Redpacket = data.WechatRedpacket;
            this.Money = data.Money;
            this.SecondMoney = data.SecondMoney;
            mPlayerDataInfo.NickName = data.NicName;
            mPlayerDataInfo.NewGuideProgress = data.NewGuideProgress;

            //角色属性选择未开放
            //      暂采用角色编号间接推测性别，AvatarIndex为玩家性别Avatar编号
            mPlayerGunInfo.MaxGunIndex = data.GunIndex;
            // The current gun and the maximum gun are both set from the same server value,
            // directly on the fields, so the GunIndex setter and its events are bypassed.
            mPlayerGunInfo.GunIndex = data.GunIndex;
            // RoleIndex 0 maps to avatar 0, and any other value, e.g. 3, maps to avatar 1.
            if (data.RoleIndex == 0)
            {
                mPlayerDataInfo.AvatarIndex = 0;
            }
            else
            {
                mPlayerDataInfo.AvatarIndex = 1;
            }

            DTAircraftPowerData? dtGun = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTAircraftPowerDataTableReader>().GetInfo(mPlayerGunInfo.GunIndex);
            // If the power table has no row for this gun, BetValue keeps whatever it held before.
            if (dtGun.HasValue)
            {
                mPlayerGunInfo.BetValue = dtGun.Value.BetValue;
            }
        }

        /// <summary>
        /// 玩家当前使用的炮台
        /// </summary>
        public uint GunIndex
        {
            get
            {
                return mPlayerGunInfo.GunIndex;
            }
            set
            {
                // On a change, the gun index event fires first and the bet value is looked up
                // afterwards. Example: switching from gun 2 to gun 5 sends DT_GUNINDEX with 5;
                // then, if gun 5 has a table row, its BetValue is stored and DT_GUNBETVALUE is
                // sent. Without a row, GunIndex becomes 5 while BetValue still holds gun 2's value
                // and no bet event fires.
                if (mPlayerGunInfo.GunIndex != value)
                {
                    mPlayerGunInfo.GunIndex = value;

                    //设置下注值
                    CSharpLuaDataChangeEventArgs ne = CSharpLuaDataChangeEventArgs.Create(GameDataType.DATA_TYPE.DT_GUNINDEX, GameDataType.VALUE_TYPE.VT_INT, mPlayerGunInfo.GunIndex, 0f, null);
                    GameEntry.Event.Fire(this, ne);

                    //更新下注值显示
                    DTAircraftPowerData? dtGun = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTAircraftPowerDataTableReader>().GetInfo(mPlayerGunInfo.GunIndex);
                    if (dtGun.HasValue)
                    {
                        mPlayerGunInfo.BetValue = dtGun.Value.BetValue;

                        CSharpLuaDataChangeEventArgs uibe = CSharpLuaDataChangeEventArgs.Create(GameDataType.DATA_TYPE.DT_GUNBETVALUE, GameDataType.VALUE_TYPE.VT_INT, mPlayerGunInfo.BetValue, 0f, null);
                        GameEntry.Event.Fire(this, uibe);
                    }
                }
            }
        }

        /// <summary>
        /// 玩家拥有的最大炮台
        /// </summary>
        public uint MaxGunIndex
        {
            get
            {
                return mPlayerGunInfo.MaxGunIndex;
            }
            set
            {
                // Stored without a change check or an event, and not compared with GunIndex.
                mPlayerGunInfo.MaxGunIndex = value;
            }
        }

        /// <summary>
        /// 当前开火下注值
        /// </summary>
        public int BetValue
        {
            get
            {
                // Read-only; filled from the aircraft-power table by SetPlayerServerBasicDataInfo
                // and by the GunIndex setter.
                return mPlayerGunInfo.BetValue;
            }
        }

        /// <summary>
        /// 设置玩家道具数据
        /// </summary>
        /// <param name="dicItems">数据</param>
        public void SetPlayerServerItemInfo(Dictionary<int, long> dicItems)
        {
            // InitItems loads the server item dictionary first, and the red-packet entry is then
            // overwritten from mPlayerDataInfo.Redpacket. SetPlayerServerBasicDataInfo is
            // therefore expected to have run beforehand; otherwise whatever value that field
            // already holds is copied. No change events fire here.
            this.mPlayerItemInfo.InitItems(dicItems);

            this.mPlayerItemInfo.SetItemCount(Constant.Item.RedPacket, mPlayerDataInfo.Redpacket);
        }

        /// <summary>
        /// 增加玩家道具数量
        /// </summary>
        /// <param name="nItemID">道具ID</param>
        /// <param name="nItemCount">道具数量</param>
        public void AddItemCount(int nItemID, long nItemCount)
        {
            // IDs 1 and 2 go through Money and SecondMoney, which fire their own events only when
            // the sum differs. For example, Money 100 plus 50 becomes 150 and sends 150, while
            // adding 0 sends nothing. The other two branches fire an event every time, even for 0,
            // and report the new total read back from the item store.
            if (nItemID == 1)
            {
                this.Money = this.Money + nItemCount;
            }
            else if (nItemID == 2)
            {
                this.SecondMoney = SecondMoney + nItemCount;
            }
            else if (nItemID == Constant.Item.RedPacket)
            {
                this.mPlayerItemInfo.AddItemCount(nItemID, nItemCount);

                //同步UI显示
#pragma warning disable CS0612
                CSharpLuaDataChangeEventArgs ne = CSharpLuaDataChangeEventArgs.Create(GameDataType.DATA_TYPE.DT_REDPACKET, GameDataType.VALUE_TYPE.VT_INT, GetItemCount(Constant.Item.RedPacket), 0f, null);
#pragma warning restore CS0612
                GameEntry.Event.Fire(this, ne);
            }
            else
            {
                this.mPlayerItemInfo.AddItemCount(nItemID, nItemCount);

                //同步UI显示
                GameDataChangeEventArgs ne = GameDataChangeEventArgs.Create(GameDataType.DATA_TYPE.DT_ITEM, GameDataType.VALUE_TYPE.VT_INT, nItemID, this.mPlayerItemInfo.GetItemCount(nItemID), 0f, null);
                GameEntry.Event.Fire(this, ne);
            }
        }

        /// <summary>
        /// 设置道具数量
        /// </summary>
        /// <param name="nItemID">道具ID</param>
        /// <param name="nItemCount">道具数量</param>
        public void SetItemCount(int nItemID, long nItemCount)
        {
            // Mirrors AddItemCount, except that the red-packet and generic item events carry the
            // passed nItemCount itself rather than a value read back from the store.
            if (nItemID == 1)
            {
                this.Money = nItemCount;
            }
            else if (nItemID == 2)
            {
                this.SecondMoney = nItemCount;
            }
            else if (nItemID == Constant.Item.RedPacket)
            {
                this.mPlayerItemInfo.SetItemCount(nItemID, nItemCount);

                //同步UI显示
#pragma warning disable CS0612
                CSharpLuaDataChangeEventArgs ne = CSharpLuaDataChangeEventArgs.Create(GameDataType.DATA_TYPE.DT_REDPACKET, GameDataType.VALUE_TYPE.VT_INT, nItemCount, 0f, null);
#pragma warning restore CS0612
                GameEntry.Event.Fire(this, ne);
            }
            else
            {
                this.mPlayerItemInfo.SetItemCount(nItemID, nItemCount);

                //同步UI显示
                GameDataChangeEventArgs ne = GameDataChangeEventArgs.Create(GameDataType.DATA_TYPE.DT_ITEM, GameDataType.VALUE_TYPE.VT_INT, nItemID, nItemCount, 0f, null);
                GameEntry.Event.Fire(this, ne);
            }
        }

        /// <summary>
        /// 获取道具数量
        /// </summary>
        /// <param name="nItemID">道具ID</param>
        /// <returns>道具数量</returns>
        public long GetItemCount(int nItemID)
        {
            // AddItemCount and SetItemCount never put IDs 1 and 2 in the item store, so those
            // counts come from the properties. Every other ID is answered by mPlayerItemInfo.
            if (nItemID == 1)
            {
                return this.Money;
            }
            else if (nItemID == 2)
            {
                return this.SecondMoney;
            }
            else
            {
                return this.mPlayerItemInfo.GetItemCount(nItemID);
            }
        }

        /// <summary>
        /// 获取玩家的战机信息
        /// </summary>
        /// <param name="aircraftID">战机ID</param>
        /// <returns>玩家战机信息</returns>
        public PlayerAircraftInfo GetPlayerAircraftInfo(int aircraftID)
        {
            PlayerAircraftInfo aircraftInfo = null;

            // Returns the stored object itself, so a caller that changes it changes the dictionary
            // entry. A missing ID is logged as an error and yields null, which
            // UpgradePlayerAircraftAttribute checks for.
            if (mDicPlayerAircraftInfo.TryGetValue(aircraftID, out aircraftInfo))
            {
                return aircraftInfo;
            }
            else
            {
                Log.Error("can't get the aircraft! ID[{0}]", aircraftID);
                return null;
            }
        }

        public void SetPlayerAircraftInfo(int aircraftID,PlayerAircraftInfo aircraftInfo)
        {
            PlayerAircraftInfo aircraftInfoOld = null;

            // Replaces the entry when the ID exists and adds it otherwise, so each aircraft ID
            // holds at most one info object.
            if (mDicPlayerAircraftInfo.TryGetValue(aircraftID, out aircraftInfoOld))
            {
                mDicPlayerAircraftInfo[aircraftID] = aircraftInfo;
            }
            else
            {
                mDicPlayerAircraftInfo.Add(aircraftID, aircraftInfo);
            }
        }

        /// <summary>
        /// 玩家战机ID
        /// </summary>
        public int AircraftID
        {
            get
            {
                // These aircraft getters read the current aircraft. Before any
                // SetPlayerServerAircraftDataInfo call, that is the default PlayerAircraftInfo
                // created with the model.
                return mPlayerAircraftInfo.AircraftID;
            }
        }

        /// <summary>
        /// 战机基础移动速度
        /// </summary>
        public int MoveSpeed
        {
            get
            {
                return mPlayerAircraftInfo.MoveSpeed;
            }
        }

        /// <summary>
        /// 攻击强化等级
        /// </summary>
        public int AttackLevel
        {
            get
            {
                return mPlayerAircraftInfo.AttackLevel;
            }
        }

        /// <summary>
        /// 战机基础攻击力
        /// </summary>
        public int Attack
        {
            get
            {
                return mPlayerAircraftInfo.Attack;
            }
        }

        /// <summary>
        /// HP等级强化
        /// </summary>
        public int HPLevel
        {
            get
            {
                return mPlayerAircraftInfo.HPLevel;
            }
        }

        /// <summary>
        /// 战机HP
        /// </summary>
        public int HP
        {
            get
            {
                return mPlayerAircraftInfo.HP;
            }
        }

        /// <summary>
        /// 发射强化等级
        /// </summary>
        public int FireSpeedLevel
        {
            get
            {
                return mPlayerAircraftInfo.FireSpeedLevel;
            }
        }

        /// <summary>
        /// 战机攻击速度
        /// </summary>
        public float FireSpeed
        {
            get
            {
                return mPlayerAircraftInfo.FireSpeed;
            }
        }

        /// <summary>
        /// 战机发射金币
        /// </summary>
        public float MoneyFireSpeed
        {
            get
            {
                return mPlayerAircraftInfo.MoneyFireSpeed;
            }
        }

        /// <summary>
        /// 战机子弹飞行速度
        /// </summary>
        public int BulletSpeed
        {
            get
            {
                return mPlayerAircraftInfo.BulletSpeed;
            }
        }

        /// <summary>
        /// 战机幻影持续时间
        /// </summary>
        public float InvincibleTime
        {
            get
            {
                return mPlayerAircraftInfo.InvincibleTime;
            }
        }

        /// <summary>
        /// 战机资源路径
        /// </summary>
        public string AircraftAssetPath
        {
            get
            {
                return mPlayerAircraftInfo.AssetPath;
            }
        }

        /// <summary>
        /// 设置玩家服务器飞机强化数据
        /// </summary>
        /// <param name="data">数据</param>
        public void SetPlayerServerAircraftDataInfo(PlayerServerAircraftData data)
        {
            // Builds a fresh info object: the server supplies the upgrade levels and the aircraft
            // table supplies the stats.
            PlayerAircraftInfo aircraftInfo = new PlayerAircraftInfo();

            aircraftInfo.AircraftID = data.AircraftID;
            aircraftInfo.AttackLevel = (int)data.AttackLevel;
            aircraftInfo.HPLevel = (int)data.HPLevel;
            aircraftInfo.FireSpeedLevel = (int)data.FireSpeedLevel;

            // The lookup result is also kept in mDataTableAttr, so a failed lookup leaves that
            // field without a value.
            mDataTableAttr = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTMyAircraftDataTableReader>().GetInfo((uint)data.AircraftID);

            // When the row is missing, the method logs and returns before storing anything, so the
            // dictionary and the current aircraft stay as they were.
            if(!mDataTableAttr.HasValue)
            {
                Log.Error("can't get the aircraft attribute! ID[{0}]", data.AircraftID);
                return;
            }

            aircraftInfo.MoveSpeed = (int)mDataTableAttr.Value.MoveSpeed;
            // Levels are treated as starting at 1, while the table accessors take a zero-based
            // index, so the level minus one is passed. For example, AttackLevel 3 reads Attack(2),
            // and the same holds for HP and FireSpeed.
            aircraftInfo.Attack = (int)mDataTableAttr.Value.Attack(aircraftInfo.AttackLevel - 1);
            aircraftInfo.HP = (int)mDataTableAttr.Value.HP(aircraftInfo.HPLevel - 1);
            aircraftInfo.FireSpeed = mDataTableAttr.Value.FireSpeed(aircraftInfo.FireSpeedLevel - 1);
            aircraftInfo.MoneyFireSpeed = mDataTableAttr.Value.MoneyFireSpeed;
            aircraftInfo.BulletSpeed = (int)mDataTableAttr.Value.BulletSpeed;
            aircraftInfo.AssetPath = mDataTableAttr.Value.AssetPath;

            // The same object goes into the dictionary and becomes the current aircraft. Later
            // in-place upgrades on this ID through UpgradePlayerAircraftAttribute therefore show
            // up in Attack, HP and FireSpeed.
            this.SetPlayerAircraftInfo(data.AircraftID, aircraftInfo);
            this.mPlayerAircraftInfo = aircraftInfo;
        }

        /// <summary>
        /// 强化玩家战机属性
        /// </summary>
        /// <param name="nAircraftID">战机ID</param>
        /// <param name="nAttributeID">要强化的属性</param>
        /// <param name="nLevelIndex">强化的属性等级</param>
        public void UpgradePlayerAircraftAttribute(int nAircraftID,int nAttributeID, int nLevelIndex)
        {
            // Works on the object held in the dictionary and changes it in place; nothing is
            // stored back and no event fires. A missing aircraft has already been logged by
            // GetPlayerAircraftInfo, while a missing table row returns without a log.
            PlayerAircraftInfo aircraftInfo = this.GetPlayerAircraftInfo(nAircraftID);
            if(aircraftInfo == null)
            {
                return;
            }

            DTMyAircraftData? myAircraftAttr = GameEntry.GameData.DataTableInfo.GetDataTableReader<DTMyAircraftDataTableReader>().GetInfo((uint)nAircraftID);
            if (!myAircraftAttr.HasValue)
            {
                return;
            }

            // The attribute ID is matched against each UPGRADE_ATTRIBUTE member's GetHashCode().
            // Only one level and its stat change per call, using the same minus-one indexing as
            // SetPlayerServerAircraftDataInfo; for example, nLevelIndex 4 on AIR_HP reads HP(3).
            if (nAttributeID == GameEnumType.UPGRADE_ATTRIBUTE.AIR_ATTACK.GetHashCode())
            {
                aircraftInfo.AttackLevel = nLevelIndex;
                aircraftInfo.Attack = (int)myAircraftAttr.Value.Attack(nLevelIndex - 1);
            }
            else if (nAttributeID == GameEnumType.UPGRADE_ATTRIBUTE.AIR_HP.GetHashCode())
            {
                aircraftInfo.HPLevel = nLevelIndex;
                aircraftInfo.HP = (int)myAircraftAttr.Value.HP(nLevelIndex - 1);
            }
            else if (nAttributeID == GameEnumType.UPGRADE_ATTRIBUTE.AIR_FIRESPEED.GetHashCode())
            {
                aircraftInfo.FireSpeedLevel = nLevelIndex;
                aircraftInfo.FireSpeed = myAircraftAttr.Value.FireSpeed(nLevelIndex - 1);
            }
            else
            {
                // An unmatched attribute is logged and leaves the aircraft unchanged.
                Log.Error("Error Upgrade Aircraft AttributeID:{0}", nAttributeID);
            }
        }

        /// <summary>
        /// These five methods only forward to mPlayerSpecialGameInfo, the per-game data store, and
        /// fire no events.
        /// </summary>
        public void ClearSpecialGameinfo()
        {
            mPlayerSpecialGameInfo.ClearSpecialGameinfo();
        }

        public void InitGameSpecialGameInfo(Dictionary<int, long> dicSpecialInfo)
        {
            mPlayerSpecialGameInfo.InitSpecialGameInfo(dicSpecialInfo);
        }

        public void AddSpecialGameInfo(int nKey,long nValue)
        {
            mPlayerSpecialGameInfo.AddSpecialGameInfo(nKey, nValue);
        }

        public long GetGameSpecialData(int nDataType)
        {
            return mPlayerSpecialGameInfo.GetGameSpecialData(nDataType);
        }

        public void SetGameSpecialData(int nDataType, long nValue)
        {
            mPlayerSpecialGameInfo.SetGameSpecialData(nDataType, nValue);
        }
    }
}
