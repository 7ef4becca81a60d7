/*
 * Plain holders for values received from the server: the login result, basic player data, aircraft
 * levels and several keyed tables. Nothing here validates or computes anything; callers read and
 * write the properties directly.
 */
using System;
using System.Collections.Generic;

namespace Galvaro
{
    public class GameServerDataCache
    {
        // 登陆结果
        public int LoginResult { get; set; } = -1;
        public string LoginResultTips { get; set; } = string.Empty;

        // 角色信息
        public PlayerServerBasicData PlayerBaiscData { get; private set; } = new PlayerServerBasicData();
        public PlayerServerAircraftData PlayerAircraftData { get; private set; } = new PlayerServerAircraftData();

        /// <summary>
        /// Keyed by int id with long amounts; a missing key means no value was stored for that id.
        /// </summary>
        public Dictionary<int, long> ItemsData { get; private set; } = new Dictionary<int, long>();
        public Dictionary<int, long> SpecialGameInfo { get; private set; } = new Dictionary<int, long>();
        /// <summary>
        /// A public field rather than a property, so callers can also replace the list itself; each
        /// entry packs six ints as Item1 to Item6.
        /// </summary>
        public List<Tuple<int, int, int, int, int, int>> RecoveryFishInfo = new List<Tuple<int, int, int, int, int, int>>();

        public int SurviveTollgateIndex { get; set; }
    }

    public class PlayerServerBasicData
    {
        public ulong UserID { get; set; } = 0;
        public string NicName { get; set; } = "";
        public long Money { get; set; } = 0L;

        public long WechatRedpacket { get; set; } = 0L;
        public long SecondMoney { get; set; } = 0L;

        public int VIPLevel { get; set; } = 0;
        public int VIPLeftEffectiveDays { get; set; } = 0;
        public int VIPExp { get; set; } = 0;
        public int RoleIndex { get; set; } = 0;
        /// <summary>
        /// Defaults to 1, while the other numeric fields here default to 0.
        /// </summary>
        public uint GunIndex { get; set; } = 1;
        public int NewGuideProgress { get; set; } = 0;
    }

    public class PlayerServerAircraftData
    {
        public int AircraftID { get; set; }
        public int AttackLevel { get; set; }
        public int HPLevel { get; set; }
        public int FireSpeedLevel { get; set; }
    }
}
