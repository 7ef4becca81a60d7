/*
 * Declares the integer enums used by the network messages in this namespace. Each enum carries
 * protobuf-net attributes, so the serializer writes the numeric Value on the wire and keeps the
 * quoted Name for the schema. The types hold no logic and no state; they only fix the numbers both
 * ends of a connection must agree on. Because the wire carries integers, changing a Value or
 * reusing a number for another member breaks agreement with peers built on the old numbers.
 * Renaming a C# member leaves the wire untouched.
 */
namespace Galvaro.Net.PB
{
    #region Messages
    /// <summary>
    /// Client device kinds, numbered 0 to 6 with no gaps. 0 is the unknown kind, and it is also
    /// what default(EnumDeviceType) holds.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EnumDeviceType")]
    public enum EnumDeviceType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enumDeviceTypeUnknown", Value = 0)]
        enumDeviceTypeUnknown = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enumDeviceTypeiPad", Value = 1)]
        enumDeviceTypeiPad = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enumDeviceTypeAndroid", Value = 2)]
        enumDeviceTypeAndroid = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enumDeviceTypeWindows", Value = 3)]
        enumDeviceTypeWindows = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"enumDeviceTypeRobot", Value = 4)]
        enumDeviceTypeRobot = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"enumDeviceTypeiPhone", Value = 5)]
        enumDeviceTypeiPhone = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"enumDeviceTypeWebWechat", Value = 6)]
        enumDeviceTypeWebWechat = 6
    }

    /// <summary>
    /// Two-state switch where 0 means open, so a zero or default value reads as open rather than
    /// closed.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EnumFeedBackOperation")]
    public enum EnumFeedBackOperation
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enumFeedBackOpen", Value = 0)]
        enumFeedBackOpen = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enumFeedBackClose", Value = 1)]
        enumFeedBackClose = 1
    }

    /// <summary>
    /// Only one member is declared, at 0, so the default value of this type is already the
    /// kick-from-table card.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EnumFuncCardType")]
    public enum EnumFuncCardType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enumFuncCardKickUserFromTable", Value = 0)]
        enumFuncCardKickUserFromTable = 0
    }

    /// <summary>
    /// Game kinds are grouped into families by blocks of sixteen. Each family's first member sits
    /// at 16n+1 and its variants take the next numbers. For example, NiuNiu starts at 16*1+1 = 17
    /// with variants up to 20, and DouDiZhu starts at 16*6+1 = 97 and runs to 103. Keeping a new
    /// variant inside its family's block keeps the values ordered by family.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EnumGameType")]
    public enum EnumGameType
    {
        /// <summary>
        /// 0 sits outside every family block, so default(EnumGameType) never names a real game.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeUnknown", Value = 0)]
        enumGameTypeUnknown = 0,

        /// <summary>
        /// Texas Poker family, block 1 to 16; its four variants take 1 to 4.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeTexasPokerPuTong", Value = 1)]
        enumGameTypeTexasPokerPuTong = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeTexasPokerJiaBei", Value = 2)]
        enumGameTypeTexasPokerJiaBei = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeTexasPokerHuanLe", Value = 3)]
        enumGameTypeTexasPokerHuanLe = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeTexasPokerTournament", Value = 4)]
        enumGameTypeTexasPokerTournament = 4,

        /// <summary>
        /// NiuNiu family, block 17 to 32; its four variants take 17 to 20.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeNiuNiu", Value = 17)]
        enumGameTypeNiuNiu = 17,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeNiuNiuQiangZhuang", Value = 18)]
        enumGameTypeNiuNiuQiangZhuang = 18,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeNiuNiuXueZhanDaoDi", Value = 19)]
        enumGameTypeNiuNiuXueZhanDaoDi = 19,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeNiuNiuSeenCardQZ", Value = 20)]
        enumGameTypeNiuNiuSeenCardQZ = 20,

        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeBaccarat", Value = 33)]
        enumGameTypeBaccarat = 33,

        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeZhaJinHua", Value = 49)]
        enumGameTypeZhaJinHua = 49,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeTournamentZhaJinHua", Value = 50)]
        enumGameTypeTournamentZhaJinHua = 50,

        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeSlots", Value = 65)]
        enumGameTypeSlots = 65,

        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeRoulette", Value = 81)]
        enumGameTypeRoulette = 81,

        /// <summary>
        /// The DouDiZhu block, 97 to 112, holds the most entries in this enum, seven, from 97 to
        /// 103.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeDouDiZhu", Value = 97)]
        enumGameTypeDouDiZhu = 97,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeDouDiZhuHuanLe", Value = 98)]
        enumGameTypeDouDiZhuHuanLe = 98,
        /// <summary>
        /// The tournament entries of this block are 99, 100 and 103, and they interleave with the
        /// other variants, so no single numeric range picks out the tournament forms.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeTournamentDouDiZhuHuanLe", Value = 99)]
        enumGameTypeTournamentDouDiZhuHuanLe = 99,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeTournamentDouDiZhu", Value = 100)]
        enumGameTypeTournamentDouDiZhu = 100,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeDouDiZhuLaiZi", Value = 101)]
        enumGameTypeDouDiZhuLaiZi = 101,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeDouDiZhuDanJi", Value = 102)]
        enumGameTypeDouDiZhuDanJi = 102,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeTournamentDouDiZhuLaiZi", Value = 103)]
        enumGameTypeTournamentDouDiZhuLaiZi = 103,

        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeBlackJack", Value = 113)]
        enumGameTypeBlackJack = 113,
        /// <summary>
        /// From 129 on, values exceed 127, so each takes two bytes as a protobuf varint instead of
        /// one.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeStud", Value = 129)]
        enumGameTypeStud = 129,

        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeGuanDan", Value = 145)]
        enumGameTypeGuanDan = 145,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeGuanDanPrivate", Value = 146)]
        enumGameTypeGuanDanPrivate = 146,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeShiSanZhang", Value = 161)]
        enumGameTypeShiSanZhang = 161,
        /// <summary>
        /// Both MJ entries share the block that starts at 16*11+1 = 177; the 2P form takes 177 and
        /// MJ takes 178.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeMJ2P", Value = 177)]
        enumGameTypeMJ2P = 177,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeMJ", Value = 178)]
        enumGameTypeMJ = 178,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeFishingOnline", Value = 193)]
        enumGameTypeFishingOnline = 193,

        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeLKPY", Value = 209)]
        enumGameTypeLKPY = 209,

        /// <summary>
        /// Nothing is declared at 225, the start of the block between 209 and 241, so an incoming
        /// 225 has no named member here.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeBuYuOL", Value = 241)]
        enumGameTypeBuYuOL = 241,

        /// <summary>
        /// The TeenPatti block starts at 16*16+1 = 257; its plain, SitAndGo and Tournament forms
        /// take 257 to 259.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeTeenPatti", Value=257)]
        enumGameTypeTeenPatti = 257,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeTeenPattiSitAndGo", Value=258)]
        enumGameTypeTeenPattiSitAndGo = 258,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeTeenPattiTournament", Value=259)]
        enumGameTypeTeenPattiTournament = 259,

        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeOkey", Value = 273)]
        enumGameTypeOkey = 273,

        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeVideoarcade", Value = 289)]
        enumGameTypeVideoarcade =289
    }

    /// <summary>
    /// Availability of a game type. 0 is available, so a zero or default status reads as available
    /// rather than coming soon.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EnumGameTypeStatus")]
    public enum EnumGameTypeStatus
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeStatusAvailable", Value = 0)]
        enumGameTypeStatusAvailable = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeStatusComingSoon", Value = 1)]
        enumGameTypeStatusComingSoon = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGameTypeStatusComingHot", Value = 2)]
        enumGameTypeStatusComingHot = 2
    }

    /// <summary>
    /// Female is 0 and unknown is 2, so default(EnumGender) or a zero value reads as female, not
    /// unknown.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EnumGender")]
    public enum EnumGender
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enumGenderFemale", Value = 0)]
        enumGenderFemale = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGenderMale", Value = 1)]
        enumGenderMale = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enumGenderUnknown", Value = 2)]
        enumGenderUnknown = 2
    }

    /// <summary>
    /// Four identity members, numbered 0 to 3 with no gaps; enumIdentityRose at 0 is the default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EnumIdentity")]
    public enum EnumIdentity
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enumIdentityRose", Value = 0)]
        enumIdentityRose = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enumIdentityTulip", Value = 1)]
        enumIdentityTulip = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enumIdentityPeony", Value = 2)]
        enumIdentityPeony = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enumIdentityBLUELOVER", Value = 3)]
        enumIdentityBLUELOVER = 3
    }

    /// <summary>
    /// Login kinds numbered 0 to 10 with no gaps. 0 is the register-new-user kind, so a zero or
    /// default login type reads as that kind rather than as any existing account.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EnumLoginType")]
    public enum EnumLoginType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enumLoginTypeToRegisterNewUser", Value = 0)]
        enumLoginTypeToRegisterNewUser = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enumLoginTypeGuestAccount", Value = 1)]
        enumLoginTypeGuestAccount = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enumLoginTypeRegisterAccount", Value = 2)]
        enumLoginTypeRegisterAccount = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enumLoginTypeRegisterByMobile", Value = 3)]
        enumLoginTypeRegisterByMobile = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"enumLoginTypeWeChatAccount", Value = 4)]
        enumLoginTypeWeChatAccount = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"enumLoginTypeQQAccount", Value = 5)]
        enumLoginTypeQQAccount = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"enumLoginTypeBaiDuAccount", Value = 6)]
        enumLoginTypeBaiDuAccount = 6,
        [global::ProtoBuf.ProtoEnum(Name = @"enumLoginTypeXiaoMiAccount", Value = 7)]
        enumLoginTypeXiaoMiAccount = 7,
        [global::ProtoBuf.ProtoEnum(Name = @"enumLoginTypeHuaWeiAccount", Value = 8)]
        enumLoginTypeHuaWeiAccount = 8,
        /// <summary>
        /// The YingYongBao QQ (9) and Wechat (10) forms have numbers distinct from the plain QQ (5)
        /// and WeChat (4) values. A check for either account kind by a single value therefore
        /// misses the other form.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enumLoginTypeYingYongBaoQQAccount", Value = 9)]
        enumLoginTypeYingYongBaoQQAccount = 9,
        [global::ProtoBuf.ProtoEnum(Name = @"enumLoginTypeYingYongBaoWechatAccount", Value = 10)]
        enumLoginTypeYingYongBaoWechatAccount = 10
    }

    /// <summary>
    /// Update-tip result with three levels rising from 0 to 2: none, optional update, mandatory
    /// update. The default is no new version.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EnumNewVersion")]
    public enum EnumNewVersion
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enumUpdateTipNoNewVersion", Value = 0)]
        enumUpdateTipNoNewVersion = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUpdateTipHasNewVersion", Value = 1)]
        enumUpdateTipHasNewVersion = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUpdateTipHasNewVersionMandatoryUpdate", Value = 2)]
        enumUpdateTipHasNewVersionMandatoryUpdate = 2
    }

    /// <summary>
    /// Result of a real-name check. Both successes come first, 0 with benefit and 1 without, and
    /// failure is 2, so default(EnumRealNameVerifyResult) reads as success with benefit.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EnumRealNameVerifyResult")]
    public enum EnumRealNameVerifyResult
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enumRealNameVerifyResultSuccessWithBenefit", Value = 0)]
        enumRealNameVerifyResultSuccessWithBenefit = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enumRealNameVerifyResultSuccessWithoutBenefit", Value = 1)]
        enumRealNameVerifyResultSuccessWithoutBenefit = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enumRealNameVerifyResultFail", Value = 2)]
        enumRealNameVerifyResultFail = 2
    }

    /// <summary>
    /// Names the user-info field a message refers to. Values run from 1 to 27 with no gaps, so no
    /// member has 0, and default(EnumUserInfoFieldName) holds 0, which matches no named field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EnumUserInfoFieldName")]
    public enum EnumUserInfoFieldName
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameNick", Value = 1)]
        enumUserInfoFieldNameNick = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameAvatar", Value = 2)]
        enumUserInfoFieldNameAvatar = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameGender", Value = 3)]
        enumUserInfoFieldNameGender = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameAvatarForModify", Value = 4)]
        enumUserInfoFieldNameAvatarForModify = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameVIPLevel", Value = 5)]
        enumUserInfoFieldNameVIPLevel = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameMobileNumber", Value = 6)]
        enumUserInfoFieldNameMobileNumber = 6,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameGameTurnSum", Value = 7)]
        enumUserInfoFieldNameGameTurnSum = 7,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameContinuousWinTime", Value = 8)]
        enumUserInfoFieldNameContinuousWinTime = 8,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameCoupon", Value = 9)]
        enumUserInfoFieldNameCoupon = 9,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameBuySpecialGoodsFirst", Value = 10)]
        enumUserInfoFieldNameBuySpecialGoodsFirst = 10,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameFishWeaponLevel", Value = 11)]
        enumUserInfoFieldNameFishWeaponLevel = 11,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameAvatarIndex", Value = 12)]
        enumUserInfoFieldNameAvatarIndex = 12,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameServiceFee", Value = 13)]
        enumUserInfoFieldNameServiceFee = 13,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameScoreWinFromRobot", Value = 14)]
        enumUserInfoFieldNameScoreWinFromRobot = 14,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNamePassword", Value = 15)]
        enumUserInfoFieldNamePassword = 15,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameSpeakerNum", Value = 16)]
        enumUserInfoFieldNameSpeakerNum = 16,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameTotalExchangeValue", Value = 17)]
        enumUserInfoFieldNameTotalExchangeValue = 17,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameTexasPokerBestCards", Value = 18)]
        enumUserInfoFieldNameTexasPokerBestCards = 18,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameEmail", Value = 19)]
        enumUserInfoFieldNameEmail = 19,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameTexasPokerAvatarIndex", Value = 20)]
        enumUserInfoFieldNameTexasPokerAvatarIndex = 20,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameNewGiftIndex", Value = 21)]
        enumUserInfoFieldNameNewGiftIndex = 21,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameNewGiftID", Value = 22)]
        enumUserInfoFieldNameNewGiftID = 22,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameRoleIndex", Value = 23)]
        enumUserInfoFieldNameRoleIndex = 23,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameUserIDCard", Value = 24)]
        enumUserInfoFieldNameUserIDCard = 24,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameUserIDCardName", Value = 25)]
        enumUserInfoFieldNameUserIDCardName = 25,
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameUseLoginProtection", Value = 26)]
        enumUserInfoFieldNameUseLoginProtection = 26,
        /// <summary>
        /// 27 is the highest value, so the next field name would take 28 and leave every existing
        /// number unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enumUserInfoFieldNameNewNick", Value = 27)]
        enumUserInfoFieldNameNewNick = 27
    }

    /// <summary>
    /// VIP tiers numbered 0 to 4 in declared order, with 0 for none; default(EnumVIPLevel) is
    /// therefore no VIP.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EnumVIPLevel")]
    public enum EnumVIPLevel
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enumVIPLevelNone", Value = 0)]
        enumVIPLevelNone = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enumVIPLevelSilver", Value = 1)]
        enumVIPLevelSilver = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enumVIPLevelGold", Value = 2)]
        enumVIPLevelGold = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enumVIPLevelPlatinum", Value = 3)]
        enumVIPLevelPlatinum = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"enumVIPLevelDiamond", Value = 4)]
        enumVIPLevelDiamond = 4
    }

    #endregion
}
