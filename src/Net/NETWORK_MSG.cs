//Network Message Define
namespace Galvaro.Net
{
    /// <summary>
    /// Message ids backed by int. A member without an initializer takes the previous member's value
    /// plus one, so runs such as the fish block from 40000 are numbered purely by position. Casting
    /// any int to NETWORK_MSG succeeds even when no member has that value, so an incoming id needs
    /// Enum.IsDefined or a default branch to be treated as unknown. C# also lets two members share
    /// a value, and this enum does that at 20451, 20452, 20577 and 20624.
    /// </summary>
    public enum NETWORK_MSG : int
    {
        // Client internal message
        kDispatchConnected = 1,
        /// <summary>
        /// The connected and disconnected events come in pairs: 1/2 for the dispatch link and 3/4
        /// for the room link. Together with the requests 5 to 9 they stay below
        /// kMaxClientInternalMsg. Every other member is 10000 or more, so a value under 10000 can
        /// only be one of these nine.
        /// </summary>
        kDispatchDisconnected = 2,
        kRoomConnected = 3,
        kRoomDisconnected = 4,
        kOnAndroidJNIResponse = 5,
        kConnectToDispatch = 6,
        kConnectToRoom = 7,
        kRoomKeepAlive = 8,
        kDisconnectRoom = 9,
        /// <summary>
        /// This range marker is an ordinary member, so Enum.GetValues and Enum.GetNames return it
        /// alongside the real ids. The next member is set explicitly to 10001 rather than counting
        /// on from 10000.
        /// </summary>
        kMaxClientInternalMsg = 10000,

        // =========================                    
        /* Client --> Dispatch */
        // =========================                    

        // 请求游戏服务器列表
        kGetGameServerList = 10001,

        /* Dispatch --> Client */
        kGetGameServerListResponse = 10002,

        //游戏服务器上报登录服务器玩家登录信息
        kGameServerToLoginServerReportPlayerLoginInfo = 10003,

        /// <summary>
        /// This marker closes the dispatch block after three ids, 10001 to 10003. The game-server
        /// block restarts explicitly at 20001, so 10004 to 19999 have no member.
        /// </summary>
        kMaxClientLoginServerMsg = 20000,

        // =========================                    
        /* Client --> Game Server */
        // =========================                    

        /* 游戏服务器接入登录流程 */
        //游戏服务器登录请求
        kGameServerLoginRequest = 20001,

        //游戏服务器登录应答
        kGameServerLoginResponse = 20002,

        //查询玩家的基本信息
        kGameServerGetUserBasicInfoRequest = 20003,

        //查询玩家的基本数据响应
        kGameServerGetUserBasicInfoResponse = 20004,

        //查询玩家的详细数据请求
        kGameServerGetUserDetailInfoRequest = 20005,

        //查询玩家的详细数据每页
        kGameServerGetUserDetailInfoResponse = 20006,

        //请求进入游戏
        kGameServerGetTableListRequest = 20007,

        //进入游戏响应
        kGameServerGetTableListResponse = 20008,

        //请求进入游戏桌子
        kGameServerEnterTableRequest = 20009,

        //进入游戏桌子响应
        kGameServerEnterTableResponse = 20010,

        //广播进入游戏桌子
        kGameServerEnterTableBC = 20011,

        //请求进入游戏桌子座位
        kGameServerEnterSeatRequest = 20012,

        //请求进入游戏桌子座位
        kGameServerEnterSeatResponse = 20013,

        //广播进入桌子座位
        kGameServerEnterSeatBC = 20014,

        //请求离开桌子座位
        kGameServerLeaveSeatRequest = 20015,

        //请求离开桌子座位
        kGameServerLeaveSeatResponse = 20016,

        //广播离开桌子座位
        kGameServerLeaveSeatBC = 20017,

        //Game server do not parse this message, just pass through to logic server
        //向红黑大战发送逻辑数据
        kGameServerLogicData = 20018,

        //向游戏服务器发送心跳包,应答没有
        kGameServerKeepAlive = 20019,

        //进入游戏
        kGameServerEnterGameRequest = 20020,

        //进入游戏响应
        kGameServerEnterGameResponse = 20021,

        //带入积分修改请求
        kGameServerModifyTakeInScoreRequest = 20022,

        //带入积分修改响应
        kGameServerModifyTakeInScoreResponse = 20023,

        //带入积分修改广播（1.自己存起来，初次进入时需要显示桌子的带入积分。2.除自己外的桌子玩家需要显示修改的带入积分）
        kGameServerModifyTakeInScoreBC = 20024,

        //离开桌子的请求（1.主动离开 2.被动离开（桌子上如果都是0积分）
        kGameServerLeaveTableRequest = 20025,

        //离开桌子的应答
        kGameServerLeaveTableResponse = 20026,

        //查询游戏列表
        kGameServerGetGameListRequest = 20027,

        //查询游戏列表应答
        kGameServerGetGameListResponse = 20028,

        //快速开始请求
        kGameServerQuickStartRequest = 20029,

        //查询游戏列表应答
        kGameServerQuickStartResponse = 20030,

        //查询用户信息请求
        kGameServerQueryUserInfoRequest = 20031,
        //查询用户信息响应
        kGameServerQueryUserInfoResponse = 20032,

        //每日喜领筹码通知 注意 此消息主动由Server发送
        kGameServerBonusChips = 20033,

        //踢掉重复登录的用户 注意 此消息主动由Server发送
        kGameServerKickDuplicateUser = 20034,

        //修改基本个人信息
        kGameServerModifyUserInfoRequest = 20035,

        //修改基本个人信息
        kGameServerModifyUserInfoResponse = 20036,

        //离开游戏的请求
        kGameServerLeaveGameRequest = 20037,

        //离开游戏的应答
        kGameServerLeaveGameResponse = 20038,

        //广告墙视频（整个64w）的广告完成通知
        kGameServerAdWallAdChips = 20039,

        //玩家任意的Total分数发生变化的通知（可能是变大，可能是变小）
        kGameServerTotalScoreChanged = 20040,

        //对目标玩家发起添加好友请求
        kGameServerAddFriendRequest = 20041,

        //对收到的好友请求做出： 接受
        kGameServerAcceptFriendRequest = 20042,

        //对收到的好友请求做出： 拒绝
        kGameServerRejectFriendRequest = 20043,

        //删除好友请求 
        kGameServerRemoveFriendRequest = 20044,

        //删除好友应答 
        kGameServerRemoveFriendResponse = 20045,


        //删除好友广播
        kGameServerRemoveFriendBC = 20046,


        //请求添加好友的请求好友列表
        kGameServerGetAddFriendRequestListRequest = 20047,

        //请求添加好友的请求好友列表
        kGameServerGetAddFriendRequestListResponse = 20048,

        /// <summary>
        /// In most of this block a response is its request plus one, as with 20049/20050 here and
        /// 20051/20052 below. Requests have no fixed parity: the enter-seat request is the even
        /// 20012 while these are odd. Pair ids by name or by the +1 step, not by odd or even.
        /// </summary>
        kGameServerGetFriendListRequest = 20049,
        kGameServerGetFriendListResponse = 20050,

        kGameServerSearchUserRequest = 20051,
        kGameServerSearchUserResponse = 20052,

        /// <summary>
        /// 20053 is a single id between the search pair and the offline-message pair, with no
        /// Request or Response partner in this enum.
        /// </summary>
        kGameServerSingleChatMsg = 20053,

        //获取离线信息
        kGameServerGetOfflineMsgRequest = 20054,
        /// <summary>
        /// The offline-message response is 20055, one above the request on the line before it.
        /// </summary>
        kGameServerGetOfflineMsgResponse = 20055,

        //通知原来的好友请求者，请求被接受了
        kGameServerAcceptFriendResponse = 20056,

        //广播桌子聊天信息 
        kGameServerTableChat = 20057,

        //赠送积分给指定玩家请求
        kGameServerPresentScoreRequest = 20058,

        //赠送积分给指定玩家响应
        kGameServerPresentScoreResponse = 20059,

        //查询用户属性请求
        kGameServerQueryUserPropertyRequest = 20060,

        //查询用户属性响应
        kGameServerQueryUserPropertyResponse = 20061,

        //购买属性请求
        kGameServerBuyPropertyRequest = 20062,

        //购买属性响应
        kGameServerBuyPropertyResponse = 20063,

        //替换属性请求
        kGameServerSellPropertyRequest = 20064,

        //替换属性响应
        kGameServerSellPropertyResponse = 20065,

        //购买礼物请求
        kGameServerBuyGiftRequest = 20066,

        //购买礼物响应
        kGameServerBuyGiftResponse = 20067,

        //查询ID的礼物信息请求
        kGameServerQueryGiftInfoByIDRequest = 20068,

        //查询ID的礼物信息响应
        kGameServerQueryGiftInfoByIDResponse = 20069,

        //把老链接的积分切换到当前连接
        kGameServerChangeScoreWithOldConnection = 20070,


        //查询玩家在线时长与对应的奖励定义
        kGameServerOnlineRewardDefine = 20071,

        //查询玩家在线时长与对应的奖励请求
        kGameServerOnlineRewardRequest = 20072,

        //查询玩家在线时长与对应的奖励应答
        kGameServerOnlineRewardResponse = 20073,

        //备用
        kGameServerSubSpeakerRequest = 20074,

        //备用
        kGameServerSubSpeakerResponse = 20075,


        //桌子的奖池信息  前端 非主机端 --> 服务端 : 储存在 非主机端发送的消息中  主机端不发送此消息
        //备用
        kGameServerTableRewardPoolInfo = 20076,


        //桌子的奖池信息  服务器 ---》 前端 ： 储存在 非主机端发送的消息中  主机端也需要收到此消息 不储存而是要自己每次增加
        //备用
        kGameServerTableReward = 20077,


        //开始抽奖
        kGameServerStartRouletteRequest = 20078,
        /// <summary>
        /// The roulette response is 20079. The newer pair at 20084/20085 and the LianZhong pair at
        /// 20115/20116 use separate numbers, so a handler registered on one of these ids does not
        /// receive the others.
        /// </summary>
        kGameServerStartRouletteResponse = 20079,

        //通知查询
        kGameServerQueryNotificationRequest = 20080,
        /// <summary>
        /// The notification query pair is 20080/20081. Additions and deletions arrive later as
        /// their own ids, 20094 and 20095, which have no request before them.
        /// </summary>
        kGameServerQueryNotificationResponse = 20081,


        /// <summary>
        /// The speaker purchase pair sits at 20082/20083, between the notification query and the
        /// new roulette pair. The earlier sub-speaker pair is 20074/20075.
        /// </summary>
        kGameServerBuySpeakerRequest = 20082,
        kGameServerBuySpeakerResponse = 20083,

        //用新接口开始抽奖
        kGameServerStartRouletteNewRequest = 20084,
        kGameServerStartRouletteNewResponse = 20085,

        /// <summary>
        /// Kick and try-kick form two request/response pairs in a row, 20086 to 20089. Because they
        /// have different numbers, each needs its own handler entry.
        /// </summary>
        kGameServerKickUserFromTableRequest = 20086,
        kGameServerKickUserFromTableResponse = 20087,
        kGameServerTryKickUserFromTableRequest = 20088,
        kGameServerTryKickUserFromTableResponse = 20089,

        kGameServerExchangeToolRequest = 20090,      //兑换道具
        kGameServerExchangeToolResponse = 20091,     //道具兑换应答

        /// <summary>
        /// These notify ids at 20092/20093, and the notification notifies at 20094/20095, are
        /// single numbers with no matching request member.
        /// </summary>
        kGameServerTaskToDoNotify = 20092,          //任务激活通知
        kGameServerTaskFinishNotify = 20093,        //任务完成通知

        kGameServerNotificationAddNotify = 20094,       //增加新通知
        kGameServerNotificationDeleteNotify = 20095,    //删除老通知

        /// <summary>
        /// The activity query has a request at 20096 and a response at 20097. The add and delete
        /// notifies follow at 20098 and 20099.
        /// </summary>
        kGameServerQueryActivityRequest = 20096,    //查询活动列表
        kGameServerQueryActivityResponse = 20097,   //查询活动列表

        kGameServerActivityAddNotify = 20098,       //新增加活动通知
        kGameServerActivityDeleteNotify = 20099,    //删除活动通知

        /// <summary>
        /// The change-table request and response take 20100 and 20101. The broadcast notify at
        /// 20102 has no request of its own. Every value in this stretch is still written out
        /// explicitly, so reordering these lines does not change any number.
        /// </summary>
        kGameServerChangeTableRequest = 20100,
        kGameServerChangeTableResponse = 20101,
        kGameServerBroadcastNotify = 20102,

        /// <summary>
        /// The mission query pair is 20103/20104, one apart like the pairs around it.
        /// </summary>
        kGameServerQueryMissionRequest = 20103, //查询任务信息请求
        kGameServerQueryMissionResponse = 20104, //查询任务信息响应

        /// <summary>
        /// The name stems differ inside this pair: the request says ProductList and the response
        /// says Product. Searching by stem misses one of them; the numbers 20105/20106 are what tie
        /// them together. The exchange pair follows at 20107/20108.
        /// </summary>
        kGameServerQueryExchangeProductListRequest = 20105, //查询兑换列表请求
        kGameServerQueryExchangeProductResponse = 20106,    //查询兑换列表响应
        kGameServerExchangeProductRequest = 20107,          //兑换商品请求
        kGameServerExchangeProductResponse = 20108,         //兑换商品响应

        /// <summary>
        /// The try-luck list, try-luck start and exchange-history pairs run from 20109 to 20114,
        /// each response one above its request.
        /// </summary>
        kGameServerQueryTryLuckListRequest = 20109,     //查询可以试手气的游戏列表
        kGameServerQueryTryLuckListResponse = 20110,

        kGameServerStartTryLuckRequest = 20111,
        kGameServerStartTryLuckResponse = 20112,

        kGameServerQueryExchangeHisRequest = 20113,
        kGameServerQueryExchangeHisResponse = 20114,

        /// <summary>
        /// The LianZhong roulette pair is 20115/20116, its own numbers apart from the other
        /// roulette pairs.
        /// </summary>
        kGameServerStartRouletteLianZhongRequest = 20115,
        kGameServerStartRouletteLianZhongResponse = 20116,

        // 任务完成
        kGameServerMissionComplete = 20117,
        /// <summary>
        /// The misspelled Missoin must be referenced exactly as written. The pair takes
        /// 20118/20119, between the completion id 20117 and the progress id 20120.
        /// </summary>
        kGameServerGetMissoinRewardRequest = 20118,
        kGameServerGetMissoinRewardResponse = 20119,
        //任务进度
        kGameServerMissionIng = 20120,

        /*100万筹码席*/
        kGameServerGetTournamentGameListRequest = 20121,
        /// <summary>
        /// The older tournament block runs from 20121 to 20136. Its first ten ids form five
        /// request/response pairs (20121 to 20130), and the last six (20131 to 20136) are single
        /// notifies with no request.
        /// </summary>
        kGameServerGetTournamentGameListResponse = 20122,
        kGameServerGetTournamentConfigRequest = 20123,
        kGameServerGetTournamentConfigResponse = 20124,
        kGameServerGetTournamentPlayerCountRequest = 20125,
        kGameServerGetTournamentPlayerCountResponse = 20126,
        kGameServerApplyTournamentRequest = 20127,
        kGameServerApplyTournamentResponse = 20128,
        kGameServerExitTournamentRequest = 20129,
        kGameServerExitTournamentResponse = 20130,
        kGameServerTournamentGameStart = 20131,
        kGameServerTournamentPlacingChanged = 20132,
        kGameServerTournamentPromotion = 20133,
        kGameServerTournamentPromotionInfoChanged = 20134,
        kGameServerTournamentResult = 20135,
        kGameServerTournamentApplyUserCountChanged = 20136,

        /* Dispatch -> Client  */
        kGameServerGetUserCurrentSignInMapRequest = 20137,
        /// <summary>
        /// The sign-in map response is 20138. The sign-in request and response follow at 20139 and
        /// 20140, and 20141 is a separate reward notify.
        /// </summary>
        kGameServerGetUserCurrentSignInMapResponse = 20138,

        /* Client  -> Dispatch -> Client   */
        kGameServerUserSignInRequest = 20139,

        /* Client  <- Dispatch <- Client  */
        kGameServerUserSignInResponse = 20140,

        /* Dispatch -> Client  End */



        /*推送激活任务转发ToGameServer*/
        kGameServerUserSignInRewardNotify = 20141,

        /*推送任务进度转发to Client*/
        kGameServerMissionProgress = 20142,

        /*修改get100w相关协议*/
        kGameServerNewGetTournamentGameTypeRequest = 20143,
        /// <summary>
        /// The newer tournament block spans 16 ids, from 20143 to 20158. Its applicant-count notify
        /// sits at 20153, between apply and exit, while the older block puts it last at 20136. The
        /// two blocks therefore cannot be mapped by one offset: the list request moves by 22 (20121
        /// to 20143), but the exit request moves by 25 (20129 to 20154).
        /// </summary>
        kGameServerNewGetTournamentGameTypeResponse = 20144,
        kGameServerNewGetTournamentGameRoomListRequest = 20145,
        kGameServerNewGetTournamentGameRoomListResponse = 20146,
        kGameServerNewGetTournamentGameConfigRequest = 20147,
        kGameServerNewGetTournamentGameConfigResponse = 20148,
        kGameServerNewGetTournamentPlayerCountRequest = 20149,
        kGameServerNewGetTournamentPlayerCountResponse = 20150,
        kGameServerNewApplyTournamentRequest = 20151,
        kGameServerNewApplyTournamentResponse = 20152,
        kGameServerNewTournamentApplyUserCountChanged = 20153,
        kGameServerNewExitTournamentRequest = 20154,
        kGameServerNewExitTournamentResponse = 20155,
        kGameServerNewTournamentGameStart = 20156,
        kGameServerNewTournamentPlacingChanged = 20157,
        /// <summary>
        /// 20158 ends the newer tournament block. The next member continues explicitly at 20159.
        /// </summary>
        kGameServerNewTournamentResult = 20158,

        // 查询在线游戏状态
        kGameServerQueryOnlineGameStatus = 20159,

        // 通知玩家游戏动作被禁止
        kGameServerForbidUserActionNotify = 20160,

        // 通知玩家游戏动作被允许
        kGameServerAllowUserActionNotify = 20161,

        // 通知玩家断线重连
        kGameServerOffline2OnlineRequest = 20162,

        // 通知玩家断线重连应答
        kGameServerOffline2OnlineResponse = 20163,

        // 通知玩家断线
        kGameServerUserOfflineNotify = 20164,

        // 游戏是否需要禁止用户去做某件事情(验证手机号和实名认证)
        kGameServerUserActionBlockedNotify = 20165,

        // 防止沉迷提示
        kGameServerAddictionPreventionNotify = 20166,

        // 游戏任务推送
        kGameServerInGameTaskNotify = 20167,

        // 游戏内任务完成通知
        kGameServerInGameTaskFinishNotfify = 20168,

        // 查询玩家的随身背包
        kGameServerQueryUserBaggageInfoRequest = 20169,

        // 查询玩家的随身背包响应
        kGameServerQueryUserBaggageInfoResponse = 20170,

        // 查询玩家的存取保险箱请求
        kGameServerCofferOperationRequest = 20171,

        // 查询玩家的存取保险箱响应
        kGameServerCofferOperationResponse = 20172,

        // 游客登录
        kGameServerGuestRegistRequest = 20173,
        /// <summary>
        /// The guest registration pair is 20173/20174. Later guest variants by mobile, WeChat, QQ
        /// and SDK account take the single ids 20312, 20317, 20319 and 20623, with no response
        /// members.
        /// </summary>
        kGameServerGuestRegistResponse = 20174,

        // 查询玩家的每日签到情况请求
        kGameServerQueryUserSignInStatusRequest = 20175,

        // 查询玩家的每日签到情况响应
        kGameServerQueryUserSignInStatusResponse = 20176,

        // 玩家的每日签到请求
        kGameServerSignInRequest = 20177,

        // 玩家的每日签到响应
        kGameServerSignInResponse = 20178,

        // 获取玩家的每日签到奖励请求
        kGameServerGetSignInRewardRequest = 20179,

        // 获取玩家的每日签到奖励响应
        kGameServerGetSignInRewardResponse = 20180,


        //---------------老虎机
        //老虎机游戏初始化请求服务器推送老虎机的一些配置信息
        kGameServerLaoHuJiGetGameConfigRequest = 20181,
        //获取老虎机的配置文件响应
        kGameServerLaoHuJiGetGameConfigResponse = 20182,

        /// <summary>
        /// The slot game uses four request/response pairs from 20181 to 20188. The add-one-record
        /// id 20190 is a single number placed after the note-card id 20189.
        /// </summary>
        kGameServerLaoHuJiGameStartRequest = 20183,
        kGameServerLaoHuJiGameStartResponse = 20184,

        /// <summary>
        /// The reward-list pair is 20185/20186, and the win-history pair below is 20187/20188.
        /// </summary>
        kGameServerLaoHuJiGetRewardListRequest = 20185,
        kGameServerLaoHuJiGetRewardListResponse = 20186,

        kGameServerLaoHuJiGetWinHistoryRequest = 20187,
        kGameServerLaoHuJiGetWinHistoryResponse = 20188,


        //通知使用音乐卡
        kGameServerUseNoteCardDevice = 20189,

        //老虎机增加一条游戏记录
        kGameServerLaoHuJiAddOneGameRecord = 20190,

        //roulette
        kGameServerQueryRouletteConfig = 20191,
        /// <summary>
        /// The roulette config and play ids, 20191 and 20192, are single numbers without Request or
        /// Response suffixes. The later energy-point group instead uses three pairs from 20238 to
        /// 20243.
        /// </summary>
        kGameServerDoRoulette = 20192,

        // 查询乐者榜单
        kGameServerQueryRankInfo = 20193,

        //查询玩家是否在金手指游戏里面
        kGameServerQueryIsUserInTournamentRequest = 20194,
        //查询玩家是否在金手指游戏里面
        kGameServerQueryIsUserInTournamentResponse = 20195,

        // 领取乐者榜单奖励
        kGameServerGetRankReward = 20196,


        //添加预约报名的一个人
        kGameServerAddPreApplyUserRequest = 20197,

        //删除预约报名的一个人
        kGameServerRemovePreApplyUserRequest = 20198,

        //发送动画表情
        kGameServerSendAnimationEmotionRequest = 20199,
        /// <summary>
        /// The animation emotion response is 20200, one above its request. The dealer variant later
        /// uses 20593/20594.
        /// </summary>
        kGameServerSendAnimationEmotionResponse = 20200,

        // 玩家买卖礼物接口 20201 20202 20203 20204
        kGameServerBuyNewGiftRequest = 20201,
        /// <summary>
        /// The buy, sell, use and query pairs run from 20201 to 20208. The group spans eight ids,
        /// each response one above its request.
        /// </summary>
        kGameServerBuyNewGiftResponse = 20202,
        kGameServerSellNewGiftRequest = 20203,
        kGameServerSellNewGiftResponse = 20204,
        kGameServerUseNewGiftRequest = 20205,
        kGameServerUseNewGiftResponse = 20206,
        kGameServerQueryUserNewGiftsRequest = 20207,
        kGameServerQueryUserNewGiftsResponse = 20208,

        //[P0][好友邀请大师赛发起人如选择在本局开始结束后再开始，而所有人在60秒内又没有人继续操作时，发起人开始。]
        kGameServerTournamentWillStartNotify = 20209,

        //添加预约报名的一个人
        kGameServerAddPreApplyUserResponse = 20210,

        //[P0]人数满足需要等停止后再开游戏
        kGameServerTournamentWaitCombineTablesNotify = 20211,

        //通知发起人，baseScore会变，可以确定操作继续开了
        kGameServerTournamentBaseScoreWillChange = 20212,

        //关注定时赛
        kGameServerAddTournamentGameDingShiSaiAttentionUserRequest = 20213,
        /// <summary>
        /// The response to the attention request is 20214. Removing attention is the single id
        /// 20215, and the change notify follows at 20216.
        /// </summary>
        kGameServerAddTournamentGameDingShiSaiAttentionUserResponse = 20214,
        //取消关注定时赛
        kGameServerRemoveTournamentGameDingShiSaiAttentionUserRequest = 20215,
        //限时赛变化消息通知
        kGameServerTournamentDingShiSaiChanged = 20216,

        //查询比赛统计信息
        kGameServerQueryUserTournamentStatRequest = 20217,
        /// <summary>
        /// The tournament-stat response is 20218, and 20219 below is a single id before the
        /// table-attention pair.
        /// </summary>
        kGameServerQueryUserTournamentStatResponse = 20218,

        kGameServerQuickStartPayAfterBankrupt = 20219,

        //增加关注桌子的玩家
        kGameServerAddTableAttentionUserRequest = 20220,
        /// <summary>
        /// Table attention mirrors the timed-match attention above: an add pair at 20220/20221,
        /// then a single remove id at 20222 with no response member.
        /// </summary>
        kGameServerAddTableAttentionUserResponse = 20221,


        kGameServerRemoveTableAttentionUserRequest = 20222,

        //添加超级观察员
        kGameServerAddSuperWatcherRequest = 20223,
        /// <summary>
        /// The super watcher response is 20224, directly after its request at 20223.
        /// </summary>
        kGameServerAddSuperWatcherResponse = 20224,

        //徽章兑换话费券
        kGameServerExchangeHuaFei = 20225,

        //桌子脱离关系
        kGameServerTournamentCombineTablesNotify = 20226,

        //话费券兑换成优惠券
        kGameServerExchangeHuaFeiQuanToCouponNotify = 20227,

        //通知对应用户加入决赛桌
        kGameServerTournamentFinalTableNotify = 20228,

        //通知有效时间
        kGameServerTournamentValidTimeNotify = 20229,

        //优惠券兑换成筹码
        kGameServerExchangeCouponToChip = 20230,

        /// <summary>
        /// The room-list, change-seat and new table-list pairs take 20231 to 20236. The table
        /// status notify at 20237 has no request.
        /// </summary>
        kGameServerGetRoomListRequest = 20231,
        kGameServerGetRoomListResponse = 20232,

        kGameServerChangeSeatRequest = 20233,
        kGameServerChangeSeatResponse = 20234,

        kGameServerNewGetTableListRequest = 20235,
        kGameServerNewGetTableListResponse = 20236,

        kGameServerTableStatusChangedNotify = 20237,
        //---------------roulette new 能量值
        kGameServerRouletteEnergyPointRequest = 20238,
        /// <summary>
        /// Energy point, config and play form three pairs from 20238 to 20243. The in-game roulette
        /// notify then follows alone at 20244.
        /// </summary>
        kGameServerRouletteEnergyPointResponse = 20239,

        kGameServerRouletteConfigRequest = 20240,
        kGameServerRouletteConfigResponse = 20241,

        kGameServerRoulettePlayRequest = 20242,
        kGameServerRoulettePlayResponse = 20243,

        // 游戏中转盘的信息
        kGameServerRouletteNotify = 20244,

        // 逃跑惩罚
        kGameServerEscapePunishmentNotify = 20245,
        // 其他逃跑人数补偿  
        kGameServerRewardForOtherEscapeNotify = 20246,

        //使用喇叭
        kGameServerUseMotor = 20247,

        //使用贫困补助
        kGameServerGetPovertyReward = 20248,

        //赠送物品
        kGameServerPresentItem = 20249,
        //获取赠送列表
        kGameServerQueryPresentItemRequestList = 20250,
        //确认赠送
        kGameServerAcceptPresentItem = 20251,
        //[P0]修改密码保护接口
        kGameServerModifyPassword = 20253,
        //[P0]重置密码保护接口
        kGameServerResetPassword = 20254,

        /// <summary>
        /// The declaration order here differs from numeric order: bind and unbind (20255/20256)
        /// come before kGameServerUseItem (20252). Comparisons, sorting and Enum.GetValues all
        /// follow the numbers, so 20252 sorts between 20251 and 20253 whatever the line order.
        /// </summary>
        kGameServerBindMobileNumber = 20255,
        kGameServerUnbindMobileNumber = 20256,
        /* 新增续时 */

        kGameServerUseItem = 20252,

        /// <summary>
        /// 20257 continues after the two mobile ids, and 20258 follows for switching games.
        /// </summary>
        kGameServerPresentItemFromOther = 20257,

        kGameServerSwitchGame = 20258,


        //新增私库相关
        kGameServerCreatePrivateTable = 20259,


        //查询电视塔赛事去
        kGameServerGetTVTournamentListRequest = 20260,
        /// <summary>
        /// TV tournament lists, date ranges, watching and control form four pairs from 20260 to
        /// 20267.
        /// </summary>
        kGameServerGetTVTournamentListResponse = 20261,

        //查询时间区间
        kGameServerGetTVTournamentDateRangeRequest = 20262,
        kGameServerGetTVTournamentDateRangeResponse = 20263,

        kGameServerWatchTVGameRequest = 20264,
        kGameServerWatchTVGameResponse = 20265,

        kGameServerControlTVGameRequest = 20266,
        kGameServerControlTVGameResponse = 20267,

        //更新玩家的位置和手机型号信息
        kGameServerUpdateUserLocation = 20268,
        /// <summary>
        /// The location update at 20268 and the query at 20269 are single ids with no response
        /// members.
        /// </summary>
        kGameServerQueryUserLocation = 20269,

        //查询玩家的扩展信息
        kGameServerQueryUserExtraInfo = 20270,

        //金币好礼htmlGetReward
        kGameServerGetBuyReward = 20271,

        //好友操作
        kFishServerFriendOperation = 20272,
        /// <summary>
        /// The Fish prefix on 20272 sits inside the game-server range, while its ack at 20273 and
        /// list at 20274 use GameServer names. Searching by prefix alone finds only some of the
        /// three.
        /// </summary>
        kGameServerFriendOperationAck = 20273,
        kGameServerGetFriendOperationList = 20274,

        //table_info表发生了变化
        kGameServerTableInfoChangeNotify = 20275,

        //查找好友
        kGameServerSearchFriend = 20276,

        //查询系统广播
        kGameServerQuerySystemBroadcast = 20277,

        //玩家带入积分发送变化的时候
        kGameServerUserTakeInScoreChangeNotify = 20278,

        //返回主大厅
        kGameServerReturnToMainMenuNotify = 20279,

        //修改好友备注名称
        kGameServerModifyFriendRemarkNick = 20280,

        //免费赛
        kGameServerGetFreeTournamentListRequest = 20281,
        /// <summary>
        /// The free tournament list pair is 20281/20282, and its result is the single id 20283.
        /// </summary>
        kGameServerGetFreeTournamentListResponse = 20282,
        kGameServerFreeTournamentResult = 20283,

        //老虎机赢得语音排位
        kGameServerSlotTournamentResult = 20284,

        //获取vip奖励
        kGameServerGetVipReward = 20285,

        //重播电视塔游戏
        kGameServerReplayTVGameRequest = 20286,
        /// <summary>
        /// The TV replay pair is 20286/20287. The charged replay-times pair is separate, at
        /// 20307/20308.
        /// </summary>
        kGameServerReplayTVGameResponse = 20287,

        //设置玩家自动带入
        kGameServerSetUserAutoTakeInScore = 20288,

        // 获取短信验证码
        kGameServerGetVerificationCode = 20289,

        // 设置登录保护
        kGameServerResetPasswordNew = 20290,

        // 修改登录保护
        kGameServerSetLoginProtection = 20291,

        // 登录验证码验证
        kGameServerLoginVerification = 20292,
        /// <summary>
        /// The close notify at 20293 is a single id between login verification (20292) and the
        /// reward status query (20294).
        /// </summary>
        kGameServerGameServerCloseNotify = 20293,

        // 查询奖励状态
        kGameServerQueryRewardStatus = 20294,

        // 微信分享奖励
        kGameServerGetWechatShareReward = 20295,

        // 兑换真实话费
        kGameServerExchangeRealHuaFeiRequest = 20296,

        // 兑换真实实物
        kGameServerExchangeRealBodyRequest = 20297,

        // 话费兑换、实物兑换应答
        kGameServerExchangeRealResponse = 20298,

        //客户端查询服务器所有房间已经开始的牌局的配置
        kGameServerQueryAllRoomConfig = 20299,

        // 清除标志位和数量限制，此时可以继续开始游戏
        kGameServerClientNotifyGameStopFinished = 20300,

        // 榜单变更通知，游戏开始时
        kGameServerNewTournamentPlacingChangedPreGameStart = 20301,

        // 榜单变更通知，游戏结束后
        kGameServerNewTournamentPlacingChangedAfterGameStop = 20302,

        //人数满足报名生成桌子前查询房间状态
        kGameServerQueryRoomTournamentStat = 20303,

        // 新100w连胜
        kGameServerTournamentWinStreakResult = 20304,

        // 兑换大师赛积分
        kGameServerExchangeTournamentScore = 20305,

        //人数满足报名生成桌子前查询对局状态
        kGameServerQueryAllRoomStatus = 20306,

        // 重播电视塔游戏次数扣费
        kGameServerReplayTVGameTimesRequest = 20307,
        kGameServerReplayTVGameTimesResponse = 20308,

        //返回大厅/游戏详情
        kGameServerClientLeaveOut = 20309,
        /// <summary>
        /// The leave-out ids are named by direction, client at 20309 and server at 20310, rather
        /// than by Request and Response.
        /// </summary>
        kGameServerServerLeaveOut = 20310,
        // 获取短信验证码 (new)
        kGameServerGetVerificationCodeNewMobile = 20311,

        // 游客登录(byMobile)
        kGameServerGuestRegistByMobile = 20312,

        // 获取ios审核奖励 
        kGameServerGetIosGradeReward = 20313,

        // 存取保险柜(New)
        kGameServerNewCofferOperationRequest = 20314,
        // 设置保险箱密码(New)
        kGameServerModifyCofferNewPassword = 20315,
        // 重置保险箱密码(New)
        kGameServerResetCofferNewPassword = 20316,

        // 游客登录(byWeChat)
        kGameServerGuestRegistWeChatAccount = 20317,

        // 赠送物品接收(按桌子赠送)
        kGameServerAcceptPresentItemToTable = 20318,

        // 游客登录(byQQ)
        kGameServerGuestRegistQQAccount = 20319,

        // 新的转盘接口(广东捕鱼玩法)
        kGameServerQueryNewRouletteConfig = 20320,
        /// <summary>
        /// The newer roulette config query and play take the single ids 20320 and 20321.
        /// </summary>
        kGameServerPlayNewRoulette = 20321,


        // 获取大厅响应信息（使用UDP方式）
        kGameServerDetectNetwork = 20322,

        // 微信分享奖励(New)
        kGameServerGetWechatShareRewardNew = 20323,

        // 好友房创建房桌
        kGameServerHaoYouCreateTableRequest = 20324,
        /// <summary>
        /// The friend-room create response is 20325. The table-message pair follows at 20326/20327.
        /// </summary>
        kGameServerHaoYouCreateTableResponse = 20325,

        // 获取房桌的消息
        kGameServerHaoYouGetTableMsgRequest = 20326,
        kGameServerHaoYouGetTableMsgResponse = 20327,

        // 使用红包卡，IOS、安卓在线用户
        kGameServerUseWechatRedPacket = 20328,

        // 银行接口
        kClientYanZhenMaRequest = 20329,
        /// <summary>
        /// The first set of bank ids runs from 20329 to 20335, with Client and Server prefixes
        /// marking direction. kHttpServerNotResponse sits at 20333, between the send pair and the
        /// bind-list pair. Later sets repeat the pattern with suffix 1 at 20363 to 20368 and
        /// suffixes 2 and 3 at 20416 to 20431.
        /// </summary>
        kServerYanZhenMaResponse = 20330,

        kClientSendHongBaoRequest = 20331,
        kServerSendHongBaoResponse = 20332,

        kHttpServerNotResponse = 20333,

        kClientBindListRequest = 20334,
        /// <summary>
        /// The bind-list response is 20335, the last id of the first bank set.
        /// </summary>
        kServerBindListResponse = 20335,

        // 获取会员日奖励
        kGameServerGetVipDailyReward = 20336,
        // 次数不够解散桌子的投票消息
        kGameServerDisbandFriendTableVote = 20337,
        // 在线用户行为无效通知
        kGameServerUserActionInvalidNotify = 20338,

        //查询玩家的好友游戏信息
        kGameServerQueryUserFriendGameInfo = 20339,

        /// <summary>
        /// 20340 is a single id between the two friend-game queries at 20339 and 20341.
        /// </summary>
        kGameServerFriendGameStop = 20340,

        //查询玩家当前的好友游戏信息
        kGameServerQueryUserCurrentFriendGameInfo = 20341,

        //玩家举报
        kGameServerUserTipOff = 20342,

        // 领取新号双倍积分
        kGameServerGetNewUserBenefit = 20343,

        // 查询玩家本次大师赛的最终名次
        kGameServerQueryUserTournamentFinalResult = 20344,

        // 领取大师赛奖励
        kGameServerGetUserTournamentReward = 20345,

        // 通知客户端计时器已开启
        kGameServerServerTimerStartNotify = 20346,
        // 通知客户端计时器已停止
        kGameServerServerTimerStopNotify = 20347,

        // 查询玩家是否可以领取新用户积分
        kGameServerQueryNewUserBenefitStatus = 20348,

        // 定点赛实时排位信息
        kGameServerTournamentFixedTimeGradePlacingInfoNotify = 20349,

        // 定点赛实时本局结果信息
        kGameServerTournamentFixedTimeGradeResult = 20350,

        // 定点赛最终结果信息
        kGameServerTournamentFixedTimeGradeFinalResult = 20351,

        // 获取服务器时间戳
        kGameServerGetServerCurrentTimestamp = 20352,

        // 红黑大战 => 加入游戏
        kRequestIWantToJoin = 20353,
        // 红黑大战 => 加入游戏应答
        kResponseIWantToJoin = 20354,
        // 红黑大战 => 收到桌子信息
        kRequestHaveJoinMe = 20355,
        // 红黑大战 => 发送桌子信息应答
        kResponseHaveJoinMe = 20356,

        // 抢放红包 => 抢红包
        kRequestOtherHongbao = 20357,
        // 抢放红包 => 抢红包应答
        kResponseOtherHongbao = 20358,

        // 查询定点赛历史名次
        kGameServerGetTournamentHistoryPlacing = 20359,
        // 查询定点赛类型剩余时间
        kGameServerGetTournamentLeftValidTime = 20360,

        //电视塔直播牌局操作
        kGameServerTVGameCommand = 20361,

        //电视塔直播观战人数控制
        kGameServerTVGameNumberNotify = 20362,

        // 二代客户端 银行接口
        kClientYanZhenMaRequest1 = 20363,
        /// <summary>
        /// The suffix-1 set uses three pairs from 20363 to 20368 and has no member like the 20333
        /// id in the first set.
        /// </summary>
        kServerYanZhenMaResponse1 = 20364,

        kClientSendHongBaoRequest1 = 20365,
        kServerSendHongBaoResponse1 = 20366,

        kClientBindListRequest1 = 20367,
        kServerBindListResponse1 = 20368,

        // 申请领取奖励
        kClientRequestAAward = 20369,
        /// <summary>
        /// The award pair is 20369/20370. The ShiMin list and join pairs follow at 20371 to 20374.
        /// </summary>
        kServerResponseAAward = 20370,

        // 时间的列表(有空缺，前端没有用此协议)
        kClientRequestListShiMin = 20371,
        kServerResponseListShiMin = 20372,

        // 报名时间
        kClientRequestJoinShiMin = 20373,
        kServerResponseJoinShiMin = 20374,

        // 10W以下重设控制信息
        kGameServerResetWinRate = 20375,

        // 查询当前玩家的控制信息
        kGameServerQueryWinRate = 20376,

        // 公会
        kGongHuiIHaveJoinRequest = 20377,
        /// <summary>
        /// The guild group takes 24 consecutive explicit ids, from 20377 to 20400. Its names end in
        /// Request or Notify, or carry no suffix, and none of them is named as a Response.
        /// kTophouse and kTopsome close the group at 20399 and 20400.
        /// </summary>
        kMemberMsgAmIRequest = 20378,
        kCreateGongHuiRequest = 20379,
        kModifyGongHuiRequest = 20380,
        kModifyMemberRequest = 20381,
        kApplyGongHuiRequest = 20382,
        kTickoutGongHuiRequest = 20383,
        kZhuangGongHuiRequest = 20384,
        kDismissGongHuiRequest = 20385,
        kHuiZhangApplyGongHuiRequest = 20386,
        kHuiZhangAnswerApplyGongHuiRequest = 20387,
        kListIHaveApplyGongHuiRequest = 20388,
        kListTuiJianGongHuiRequest = 20389,
        kListPaiMingGongHuiRequest = 20390,
        kListSearchGongHuiRequest = 20391,
        kListMemberRequest = 20392,
        kTaskRequest = 20393,
        kBenefitsRequest = 20394,
        kBenefitsExchageRequest = 20395,
        kLeaveGongHuiRequest = 20396,
        kLogNotify = 20397,
        kCancelApplyGongHuiRequest = 20398,
        kTophouse = 20399,
        kTopsome = 20400,

        // 获取非本号的历史登录记录
        kGameServerQueryUserLoginHistory = 20401,

        // 客户端弹窗提示通知
        kGameServerClientPopUpNotify = 20402,
        /// <summary>
        /// Pre-apply and exit-pre-apply take 20403 and 20404 as single ids.
        /// </summary>
        kGameServerPreApplyTournament = 20403,
        kGameServerExitPreApplyTournament = 20404,

        // IOSSDK消息推送 
        kIOSMessagePush = 20405,
        // ANDROIDSDK消息推送
        kANDROIDMessagePush = 20406,

        /// <summary>
        /// The rush-level ids run from 20407 to 20410; only the enter pair at 20409/20410 is named
        /// Request and Response.
        /// </summary>
        kGameServerQuerySpecialSingleGameInfo = 20407,
        kGameServerUpdateRushLevelInfo = 20408,
        kGameServerEnterRushLevelRequest = 20409,
        kGameServerEnterRushLevelResponse = 20410,

        /// <summary>
        /// The feedback id 20411 and the TV start id 20412 below are single numbers.
        /// </summary>
        kGameServerUserFeedback = 20411,

        kGameServerTVGameStart = 20412,

        /// <summary>
        /// The suffix-1 exchange ids take 20413 to 20415. The suffix-2 bank set (20416 to 20423)
        /// and the suffix-3 set (20424 to 20431) each add a HongBaoList pair that the first set at
        /// 20329 lacks.
        /// </summary>
        kGameServerExchangeRealHuaFeiRequest1 = 20413,
        kGameServerExchangeRealBodyRequest1 = 20414,
        kGameServerExchangeRealResponse1 = 20415,
        kClientYanZhenMaRequest2 = 20416,
        kServerYanZhenMaResponse2 = 20417,
        kClientSendHongBaoRequest2 = 20418,
        kServerSendHongBaoResponse2 = 20419,
        kClientBindListRequest2 = 20420,
        kServerBindListResponse2 = 20421,
        kClientHongBaoListRequest2 = 20422,
        kServerHongBaoListResponse2 = 20423,
        kClientYanZhenMaRequest3 = 20424,
        kServerYanZhenMaResponse3 = 20425,
        kClientSendHongBaoRequest3 = 20426,
        kServerSendHongBaoResponse3 = 20427,
        kClientBindListRequest3 = 20428,
        kServerBindListResponse3 = 20429,
        kClientHongBaoListRequest3 = 20430,
        kServerHongBaoListResponse3 = 20431,

        // 获取玩家的符石卡信息
        kGetFuShiCardListRequest = 20432,
        // 获取玩家的符石卡信息
        kGetFuShiCardListResponse = 20433,
        // 购买符石卡
        kAddFuShiCardRequest = 20434,
        // 购买符石卡
        kAddFuShiCardResponse = 20435,
        // 放置符石卡
        kModifyFuShiCardRequest = 20436,
        // 放置符石卡
        kModifyFuShiCardResponse = 20437,
        // 收取符石卡的收益
        kRemoveFuShiCardRequest = 20438,
        // 收取符石卡的收益
        kRemoveFuShiCardResponse = 20439,

        // 查询某张卡的对局总数
        kGetFuShiCardGameNumListRequest = 20440,
        // 查询某张卡的对局总数
        kGetFuShiCardGameNumListResponse = 20441,

        // 购买符石卡
        kGiveFuShiCardToGameRequest = 20442,
        // 购买符石卡
        kGiveFuShiCardToGameResponse = 20443,

        // 符石卡团队对局统计
        kFuShiCardTeamStatNotify = 20444,

        // 查询当前玩家的邮件信息
        kGameServerQueryAllMail = 20445,
        /// <summary>
        /// The mail reward id is 20446 and the next member is 20448. No member takes 20447.
        /// </summary>
        kGameServerGetMailReward = 20446,
        kFishLogicClientMailRewardInnerPackRes = 20448,


        /// <summary>
        /// The system mail id 20449 and the reward item id 20450 follow the mail group.
        /// </summary>
        kGameServerSendSystemMail = 20449,
        kGameServerRewardItem = 20450,

        // 查询电视塔列表
        kGameServerGetAllTVTournamentRoom = 20451,

        // 查询电视塔列表
        kGameServerGetTVTournamentRoomConfig = 20452,

        /// <summary>
        /// This member shares 20451 with kGameServerGetAllTVTournamentRoom, and kRequestddHongbao
        /// below shares 20452 with kGameServerGetTVTournamentRoomConfig. A switch on NETWORK_MSG
        /// cannot list both names of one pair as cases, ToString on the value may print either
        /// name, and an incoming 20451 or 20452 cannot tell the two meanings apart by number.
        /// </summary>
        kGameServerQueryUserTableData = 20451,
        //请求赛事类红包
        kRequestddHongbao = 20452,

        //自建赛
        kGameServerCreateCustomMatch = 20453,
        /// <summary>
        /// The custom match group runs from 20453 to 20458. These six are single ids with no
        /// Request or Response suffix.
        /// </summary>
        kGameServerSearchCustomMatch = 20454,
        kGameServerEnterCustomMatch = 20455,
        kGameServerExitCustomMatch = 20456,
        kGameServerControlCustomMatch = 20457,
        kGameServerCustomMatchStatusNotify = 20458,

        // 查询是否绑定手机 + 通过手机号查询用户的uid + 使用账号重置密码
        kGameServerGetAccountBindMobile = 20459,
        /// <summary>
        /// The account-related ids take 20459 to 20462 in the order their shared comment lists
        /// them.
        /// </summary>
        kGameServerResetPasswordByAccount = 20460,
        kGameServerCheckAccountExists = 20461,
        kGameServerGetVerificationCodeByAccount = 20462,

        // 查询自建赛记录
        kGameServerQueryCustomMatchRecord = 20463,

        /// <summary>
        /// The history placing id 20464 follows the record query at 20463.
        /// </summary>
        kGameServerQueryCustomMatchHistoryPlacing = 20464,

        // [P0]乐者系统排位赛
        kGameServerQueryRankingMatchInfo = 20465,
        /// <summary>
        /// The ranking match ids run from 20465 to 20470, with the query at 20465 before them. The
        /// special action and its notify are the last two, 20469 and 20470.
        /// </summary>
        kGameServerEnterMatch = 20466,
        kGameServerExitMatch = 20467,
        kGameServerPlayMatch = 20468,
        kGameServerMatchSpecialAction = 20469,
        kGameServerMatchSpecialNotify = 20470,

        /// <summary>
        /// The ranking list queries take four consecutive ids, 20471 to 20474.
        /// </summary>
        kGameServerQueryRankingList = 20471,
        kGameServerQueryGlobalRankingList = 20472,
        kGameServerQueryLobbyRankingListGeneralInfo = 20473,
        kGameServerQueryRankingListRewardInfo = 20474,


        /// <summary>
        /// The common reward and advert ids take 20475 to 20478.
        /// </summary>
        kGameServerQueryCommonRewardInfo = 20475,
        kGameServerGetCommonReward = 20476,
        kGameServerGetAdvertReward = 20477,
        kGameServerQueryLeftTimeToReadAdvert = 20478,

        //查询谁在玩当前的游戏
        kQueryGamePlayingStatus = 20479,
        //查询谁在玩当前的游戏响应
        kQueryGamePlayingStatusResponse = 20480,

        // 排位赛-AI挑战赛 
        kGameServerQueryAIChallengeMatchInfo = 20481,

        // 玩家成就一览相关 
        kGameServerQueryUserAchievementInfo = 20482,
        /// <summary>
        /// The achievement reward id is 20483, one above the achievement query at 20482.
        /// </summary>
        kGameServerGetUserAchievementReward = 20483,



        kGameServerQueryRankingMatchSeasonRewardInfo = 20484, //赛季成就奖励信息(赛季结束前三天前端显示的)
        kGameServerGetUserInvitedReward = 20485, //领取通过邀请注册领取奖励
        kGameServerUserInvitedNotify = 20486, //有人通过我的邀请码注册后


        // 玩家查询自已邀请的人
        kGameServerQueryUserInviteList = 20487,

        // 玩家领取自已的邀请奖励
        kGameServerGetUserInviteReward = 20488,

        // 红包话费兑换
        kGameHongbaoExchangeHuafei = 20489,

        // 红包话费兑换
        kGameHongbaoExchangeHuafeiResponse = 20490,

        // 取消比赛匹配
        kGameServerCancelPlayMatch = 20491,

        // 新手登录奖励接口 20492 20493                          

        /* Client  -> Dispatch -> Client   */
        kGameServerQueryNewUserLoginRewardStatus = 20492,

        /* Client  <- Dispatch <- Client  */
        kGameServerGetNewUserLoginReward = 20493,

        // 房间公用的广播消息
        kGameServerRoomCommonData = 20494,

        // 京东礼品卡兑换
        kGameServerExchangeJingDongGiftCard = 20495,

        // 查询其他玩家的牌局信息 20496
        kGameServerQueryOtherUserTableData = 20496,

        // 查询今天可用的自建赛
        kGameServerQueryTodayCustomMatch = 20497,

        // 查询自建赛桌子信息请求 20498
        kGameServerQueryCustomMatchTableInfoRequest = 20498,

        // 查询玩家活动状态信息 20499
        kGameServerQueryUserActivityInfo = 20499,

        // 领取活动任务奖励 20500
        kGameServerGetUserActivityMissionReward = 20500,

        // 领取活动奖励 20501
        kGameServerGetUserActivityReward = 20501,

        // 玩家查询连续登录奖励状态 20502
        kGameServerQueryUserContinuousLoginRewardStatus = 20502,

        // 玩家领取连续登录奖励 20503
        kGameServerGetUserContinuousLoginReward = 20503,

        // 玩家查询群分享奖励状态 20504
        kGameServerGetUserGroupShareRewardStatus = 20504,

        // 上报群分享  20505
        kGameServerUpdateUserGroupShareCount = 20505,

        // 领取群分享奖励 20506
        kGameServerGetUserGroupShareReward = 20506,

        // 普通分享奖励的状态信息 20507
        kGameServerGetUserCommonShareRewardStatus = 20507,

        // 领取普通分享奖励 20508
        kGameServerGetUserCommonShareReward = 20508,

        // 查询分享奖励状态信息(群分享奖励--普通分享奖励) 20509                        
        kGameServerGetUserShareRewardStatus = 20509,

        // 领取分享奖励(群分享奖励--普通分享奖励) 20510
        kGameServerGetUserShareReward = 20510,

        // 玩家查询活动币信息 20511
        kGameServerGetUserActivityCoin = 20511,

        // 玩家查询活动币任务信息 20512
        kGameServerGetUserActivityCoinMissionInfo = 20512,

        // 玩家领取活动币任务奖励 20513
        kGameServerGetUserActivityCoinMissionReward = 20513,

        // 请求转动活动币转盘                                     20514
        kGameServerPlayActivityCoinRoulette = 20514,

        // 查询通过活动币转盘获奖名单                             20515
        kGameServerQueryActivityCoinRouletteNotice = 20515,

        // 玩家查询活动币转盘的中奖记录                           20516
        kGameServerQueryActivityCoinRouletteRecord = 20516,

        // 玩家查询活动需求的配置                                 20517
        kGameServerQueryActivityConfig = 20517,

        //更新转盘所有奖池的玩家带入积分与玩家输赢数量
        kGameServerUpdateUserWinScoreRecord = 20518,

        // 查询私库列表
        kGameSearchPrivateTable = 20519,





        //客户端通过接口发送手机充值请求
        kClientSendMobileBillRequestNew = 20569,



        // 玩家发留言给后台客服 20570
        kClientDispatchUserFeedBackRequest = 20570,

        // 玩家发留言给后台客服 20571
        kClientDispatchUserFeedBackResponse = 20571,

        // 玩家发留言补充内容给后台客服 20572
        kClientDispatchFeedBackAgain = 20572,

        // 玩家读取留言列表 20573
        kClientDispatchFeedBackListRequest = 20573,

        // 玩家接受留言列表 20574
        kClientDispatchFeedBackListResponse = 20574,

        // 读取某一个留言信息 20575
        kClientDispatchGetOneQuestionRecordRequest = 20575,

        // 读取某一个留言信息 20576
        kClientDispatchGetOneQuestionRecordResponse = 20576,

        // 更新德州牌局视角  
        kGameRefreshTexasTable = 20577,

        // 发送统计图片的请求与响应
        kClientRequestStaticsPicture = 20578,
        /// <summary>
        /// The statistics picture response is 20579. The refresh id 20577 just above is also the
        /// value given further down to kGameServerGenerateSdkToken, so 20577 maps to two names.
        /// </summary>
        kClientResponseStaticsPicture = 20579,

        // 手游验证码验证URL
        kVerificationUserUrl = 20580,

        // 查询玩家当前的头像框列表
        kGameServerQueryUserHeadFrameList = 20581,
        // 查询玩家当前佩戴的头像框
        kGameServerQueryUserHeadFrameInUse = 20582,
        // 更改玩家当前佩戴的头像框
        kGameServerSetUserHeadFrameInUse = 20583,

        /// <summary>
        /// The task-type activity ids run from 20584 to 20586, ending with the agent record id.
        /// </summary>
        kGameServerGetTaskTypeActivityInfo = 20584,//玩家查询任务类型活动信息
        kGameServerGetActivityTaskReward = 20585,//领取活动任务奖励
        kClientAgentRecordEventInfo = 20586,

        /// <summary>
        /// The roulette config query is 20587, and kfishaloneadjust takes 20588 under that exact
        /// lowercase name.
        /// </summary>
        kGameServerQueryActivityCoinRouletteConfig = 20587, // 查询活动币转盘活动配置
        kfishaloneadjust = 20588,


        // 查询兑换码信息请求
        kGameSearchGetExchangeCodeRewardRequest = 20589,

        // 查询兑换码信息请求
        kGameSearchGetExchangeCodeRewardResponse = 20590,


        // 查询玩家当前邀请任务活动信息 20591
        kGameServerQueryUserInviteMissionInfo = 20591,
        // 领取邀请任务进度奖励 20592
        kGameServerGetUserInviteMissionReward = 20592,
        // 打赏庄家动画表情请求 20593
        kGameServerDealerAnimationEmotionRequest = 20593,
        // 打赏庄家动画表情响应 20594
        kGameServerDealerAnimationEmotionResponse = 20594,
        // 打赏庄家娱乐卷请求 20595
        kGameServerDealerRewardRequest = 20595,
        // 打赏庄家娱乐卷响应 20596
        kGameServerDealerRewardResponse = 20596,

        // 查询玩家当前的排位赛装备
        kGameServerQueryUserEquipmentInfo = 20597,
        // 查询玩家当前佩戴的装备列表
        kGameServerQueryUserEquipmentInUse = 20598,
        // 设置玩家当前佩戴的装备
        kGameServerSetUserEquipmentInUse = 20599,

        // 查询玩家当前的装备兑换列表
        kGameServerQueryEquipmentExchangeProductInfo = 20600,
        // 兑换此装备
        kGameServerExchangeEquipment = 20601,

        // 邀请任务进度更新 20602
        kGameServerUserInviteMissionProgressUpdateNotify = 20602,

        // 查询玩家当前的物品兑换列表
        kGameServerQueryUserExchangeItemProductInfo = 20603,
        // 兑换此物品
        kGameServerExchangeItem = 20604,

        // 查询当前玩家购买过指定id大师赛次数
        kGameServerQueryUserBuyProduct = 20605,

        // 实名认证
        kGameServerRealNameVerify = 20606,

        // 翻翻乐
        kGameServerQueryFanFanLeConfig = 20607,
        /// <summary>
        /// FanFanLe has a config query at 20607 and a request/response pair at 20608/20609.
        /// </summary>
        kGameServerFanFanLeRequest = 20608,
        kGameServerFanFanLeResponse = 20609,

        // 玩家购买钻石会员后，可以在额外的掉落时间领取钻石会员礼包钻石
        kGameServerQueryUserOnlineRewardInfo = 20610,
        /// <summary>
        /// The online reward id is 20611, one above its query at 20610.
        /// </summary>
        kGameServerGetOnlineReward = 20611,

        // 查询当前的开奖配置
        kGameServerQueryDrawCardActivityInfo = 20612,

        // 开奖
        kGameServerDrawCard = 20613,

        // 当前开奖池的相关信息
        kGameServerQueryDrawCardRewardPoolInfo = 20614,

        // 查询玩家的开奖记录
        kGameServerQueryDrawCardRewardRecord = 20615,

        // 查询开奖记录信息
        kGameServerQueryDrawCardRewardNotice = 20616,

        // 通知客户端物品变化了
        kGameServerItemChangeNotify = 20617,

        /// <summary>
        /// The replay ids are three requests, 20618 to 20620, with no Response members in this
        /// enum.
        /// </summary>
        kGameServerQueryUserReplayRecordRequest = 20618,
        kGameServerQueryReplayInfoRequest = 20619,
        kGameServerQueryReplayDataRequest = 20620,

        // 查询大厅的礼品和大师分
        kGameServerQueryProductInfoRequest = 20621,
        /// <summary>
        /// The product-info response is 20622. After 20627 the members reuse 20577 and 20624, which
        /// kGameRefreshTexasTable and kGameServerQueryUserBackMissionInfo already hold, and then
        /// jump to 20634 and 20636.
        /// </summary>
        kGameServerQueryProductInfoResponse = 20622,

        // 游客登录(bySdkAccount)
        kGameServerGuestRegistSdkAccount = 20623,

        // 查询玩家召回任务的信息
        kGameServerQueryUserBackMissionInfo = 20624,
        // 领取玩家召回任务奖励
        kGameServerGetUserBackMissionReward = 20625,

        // 邀请玩家注册新游戏
        kGameServerInviteUserRegisterGame = 20626,
        // 查询当前玩家的邀请绑定信息
        kGameServerQueryInviteUserRegisterInfo = 20627,

        // 存储用于游客降级的sdkToken
        kGameServerGenerateSdkToken = 20577,

        // 牌局服务器查询线上人数
        kGameServerStateServerUpdateInfo = 20624,

        // 查询容易交易的商城物品
        kGameServerGetShopInfo = 20634,

        // 查询大厅四种活动内容：（欢乐转盘、领红包、积分赛预约、线上活动）
        kGameServerStateServerGetNoticeInfo = 20636,






        //=========================
        // midlayer-->dispatch
        //=================

        /*query all midlayer broadcast nofity the last six messages*/
        kDispatchMidlayerQueryAllBroadcastReq = 30001,
        /// <summary>
        /// The dispatch-midlayer broadcast pair is 30001/30002, and the marker on the next line
        /// bounds it.
        /// </summary>
        kDispatchMidlayerQueryAllBroadcastRsp = 30002,

        /// <summary>
        /// This explicit marker leaves 30003 to 34999 unused.
        /// </summary>
        kDispatchMidlayerMax = 35000,

        //视讯捕鱼相关消息
        kVideoArcadeCommondBegin = 37000,
        /// <summary>
        /// The Begin member takes 37000, and these explicit ids continue from 37001.
        /// </summary>
        kVideoArcadeRoleNodeBasicInfoRes = 37001,
        kVideoArcadeQueryUserFullInfo = 37002,
        kVideoArcadeLobbyExtraInfoRes = 37003,
        // 房间退出的应答
        kVideoArcadeDisconnectRoomRes = 37004,
        // 踢人后
        kVideoArcadeKickOutRes = 37005,
        /// <summary>
        /// The use-prop id 37006 sits between the kick-out reply (37005) and the logic heartbeat
        /// (37007).
        /// </summary>
        kVideoArcadeUsePropReqRes = 37006,
        // 收到logic服务器的心跳
        kVideoArcadeLogicBeatHeartRes = 37007,



        /// <summary>
        /// The game ids here are explicit with gaps: the fruit machine at 37100/37101, treasure
        /// hunt at 37150 and slots at 37180 to 37182. Adding a member without a value after one of
        /// them takes the next number, for example 37102.
        /// </summary>
        kVideoArcadeFruitMachineStartReqRes = 37100,
        kVideoArcadeFruitMachineCompareReqRes = 37101,

        kVideoArcadeTreasureHuntStartReqRes = 37150,

        kVideoArcadeSlotsStartReqRes = 37180,
        kVideoArcadeSlotsFreeStartReqRes = 37181,
        kVideoArcadeSlotsCardGameStartReqRes = 37182,


        //捕鱼 = 40000
        kFishServerQueryUserBasicFishInfo = 40000,
        // fishing_logic/fishing_agent ->fishing_client
        // 修改玩家基本的捕鱼信息
        kFishServerModifyUserBasicFishInfo = 40001,
        // fishing_client --> fishing_logic
        kFishServerNewPlayerEnterNotice = 40002,
        // fishing_client --> fishing_logic
        kFishServerRoleNodeLeaveNotice,
        // fishing_client --> fishing_logic
        kFishServerSkillInfoNotice,
        // fishing_client --> fishing_logic
        kFishServerNowTollgateinfoNotice,
        // fishing_client --> fishing_logic
        kFishServerChangeTollgateNotice,
        // fishing_client --> fishing_logic
        kFishServerNowTollgateFishInfoNotice,
        // fishing_logic->logic_agent->fishing_client
        kFishServerRoleNodeShotReq,
        // fishing_logic->logic_agent->fishing_client
        kFishServerRoleNodeShotRes,
        // fishing_logic->logic_agent->fishing_client
        kFishServerRoleNodeShotFailedRes,
        // fishing_logic->logic_agent->fishing_client
        kFishServerRoleNodeShotNetReqRes,
        // fishing_client->logic_agent->fishing_logic
        kFishServerChangeBetReqRes,
        // fishing_client->logic_agent->fishing_logic
        kFishServerUseSkillReqRes,
        // fishing_logic->logic_agent->fishing_client
        kFishServerLockStatusAppear,
        // fishing_logic->logic_agent->fishing_client
        kFishServerFreezeTollgateRes,
        // logic_agent->fishing_logic logic_agent->fishing_client
        KFishServerFrameSynReqRes,
        // fishing_logic->logic_agent->fishing_client
        kFishServerUpgradeBetIndexReqRes,
        // fishing_logic->logic_agent->fishing_client
        kFishServerAnimationEmotionReqRes,
        // fishing_logic->logic_agent->fishing_client
        kFishServerExpressionReqRes,
        // fishing_agent-> fishing_client
        kFishServerRoomStatus,
        // fishing_client->fishing_lobby
        kFishServerEnterLobby,
        // fishing_agent -> fishing_client
        kFishServerRoomDisconnected,

        // fishing_agent->fishing_client
        kFishServerLobbyDisconnected,

        // 房间使用道具请求
        kFishServerRoomUsePropReqRes,
        // 捕鱼房间端 --> 修改玩家基本信息
        kFishServerModifyReqRes,
        // 房间端发到大厅的反馈
        kFishServerUserFeedback,
        // fishing_logic/fishig_agent-->fishing_client
        // 提示返回大厅
        kFishServerKickOutRes,
        // fishing_client->fishing_logic
        //退出捕鱼       
        kFishServerLogout,
        /// <summary>
        /// No value is written here. Counting from kFishServerQueryUserBasicFishInfo = 40000, one
        /// per member, gives 40029, the number MSG_CMD_ID.kFishServerLogicInitInfoOverRes
        /// hard-codes. Inserting or removing any member between 40000 and here shifts this value
        /// and every later implicit one in the run.
        /// </summary>
        kFishServerLogicInitInfoOverRes,
        // 玩家开始掉线的proto
        kFishServerOffline,
        // 玩家开始福厚的proto
        kFishServerOffline2Online,
        // 请求额外的信息
        kFishServerGameExtraInfoRes,
        // fishing_lobby/fishing_client
        kFishServerPlayLotteryReqRes,
        // fishing_logic->fishing_agent
        kFishServerItemChangeNotify,
        /*new add*/
        // fishing_logic->logic_agent->fishing_client
        kFishServerChangeToCardLaserStatusReqRes,
        // fishing_logic->logic_agent->fishing_client
        kFishServerCardLaserShotFishReqRes,
        // fishing_logic->logic_agent->fishing_client
        kFishServerCardLaserShotNetFishReqRes,
        // fishing_logic->logic_agent->fishing_client
        kFishServerChangeToCardBombStatusReqRes,
        // fishing_logic->logic_agent->fishing_client
        kFishServerCardBombShotFishReqRes,
        // fishing_logic->logic_agent->fishing_client
        kFishServerCardBombShotNetFishReqRes,
        // fishing_logic->logic_agent->fishing_client
        kFishServerChangeToCardDoubleShotStatusReqRes,
        // fishing_logic->logic_agent->fishing_client
        kFishServerCardDoubleShotReqRes,
        // fishing_logic->logic_agent->fishing_client
        kFishServerCardDoubleShotNetReqRes,

        // fishing_logic->logic->agent->fishing_client
        // 发送任务
        kFishServerIssueMissionNotify,
        // fishing_logic->logic->agent->fishing_client
        // 发送任务
        kFishServerMissionCompleteReqRes,

        /// <summary>
        /// The flop game, red packet start and red packet charge ids count on to 40046, 40047 and
        /// 40048.
        /// </summary>
        kFishServerFlopGameReqRes,
        kFishServerStartRedPacketsNotify,
        kFishServerChargeRedPacketsReqRes,

        // fishing_logic->logic->agent->fishing_client
        // 发送比赛信息到前端
        kFishServerTournametInfoRes,

        // fishing_logic->logic_agent->fishing_client
        // 通知客户端比赛开始
        kFishServerTournamentStartRes,

        // 开炮
        kFishServerTournametShotReq,

        // 发射捕网
        kFishServerTournamentShotNetReq,

        // client ---> fishing_logic_server
        // 有鱼进入视野
        kFishServerTournamentClientFinishedReq,

        // fishing_logic_server--->fishing_client
        // 比赛结束
        kFishServerTournamentOverNotify,

        // logic_agent->fishing_logic    fishing_logic->logic_agent->fishing_client
        // 判断是否封禁
        kFishServerBlockedInfoRes,

        // fishing_logic->logic->agent->fishing_client
        // 发送比赛信息到前端
        kFishServerTournamentCurrentInfoRes,


        // fishing_client->fishing_logic_server
        // 客户单已准备
        kFishServerTournamentClientReadyReq,

        // fishing_client -->fishing_logic --> logic_agent
        // 放弃比赛
        kFishServerTournamentGiveUpRes,

        // fishing_client->fishing_logic_server
        kFishServerTournamentClientTimeOverReq,


        //查询私库列表
        kFishServerQueryPrivateRoomStatus,

        //查询私库节点列表
        kFishServerQueryPrivateRoomNodeStatus,

        //进入私库
        kFishServerEnterPrivateTable,

        //每日任务信息
        kFishServerDailyMissionInfoNotify,
        //刷新每日任务
        kFishServerLobbyRefreshDailyMissionReqRes,
        //完成每日任务
        kFishServerLobbyDailyMissionCompleteReqRes,
        //刷新每日任务
        kFishServerRoomRefreshDailyMissionReqRes,
        //完成每日任务
        kFishServerRoomDailyMissionCompleteReqRes,

        //客户端已就绪
        kFishServerClientReadyReq,

        //打boss
        kFishServerRoleNodeShotBossReqRes,

        //boss战信息
        kFishServerBossGameInfoRes,

        //奖金池信息
        kFishServerMoneyPoolInfoReqRes,

        /// <summary>
        /// Counting on gives 40072 for the dragon ball id and 40073 for the item info notify below.
        /// MSG_CMD_ID.kFishItemInfoNotice holds 40073.
        /// </summary>
        kFishServerDragonBallGameReqRes,
        kFishServerFishingItemInfoNotify,

        //新手引导
        kFishServerNewGuideRes,

        /// <summary>
        /// The grand prix info and ranking ids fall on 40075 and 40076.
        /// </summary>
        kFishServerGrandPrixInfoReqRes,
        kFishServerGrandPrixRankdingInfoReqRes,

        /// <summary>
        /// The misspelled Sever must be used as written. The member counts on to 40077.
        /// </summary>
        kFishSeverGrandPrixInfo2ReqRes,

        /// <summary>
        /// The second grand prix ranking id is 40078.
        /// </summary>
        kFishServerGrandPrixRankdingInfo2ReqRes,

        /// <summary>
        /// The red packet fish net shot counts on to 40079.
        /// </summary>
        kFishServerRoleNodeShotNetRedPacketFishReqRes,

        /// <summary>
        /// The tournament history placing id is 40080.
        /// </summary>
        kFishServerTournamentHistoryPlacingInfoReqRes,

        /// <summary>
        /// The lobby use-prop id is 40081.
        /// </summary>
        kFishServerLobbyUsePropReqRes,



        /// <summary>
        /// The lottery pool query and its two info pairs take 40082 to 40084.
        /// </summary>
        kFishServerClientQueryLotteryPoolReq,
        kFishServerClientQueryOpenPoolInfoReqRes,
        kFishServerClientQueryLotteryExtraInfoReqRes,

        /// <summary>
        /// The unlock, equip and upgrade pet ids are 40085 to 40087.
        /// </summary>
        kFishLogicServerUnlockPetRequestRes,
        kFishLogicServerEquipPetRequestRes,
        kFishLogicServerUpgradePetReqRes,

        //宠物技能 
        kFishLogicServerPetSkillReadyShotReqRes,
        /// <summary>
        /// After the ready-shot id at 40088, the net shot lands on 40089.
        /// </summary>
        kFishLogicServerPetSkillShotNetReqRes,

        /// <summary>
        /// The pet info and notice info queries are 40090 and 40091.
        /// </summary>
        kFishLogicClientQueryPetInfoReqRes,
        kFishLogicClientQueryNoticeInfoReqRes,

        //宠物技能
        kFishLogicServerPetSkillShotReqRes,
        //广播召唤鱼巢
        kFishLogicServerCallFishAppearRes,

        /// <summary>
        /// The money tree reward is 40094, after the pet skill shot (40092) and the call-fish
        /// broadcast (40093).
        /// </summary>
        kFishLogicServerGetMoneyTreeRewardReqRes,

        /// <summary>
        /// The login reward id is 40095.
        /// </summary>
        kFishLogicServerGetLoginRewardReqRes,


        /// <summary>
        /// The shop info, buy-or-sell and pet ranking ids are 40096 to 40098.
        /// </summary>
        kFishLogicGetFishingShopInfoReqRes,//获取商店信息
        kFishLogicFishShopBuyOrSellItemReqRes,//商店买卖道具
        kFishLogicClientQueryPetRankingReqRes,//宠物排行榜

        /// <summary>
        /// This member starts an unbroken run at 40099. The run reaches 40121 at
        /// kFishingLobbyLogicAddFishingItemsRes, with every line in between one step higher.
        /// </summary>
        kFishLogicClientQueryTreasureMapInfoReqRes,
        kFishLogicClientTreasureMapInfoNotice,
        kFishLogicClientTreasureStartReq,
        kFishLogicClientOpenTreasureMapCellReqRes,
        kFishLogicClientExchangeItemReqRes,
        kFishLogicClientExchangeShopReqRes,
        kFishLogicClientBuyDailyGiftBagReqRes,
        kFishLogicClientGetOnlineGiftReqRes,
        kFishLogicClientBuyPreferentialGiftBagReqRes,
        kFishLogicClientRoomExchangeItemReqRes,
        kFishLogicClientBuyNormalGiftBagReqRes,
        kFishLogicClientGetNewPlayerMissionRewardReqRes,
        kFishLogicClientGet7LoginGiftReqRes,
        kFishLogicClientGetTomorrowGiftReqRes,
        kFishLogicClientGetNewPlayerGiftBagReqRes,
        kFishServerClientQueryClientConfReqRes,
        kFishServerClientTreasureMapOpenAllCellsRes,
        kFishLogicClientRoomBuyPreferentialGiftBagReqRes,
        kFishClientLobbyDivinationReqRes,
        kFishClientLobbyQueryDivinationMarqueeReqRes,
        kFishClientLogicQueryBossBulletinReqRes,
        kFishClientLogicRoomGet7LoginGiftReqRes,
        /// <summary>
        /// 40121 ends the client-lobby group. The sign-in id below continues at 40122.
        /// </summary>
        kFishingLobbyLogicAddFishingItemsRes,

        /// <summary>
        /// The fishing new-player activity ids take 40122 to 40132, ending with the third-money
        /// reward.
        /// </summary>
        kFishingClientLobbySignReqRes, //捕鱼新手活动-签到
        kFishingClientLogicGetActivityReqRes,//捕鱼新手活动
        kFishingClientLogicGetActivityRewardReqRes,//捕鱼新手活动
        kFishingClientLobbyGetActivityReqRes,//捕鱼新手活动
        kFishingClientLobbyGetActivityRewardReqRes,//捕鱼新手活动
        kFishingClientLogicBuyOneDayBagReqRes,//购买一天大礼包
        kFishingClientLobbyGetCashingCodeReqRes,//获取礼品卡兑换码
        kFishingClientLobbyGetTournamentAdsReqRes,//获取引导信息
        kFishingClientLobbyGetStartGameGiftReqRes,
        kFishingClientLogicChangePetReqRes,//切换宠物
        kFishingClientLogicGetThirdMoneyRewardReqRes,//领取第三货币

        /// <summary>
        /// The YiZhuanFanPan and the two VIP purchase ids are 40133 to 40135.
        /// </summary>
        kFishingClientLogicGetYiZhuanFanPanReqRes,//一转大翻盘
        kFishingClientBuyVIPReqRes,//购买VIP
        kFishingClientBuyVIP2ReqRes,//购买VIP2

        /// <summary>
        /// The tycoon id starts at 40136, and the run continues one per line to the poverty reward
        /// at 40150.
        /// </summary>
        kFishingClientLogicPlayFishTycoonReqRes,//请求玩大富翁
        kFishingClientLobbyWishingWellReqRes,
        kFishingClientLobbyDrawPayReturnRewardReqRes,
        kFishingClientLobbyDrawBaoShenSongLiReqRes,
        kFishingClientLogicFishingReqRes,
        kFishingClientLogicWishingWellReqRes,
        kFishingClientLobbyBuyActivityGiftBagReqRes,//前端请求购买转盘红包
        kFishingClientLobbyGetXianJieBaoZangActivityRewardReqRes,//前端请求领取仙界宝藏
        kFishingClientLobbyGetShenLongJiangShiActivityRewardReqRes,//前端请求领取神龙降世
        kFishingClientLobbyLeiChongYouLiActivityRewardReqRes,
        kFishingClientLobbyZaJinDanActivityRewardReqRes,
        kFishingClientLeaveLobbyReqRes,//退出大厅
        kFishingClientLobbyGetLoginDailyPayRewardReqRes,//领取签到礼包
        kFishingClientLogicNewGuideRes2,//刷新新手任务
        /// <summary>
        /// 40150 is the last implicit value in the fish run. The aircraft block restarts explicitly
        /// at 42000, so 1849 more members (40151 to 41999) could be appended before a value would
        /// collide with 42000 without any compiler error.
        /// </summary>
        kFishingClientLogicGetPovertyReward,//鱼币怒领救济

        //战机
        kFishAircraftBasicInfoRes = 42000,
        /// <summary>
        /// The upgrade, survive-data and survive-pass ids are 42001 to 42003.
        /// MSG_CMD_ID.kFishAircraftSurviveDataInfoRes holds the 42002 in the middle.
        /// </summary>
        kFishAircraftUpgradeReqRes,
        kFishAircraftSurviveDataInfoRes,
        kFishAircraftSurvivePassReqRes,

        //大厅的服务器与fish_logic
        kFishLobbyServerExtraInfoRes = 43000,
        /// <summary>
        /// Counting on from 43000 gives 43001 for the lottery id and 43002 for the clear-login
        /// request. The lobby block ends at 43007 with the kick-out finish id.
        /// </summary>
        kFishLobbyServerPlayLotteryReqRes,
        kFishAgentAskLobbyClearUserLoginInfoReq,
        //fish_logic/logic_agent-->fishing_client
        kFishAgentLobbyUserSceneChangeRes,
        // 保活的应答
        kFishAgentLogicUserKeepAliveReqRes,
        // 推送分享来源
        kFishLobbyServerAttributionReport,

        //fishing_lobby--logic_agent
        kFishLobbyAgentEnterLobbyResponse,

        //fishing_logic---logic_agent--fishing_client
        kFishFishingServerKickoutFinishGameReqRes,

        //fishing_logic--->logic_agent
        kFishLogicServerAttributionReport = 44000,
        // fishing_logic->fishing_logic
        kFishLogicServerUpdateFishBasicUserInfo,
        // fishing_logic/fishing_lobby-->fishing_logic
        kFishLogicServerQueryUserControlInfo,
        // fishing_logic->fishing_logic
        kFishLogicServerUpdateUserControlInfo,
        // fishing_agent/fishing_lobby -->fishing_logic
        kFishLogicServerQueryUserRoleNodeSkillInfo,
        // fishing_logic --->fishing_lobby
        kFishLogicServerUpdateUserRoleNodeSkillInfo,
        // fishing_agnet-->fishing_logic
        kFishLogicServerAllConnectionEstablishedNotify,
        // fishing_lobby--->fishing_logic
        kFishLogicServerDropItemRecord,
        // fishing_lobby--->fishing_logic
        kFishLogicServerMoneyRecord,
        // fishing_agent->fishing_logic
        kFishLogicServerConnectAgentResult,
        // fishing_logic->fishing_agent
        kFishAgentServerQueryRoomStatus,
        // fishing_logic->fishing_agent
        kFishAgentServerModifyRoomStatus,
        // fishing_logic-->fishing_agent
        kFishLogicServerGameRecord,
        // fishing_agent-->fishing_logic
        kFishLogicServerSkillRecord,
        // fishing_agent-->fihsing_logic
        kFishLogicServerUpgradeGunRecord,
        //fishing_agent-->fishing_logic
        kFishLogicServerAnimationEmotionRecord,

        // fishing_logic->fishing_lobby 查询用户的房间状况
        kFishLogicServerQueryUserRoomExtraInfo,

        // fishing_lobby->fishing_logic 查询用户的在所有游戏中的状况
        kFishLogicServerQueryUserFullFishInfo,
        // fishing_logic->fishing_agent
        kFishLogicServerTournamentRoomStatusNotify,
        // fishing_logic->fishing_agent
        kFishLogicServerNormalRoomStatusNotify,
        // fishing_logic->fishing_agent
        kFishLogicServerPrivateRoomStatusNotify,
        //收到fishing_lobby后通知 fishing_logic需要获取的全部房间的信息
        kFishLogicServerQueryUserAllRoomExtraInfo,

        //请求每日任务信息给fishing_logic
        kFishLogicServerQueryUserDailyMission,
        //更新任务信息给fishing_logic
        kFishLogicServerUpdateUserDailyMission,

        // 查询房间的全局配置
        kFishLogicServerQueryRoomGlobalConfig,

        // 更新房间的全局配置
        kFishLogicServerUpdateRoomGlobalConfig,

        /// <summary>
        /// Counting from kFishLogicServerAttributionReport = 44000 lands this member on 44026. It
        /// sits between the room global config update (44025) and the history reward query (44027).
        /// </summary>
        kFishLogicServerOffline2OnlineEnterRoomResponse,//重连之后通知房间端进入客户端的应答

        // 查询玩家的历史收获
        kFishLogicServerQueryUserHistoryReward,

        // 更新玩家的历史收获
        kFishLogicServerUpdateUserHistoryReward,


        //通知要踢出的玩家id 同一个渔场游戏
        kFishLogicServerKickoutUserReq,


        // 查询玩家的鱼类道具
        kFishLogicServerQueryUserFishItem,

        // 更新玩家的鱼类道具
        kFishLogicServerUpdateUserFishItem,

        // 更新玩家的百万赛大厅的信息
        kFishLogicServerUpdateUserTournamentRoomApplyInfo,

        // 更新玩家的有关于奖券的信息列表
        kFishLogicServerQueryLotteryPool,

        // 更新玩家的奖券信息
        kFishLogicServerUpdateLotteryPool,

        // 触发生成新的号码中奖号码,
        kFishLogicServerLotteryGenerateNewNumber,

        // 生成当前一轮的开奖信息
        kFishLogicServerQueryLotteryOpenInfo,

        // 执行奖券中奖记录(中奖的信息)
        kFishLogicServerLotteryOpenReward,

        // 玩家当前的奖券的相关信息
        kFishLogicServerQueryLotteryRecord,

        // 插入开奖记录
        kFishLogicServerInsertLotteryRecord,

        // 执行奖券中奖
        kFishLogicServerGetLotteryReward,

        // 查询玩家的宠物信息
        kFishLogicServerQueryUserPetInfo,

        // 更新玩家的宠物信息
        kFishLogicServerUpdateUserPetInfo,

        // 游戏必然结束后提示大厅优先退出
        kFishLogicServerNotifyFishGameFinish,

        // 渔饲场全局排行榜统计
        kFishRankClientStatusInfo,

        // 渔场全局排行榜查询包
        kFishRankQueryRequest,

        // 渔场全局排行榜查询应答包
        kFishRankQueryResponse,

        // 玩家获得单个指定奖牌/宝石数量
        kFishRankUserQueryRequest,

        // 玩家获得指定奖牌/宝石数量应答
        kFishRankUserQueryResponse,

        // 更新用户的寻宝信息
        kFishLogicServerUpdateTreasureMapInfo,

        //新手任务
        kFishLogicServerNewUserTask,
        //更新房间控制信息
        kFishLogicServerRoomControlInfo,
        //获取房间掉落历史
        kFishLogicServerDropHistory,
        //更新用户的新手入门任务信息客户端调用
        kFishLogicServerQueryUserNewDailyMission,

        //渔场查询活动信息
        kFishLogicServerQueryUserActivity,
        //查询用户首充返利信息
        kFishLogicServerQueryUserPayRebateInfo,
        //使用第二货币来购买资格
        kFishBuyVipWithSecondMoney,
        //新手2-7天任务
        kFishLogicServerNewUserTask2,

        //7日挑战
        kFishLogicServerQueryUser7DaysLoginMission,

        //活动信息
        kFishLogicServerQueryActivityConfig,

        //玩家历史收获点数
        kFishLogicServerQueryHistoryScore,

        //玩家历史收获点数
        kFishLogicServerQueryUserMission,

        //额外参数
        kFishLogicServerQueryUserExtraParam,

        //ios首冲积分活动
        kFishLogicServerQueryNewUserDailyPay,


        //-------------------loginServer  start---------------
        // 游戏服务器断开和登录服务器连接
        kGameServerDisconnectWithLoginServer = 45000,
        /// <summary>
        /// The login-server ids count on from 45000: 45001 for the online amount, then 45002 to
        /// 45005 for broadcast, kick and the master/slave database switches.
        /// </summary>
        kGameServerQueryOnlineUserAmount,
        kGameServerSetBroadcast,
        kGameServerKickOnlineUser,
        kGameServerUseMasterDB,
        kGameServerUseSlaveDB,

        // 游戏发给 middle_layer/l登录服务器切换 dispatch_server 的消息
        kSMCGameServerSwitchDispatchReq,
        /// <summary>
        /// The switch-dispatch request and response are 45006 and 45007.
        /// </summary>
        kSMCGameServerSwitchDispatchRsp,

        // 中间层/登录服务发送启用/禁用游戏服务器的消息
        kSMCLoginServerEnableGameServerReq,
        /// <summary>
        /// The enable-game-server pair is 45008/45009. The two single ids after it reach 45011.
        /// </summary>
        kSMCLoginServerEnableGameServerRsp,

        // 通知游戏百人场重设控制信息
        kSMCGameServerBaiRenResetControlInfo,

        // 查询全部线上的游戏状况
        kSMCGameServerQueryGeneralOnlineGameStatus,

        //-------------------loginServer  end---------------

        //以上都是dispatch_server负责转发的协议
        kMaxClientRoomServerMsg = 50000,

        /// <summary>
        /// These three members count on from the marker kMaxClientRoomServerMsg = 50000, giving
        /// 50001 to 50003. Changing the marker's value moves them too.
        /// </summary>
        kGameServerReportSelfInfoToLoginServer,
        kGameServerSendHeartBeatPackageToLoginServer,
        kLoginServerResponseHeartBeatPackageToGameServer,

        //扎金花相关的 51000 -53000
        kPokerLogicServerConnectAgent = 51000,
        /// <summary>
        /// The poker logic ids count on from 51000 to 51006. The friend-game config notify below
        /// takes 51007.
        /// </summary>
        kPokerLogicServerNotifyRoomStatus,
        kPokerLogicServerNotifyUserEnterRoom,
        kPokerLogicServerNotifyUserLeaveRoom,
        kPokerLogicServerNotifyUserCountChanged,
        kPokerLogicServerUpdateServerAttribute,
        kPokerLogicServerClearUserAttentionTable,

        /// <summary>
        /// The block ends at 51007. The marker below is explicit at 60000, so the poker block has
        /// room to grow.
        /// </summary>
        kPokerAgentServerFriendGameConfigNotify,

        //以上是要拆分出去的协议
        kMaxLoginServerGameServerMsg = 60000,

        // 游戏服务器向输log_proxy发送登录登出的请求
        kServerDBProxyBootstrap,

        //处理游戏服务器发送的存储请求
        kServerDBProxyScoreOperation,

        //Proxy On的消息
        kServerDBProxyProxyIsOn,

        //Proxy Off的消息
        kServerDBProxyProxyIsOff,

        //领取金币(来自游戏服务器的消息)
        kServerDBProxyRewardScore,

        //玩家从广告墙获取筹码(来自游戏服务器的消息)
        kServerDBProxyScoreOperationAdWall,

        //玩家从IAP获取筹码(来自游戏服务器的消息)
        kServerDBProxyScoreOperationIAP,

        //充值成功通知
        kServerDBProxyScorePaySuccessNotify,

        //添加离线消息的通知
        kServerDBProxyAddOfflineMsg,

        // 添加加好友离线请求
        kServerDBProxyAddOfflineFriendRequest,

        // 牌局服务器存储
        kGameServerMiddleServerGameResult,
        /// <summary>
        /// Counting from the marker 60000, the DB proxy ids run to 60010 and these middle-server
        /// ids continue from 60011. This line is 60012.
        /// </summary>
        kGameServerMiddleServerAddFuncCard,
        kGameServerMiddleServerAddYuanBao,
        kGameServerMiddleServerTurnInfoReport,
        kGameServerMiddleServerFinishMission,
        kGameServerMiddleServerGameRecord,
        kGameServerMiddleServerTournamentGameRecord,
        kGameServerMiddleServerAddTVTournamentScore,
        kGameServerMiddleServerTVDetailGameRecord,

        kGameServerMiddleServerTournamentSingleGameRecord,
        kGameServerMiddleServerInsertTVAutoReplayRecord,
        kGameServerMiddleServerQueryTVAutoReplayRecord,
        /// <summary>
        /// The HTTP packet id is 60023. kMaxServerDBProxyMsg is explicit at 60100, so 76 more
        /// members could be added before it.
        /// </summary>
        kGameServerMiddleServerHttpPacket,

        // 返回的设置 

        kMaxServerDBProxyMsg = 60100,

        // 各中间层、或游戏主机的广播类协议
        kMidLayerGameServerSystemBroadcastNotify,
        /// <summary>
        /// The midlayer run counts on from 60100. The system broadcast notify is 60101, and these
        /// four members are 60102 to 60105.
        /// </summary>
        kMidLayerGameServerRegBroadcastConReq,
        kMidLayerGameServerRegBroadcastConRsp,
        kMidLayerGameServerAddOnceBroadcastReq,
        kMidLayerGameServerAddOnceBroadcastRsp,
        kMidLayerGameServerOnlineNumReporte,

        // 玩家离线消息(中间层和游戏服务器之间的消息)
        kMidLayerGameServerUserDisconnect,
        // 向游戏服务器发送小喇叭(中间层和游戏服务器之间的消息)
        kMidLayerGameServerXiaoLaBaNotify,
        // 来自游戏服务器的广播类(中间层和游戏服务器之间的消息)
        kMidLayerGameServerBroadcastNotify,

        // 向游戏服务器查询喇叭配置
        kMidLayerGameServerQuerySpeakerConfigRequest,
        /// <summary>
        /// Counting on gives 60111, one above the speaker config request. Like the rest of this
        /// run, the pair is numbered only by its position.
        /// </summary>
        kMidLayerGameServerQuerySpeakerConfigResponse,

        // 查询房间的信息
        kMidLayerGameServerQueryRoomInfoRequest,
        kMidLayerGameServerQueryRoomInfoResponse,

        // 查询逃跑惩罚数据
        kMidLayerGameServerQueryGameLengthRewardRequest,
        kMidLayerGameServerQueryGameLengthRewardResponse,

        // 查询任务数据
        kMidLayerGameServerQueryMissionConfigRequest,
        kMidLayerGameServerQueryMissionConfigResponse,
        /// <summary>
        /// The mission config changed id is 60118, directly after the mission config pair
        /// 60116/60117.
        /// </summary>
        kMidLayerGameServerMissionConfigChanged,

        // 查询随身背包
        kMidLayerGameServerQueryBaggageRequest,
        kMidLayerGameServerQueryBaggageResponse,

        // 添加随身背包道具
        kMidLayerGameServerAddBaggageItemRequest,
        kMidLayerGameServerAddBaggageItemResponse,

        // 消耗随身背包道具
        kMidLayerGameServerConsumeBaggageItemRequest,
        kMidLayerGameServerConsumeBaggageItemResponse,

        // 替换武器
        kMidLayerGameServerUpgradeWeaponRequest,
        kMidLayerGameServerUpgradeWeaponResponse,

        // 增加用户经验值
        kMidLayerGameServerUpdateExperience,

        // 用户获取物品
        kMidLayerGameServerUserGoodsReward,

        /// <summary>
        /// The fish experience id lands on 60129, after the goods reward at 60128.
        /// </summary>
        kMidLayerGameServerUpdateFishExp,
        kMidLayerGameServerUpdateFishLevel,
        kMidLayerGameServerUpdateFishPowerPool,
        /// <summary>
        /// The quest request, complete and update pairs take 60132 to 60137.
        /// </summary>
        kMidLayerGameServerQueryUserQuestRequest,       //查询用户任务请求
        kMidLayerGameServerQueryUserQuestResponse,      //查询用户任务回复
        kMidLayerGameServerUserCompleteQuestRequest,    //用户完成任务请求
        kMidLayerGameServerUserCompleteQuestResponse,   //用户完成任务回复
        kMidLayerGameServerUserUpdateQuestRequest,      //用户更新任务请求
        kMidLayerGameServerUserUpdateQuestResponse,     //用户更新任务回复
        /// <summary>
        /// The online status report is 60138.
        /// </summary>
        kMidLayerGameServerOnlineGameStatusReport,      //在线游戏当前的状态报告
        kMidLayerGameServerAddUserCouponRequest,        //玩家增加优惠券
        kMidLayerGameServerAddUserCouponResponse,       //玩家增加优惠券
        kMidLayerGameServerGetFakeExchangeSuccUserRequest,      //查询假数据限定抽奖成功玩家名字的请求
        kMidLayerGameServerGetFakeExchangeSuccUserResponse,     //查询假数据限定抽奖成功玩家名字的响应
        kMidLayerGameServerGetFakeCouponNotifyRequest,          //查询替用户发送优惠券的成功通知
        kMidLayerGameServerGetFakeCouponNotifyResponse,         //查询替用户发送优惠券的成功通知

        /// <summary>
        /// The service fee add and reset ids are 60145 and 60146.
        /// </summary>
        kMidLayerGameServerAddUserTotalServiceFee,      //玩家总消费增加
        kMidLayerGameServerResetUserTotalServiceFee,    //玩家总消费清零

        kMidLayerGameServerAddScoreWinFromRobot,    //allay从机器人赢到的积分数量

        kMidLayerGameServerNotifyGameStart,     // 瞬间赛 游戏服务器 通知 middlelayer 游戏已经开始

        kMidLayerGameServerNotifyGameStop,      // 瞬间赛 中间件 通知 middlelayer 游戏已经停止

        /// <summary>
        /// The connect and disconnect ids below are 60150 and 60151.
        /// </summary>
        kMidLayerGameServerConnectToMidLayer,   // 游戏服务器连接与 middle_layer仅仅是用udp交流

        kMidLayerGameServerDisconnectToMidLayer,    //游戏服务器中断与middle_layer的连接

        kMidLayerGameServerQueryCardPatternRequest, //卡组相关的

        kMidLayerGameServerQueryCardPatternResponse,    //卡组相关的

        kMidLayerGameServerCardPatternAction,   // 购买 升级 出售

        kMidLayerGameServerUpdateTournamentStat,    // 游戏服务器端更新瞬间赛的战绩统计信息

        kMidLayerGameServerAddUserHuaFeiQuan, // 增加玩家的话费券

        // 游戏服务器发送给middle_layer查询贡献值的请求
        kMidLayerGameServerNotifyPayContributionChange,

        // 查询贡献值配置的请求
        kMidLayerGameServerQueryPayContributionConfig,

        // Middle_layer发送给游戏服务器求积累局数的请求
        kMidLayerGameServerNotifyPayBonusGameCountChange,

        // 查询玩家的转盘能量值
        kMidLayerGameServerQueryUserGameLotteryEnergy,

        // 更新玩家的转盘能量值
        kMidLayerGameServerUpdateUserGameLotteryEnergy,

        // 增加转盘记录
        kMidLayerGameServerAddLotteryGameRecord,

        // 复制用户夺大吉的n轮大吉数量
        kMidLayerGameServerCopyOldWinLoseCountToGuanDan,

        // 增加玩家的宝箱
        kMidLayerGameServerAddUserTreasureBoxCount,

        // 增加玩家的进入游戏记录
        kMidLayerGameServerEnterGame,

        // 查询百人场游戏的配置信息
        kMidLayerGameServerQueryBaiRenGameConfig,

        // 更新玩家的百人场控制信息
        kMidLayerGameServerUpdateBaiRenGameConfig,

        // 更新玩家的控制信息
        kMidLayerGameServerUpdateUserControlInfo,

        // 增加玩家道具给玩家
        kMidLayerGameServerAddUserItem,

        // 查询玩家是灰度玩家
        kMidLayerGameServerQueryGrayUser,

        // 查询玩家的控制信息
        kMidLayerGameServerQueryUserControlInfo,

        //更新玩家开局信息
        kMidLayerGameServerUpdateUserRoomStat,

        //网络确认
        kMidLayerGameServerAckMessage,

        //反向确认
        kMidLayerGameServerReverseAckMessage,


        //查询牌局的奖池
        kMidLayerGameServerQueryTableRewardPool,


        //更新牌局的奖池
        kMidLayerGameServerUpdateTableRewardPool,

        //游戏服务器请求插入好友游戏信息
        kMidLayerGameServerInsertUserFriendGameInfo,


        //游戏服务器请求删除好友游戏信息
        kMidLayerGameServerDeleteUserFriendGameInfo,


        //游戏向中间层上报支持某个牌局服务器（2代的客户端用）
        kMidLayerGameServerDispatchServerSupportGameServerReport,

        //插入100w最终结果统计信息
        kMidLayerGameServerInsertUserTournamentFinalResult,

        //更新好友游戏统计信息
        kMidLayerGameServerUpdateUserFriendGameStat,

        //插入100w历史名词信息
        kMidLayerGameServerInsertTournamentHistoryPlacing,


        //清楚数据库里面牌局的回放信息
        kMidLayerGameServerClearTVGameRecord,

        //正常牌局结束保存玩法记录
        kMidLayerGameServerNormalGameRecord,

        // 更新用户的经验信息
        kMidLayerGameServerUpdateUserExpInfo,

        // 更新用户的段位信息 
        kMidLayerGameServerUpdateUserRusnLevelInfo,

        // 更新用户的排位赛掼蛋的段位信息 
        kMidLayerGameServerUpdateUserSpecialGameInfo,

        // 更新用户的排位赛单机赛的段位信息 
        kMidLayerGameServerUpdateUserSpecialSingleGameInfo,


        // 更新段位配置与每个房间的在线人数
        kMidLayerGameServerUpdateRushLevelUserCount,

        // 更新玩家的好友桌牌局信息 
        kMidLayerGameServerUpdateUserTableData,

        // 查询好友桌的配置信息     
        kMidLayerGameServerQueryTableDataConfig,

        // 查询号码相关的信息
        kMidLayerGameServerQueryRankNumberInfo,

        /// <summary>
        /// Counting from 60101 lands this member on 60193. The run keeps going to
        /// kMidLayerGameServerSaveReplayRecord at 60213.
        /// </summary>
        kMidLayerGameServerUpdateRankNumberInfo,

        // 插入自建赛的名次信息
        kMidLayerGameServerInsertCustomMatchHistoryPlacing,

        // 查询玩家的好友桌牌局信息 
        kMidLayerGameServerQueryUserTableData,

        // 查询玩家后台保存的段位数据
        kMidLayerGameServerUpdateUserRankData,

        // 插入玩家的好友桌牌局信息 
        kMidLayerGameServerInsertUserTableData,

        // 请求执行中间层通项的奖励比如金币列表
        kMidLayerGameServerDoCommonReward,

        // 登录服务器登录应答
        kMidLayerGameServerLoginResponse,

        // 查询玩家的通用控制信息
        kMidLayerGameServerQueryUserCommonControlInfo,


        //请求增加玩家的奖励比如金币列表
        kMidLayerGameServerMiddleLayer2GameServerRequest,

        // 查询定时检查的玩家
        kMidLayerGameServerQueryMiddleLayer2GameServerRequestList,

        // 查询定时检查的玩家
        kMidLayerGameServerDeleteMiddleLayer2GameServerRequest,



        // 插入自建赛优胜木碑
        kMidLayerGameServerInsertCustomMatchHistoryTableInfo,

        // kMidLayerGameServer更新玩家的活动状态相关信息
        kMidLayerGameServerUpdateUserActivityMissionProgress,

        // 增加道具
        kMidLayerGameServerRewardItem,

        // 检查玩家的token合法性
        kMidLayerGameServerCheckUserLoginToken,

        // 累计分享次数
        kMidLayerGameServerUpdateUserActivityTaskProgress,

        // 增加玩家的金币数量
        kMidLayerGameServerUpdateUserSecondMoney,

        // 查询玩家的来源信息
        kMidLayerGameServerQueryUserSource,

        // 关联邀请玩家任务进度
        kMidLayerGameServerUpdateInvitedUserInviteMissionProgress,

        // 查询前1000名的列表
        kMidLayerGameServerQueryFriendRankList,

        // 保存玩家的对局记录
        kMidLayerGameServerSaveReplayRecord,

        /// <summary>
        /// This explicit marker sits well above the last midlayer id, 60213. The gap up to 64999
        /// has no member.
        /// </summary>
        kMidLayerGameServerMax = 65000,

        //客户端发给索引服务器的-
        kGameServerToIndexServerCheckAppstoreIAP = 70001,


        // -----------证书系统发送给中间层的请求----------
        kMaxClientIndexServerMsg = 80000,

        // 查询某个号码的金币数量
        kSMCMiddleLayerQueryTotalChipNumRequest,
        /// <summary>
        /// The SMC run counts on from the marker 80000. The chip query request is 80001 and this
        /// response is 80002, and every request/response pair below keeps that order.
        /// </summary>
        kSMCMiddleLayerQueryTotalChipNumResponse,

        // 证书系统添加筹码请求
        kSMCMiddleLayerAddScoreRequest,
        kSMCMiddleLayerAddScoreResponse,

        // 证书系统扣除筹码请求
        kSMCMiddleLayerSubScoreRequest,
        kSMCMiddleLayerSubScoreResponse,

        // 证书系统添加购买详情请求
        kSMCMiddleLayerAddBuyRecordRequest,
        kSMCMiddleLayerAddBuyRecordResponse,

        // 根据正则匹配来查询玩家的id
        kSMCMiddleLayerGetUserIDRequest,
        kSMCMiddleLayerGetUserIDResponse,

        // 查询当前的抽水
        kSMCMiddleLayerQueryBrokerageRequest,
        kSMCMiddleLayerQueryBrokerageResponse,

        // 添加IP黑名单
        kSMCMiddleLayerAddIPBlackListRequest,
        kSMCMiddleLayerAddIPBlackListResponse,

        // 添加玩家ID黑名单
        kSMCMiddleLayerAddUserIDBlackListRequest,
        kSMCMiddleLayerAddUserIDBlackListResponse,

        // 添加AMC黑名单
        kSMCMiddleLayerAddMACBlackListRequest,
        kSMCMiddleLayerAddMACBlackListResponse,

        // 查询乐者榜单
        kSMCMiddleLayerQueryRankingInfoRequest,
        kSMCMiddleLayerQueryRankingInfoResponse,

        // 通过证书系统添加道具
        kSMCMiddleLayerAddToolRequest,
        kSMCMiddleLayerAddToolResponse,

        // 通过证书系统修改玩家信息
        kSMCMiddleLayerModifyFullUserInfoRequest,
        kSMCMiddleLayerModifyFullUserInfoResponse,

        // 通过证书系统查询礼物
        kSMCMiddleLayerQueryGiftInfoRequest,
        kSMCMiddleLayerQueryGiftInfoResponse,

        // 通过证书系统修改礼物
        kSMCMiddleLayerModifyGiftInfoRequest,
        kSMCMiddleLayerModifyGiftInfoResponse,

        // 通过证书系统添加玩家抽水比率
        kSMCMiddleLayerModifyBrokerageRequest,
        kSMCMiddleLayerModifyBrokerageResponse,

        // 通过证书系统删除IP黑名单
        kSMCMiddleLayerRelieveIPBlackListRequest,
        kSMCMiddleLayerRelieveIPBlackListResponse,

        // 通过证书系统删除玩家ID黑名单
        kSMCMiddleLayerRelieveUserIDBlackListRequest,
        kSMCMiddleLayerRelieveUserIDBlackListResponse,

        // 通过证书系统删除AMC黑名单
        kSMCMiddleLayerRelieveMACBlackListRequest,
        kSMCMiddleLayerRelieveMACBlackListResponse,

        // 通过证书系统添加游戏通知
        kSMCMiddleLayerAddSystemBroadcastRequest,
        kSMCMiddleLayerAddSystemBroadcastResponse,

        // 通过证书系统移除游戏通知
        kSMCMiddleLayerDeleteSystemBroadcastRequest,
        kSMCMiddleLayerDeleteSystemBroadcastResponse,

        // 通过证书系统踢出玩家
        kSMCMiddleLayerKickOffUserRequest,
        kSMCMiddleLayerKickOffUserResponse,

        // 通过证书系统添加微拍堂成功统计信息
        kSMCMiddleLayerMarkWeipaiSuccessRequest,
        kSMCMiddleLayerMarkWeipaiSuccessResponse,

        // 通过证书系统修改玩家道具
        kSMCMiddleLayerModifyPropertyRequest,
        kSMCMiddleLayerModifyPropertyResponse,

        // 通过证书系统删除玩家道具
        kSMCMiddleLayerDelPropertyRequest,
        kSMCMiddleLayerDelPropertyResponse,

        // 通过证书系统修改玩家礼品
        kSMCMiddleLayerModifyGiftRequest,
        kSMCMiddleLayerModifyGiftResponse,

        // 通过证书系统删除玩家礼品
        kSMCMiddleLayerDelGiftRequest,
        kSMCMiddleLayerDelGiftResponse,

        // 通过证书系统增加铃铛通知
        kSMCMiddleLayerAddNotificationRequest,
        kSMCMiddleLayerAddNotificationResponse,

        // 通过证书系统删除铃铛通知
        kSMCMiddleLayerDeleteNotificationRequest,
        kSMCMiddleLayerDeleteNotificationResponse,

        // 通过证书系统增加活动公告
        kSMCMiddleLayerAddActivityRequest,
        kSMCMiddleLayerAddActivityResponse,

        // 通过证书系统删除活动公告
        kSMCMiddleLayerDeleteActivityRequest,
        kSMCMiddleLayerDeleteActivityResponse,

        // 通过证书系统增加标志
        kSMCMiddleLayerAddFlagRequest,
        kSMCMiddleLayerAddFlagResponse,

        // 通过证书系统删除标志
        kSMCMiddleLayerDeleteFlagRequest,
        kSMCMiddleLayerDeleteFlagResponse,

        // 通过证书系统增加玩家的标志
        kSMCMiddleLayerAddUserFlagRequest,
        kSMCMiddleLayerAddUserFlagResponse,

        // 反馈中心操作
        kSMCMiddleLayerFeedBackOperationRequest,
        kSMCMiddleLayerFeedBackOperationResponse,

        // 大喇叭配置
        kSMCMiddleLayerModifySpeakerConfigRequest,
        kSMCMiddleLayerModifySpeakerConfigResponse,

        // 添加房间节点
        kSMCMiddleLayerAddRoomRequest,
        kSMCMiddleLayerAddRoomResponse,

        // 删除房间节点
        kSMCMiddleLayerDeleteRoomRequest,
        kSMCMiddleLayerDeleteRoomResponse,

        // 变更房间节点
        kSMCMiddleLayerModifyRoomRequest,
        kSMCMiddleLayerModifyRoomResponse,

        // 修改赠送系数
        kSMCMiddleLayerModifyCommonConfigRequest,
        kSMCMiddleLayerModifyCommonConfigResponse,


        /// <summary>
        /// Counting on from 80001 gives 80079 for the daily mission add request. The delete pair
        /// follows at 80081/80082.
        /// </summary>
        kSMCMiddleLayerAddDailyMissionRequest,
        kSMCMiddleLayerAddDailyMissionResponse,
        kSMCMiddleLayerDeleteDailyMissionRequest,
        kSMCMiddleLayerDeleteDailyMissionResponse,



        kSMCMiddleLayerAddSystemMissionRequest,
        kSMCMiddleLayerAddSystemMissionResponse,
        kSMCMiddleLayerDeleteSystemMissionRequest,
        kSMCMiddleLayerDeleteSystemMissionResponse,

        // 添加兑换商品
        kSMCMiddleLayerAddExchangeProductRequest,
        kSMCMiddleLayerAddExchangeProductResponse,

        // 删除兑换商品
        kSMCMiddleLayerDeleteExchangeProductRequest,
        kSMCMiddleLayerDeleteExchangeProductResponse,


        // 通过证书系统增加逃跑配置
        kSMCMiddleLayerAddGameLengthRewardRequest,
        kSMCMiddleLayerAddGameLengthRewardResponse,

        // 通过证书系统增加逃跑配置
        kSMCMiddleLayerDeleteGameLengthRewardRequest,
        kSMCMiddleLayerDeleteGameLengthRewardResponse,

        // 通过证书系统增改换话费商品
        kSMCMiddleLayerModifyExchangeProductRequest,
        kSMCMiddleLayerModifyExchangeProductResponse,

        // 通过证书系统修改铃铛通知
        kSMCMiddleLayerModifyNotificationRequest,
        kSMCMiddleLayerModifyNotificationResponse,

        // 通过证书系统修改活动公告
        kSMCMiddleLayerModifyActivityRequest,
        kSMCMiddleLayerModifyActivityResponse,

        // 网关商城变化的消息
        kSMCMiddleLayerPurchaseInfoChanged,

        // 通过证书系统修改玩家信息
        kSMCMiddleLayerModifyFullUserInfoRequestNew,
        kSMCMiddleLayerModifyFullUserInfoResponseNew,

        // 证书系统：增加一个签到图
        kSMCMiddleLayerAddOneSignInMapRequest,
        kSMCMiddleLayerAddOneSignInMapResponse,

        // 证书系统：减少一个签到图
        kSMCMiddleLayerRemoveOneSignInMapRequest,
        kSMCMiddleLayerRemoveOneSignInMapResponse,



        // 证书系统和middleLayer：通过证书系统发起的系统通知
        kSMCMiddleLayerSendSystemMessageRequest,
        kSMCMiddleLayerSendSystemMessageResponse,

        // 证书系统增加旁观者系统信息记录
        kSMCMiddleLayerAddBystanderSystemMsgRequest,
        kSMCMiddleLayerAddBystanderSystemMsgResponse,

        // 证书系统删除旁观者系统信息记录
        kSMCMiddleLayerRemoveBystanderSystemMsgRequest,
        kSMCMiddleLayerRemoveBystanderSystemMsgResponse,

        // 证书系统查询旁观者系统信息记录
        kSMCMiddleLayerQueryBystanderSystemMsgRequest,
        kSMCMiddleLayerQueryBystanderSystemMsgResponse,

        // 证书系统修改旁观者系统信息记录
        kSMCMiddleLayerModifyBystanderSystemMsgRequest,
        kSMCMiddleLayerModifyBystanderSystemMsgResponse,

        // 证书系统修改应用的更新信息
        kSMCMiddleLayerModifyUpdateInfoRequest,
        kSMCMiddleLayerModifyUpdateInfoResponse,

        // 添加动画表情  80120
        kSMCMiddleLayerAddAnimationEmotionRequest,
        /// <summary>
        /// The request just above lands on 80120 by the same count, the number its comment gives.
        /// This response is 80121.
        /// </summary>
        kSMCMiddleLayerAddAnimationEmotionResponse,

        //修改动画表情
        kSMCMiddleLayerModifyAnimationEmotionRequest,
        kSMCMiddleLayerModifyAnimationEmotionResponse,

        //删除动画表情
        kSMCMiddleLayerDelAnimationEmotionRequest,
        kSMCMiddleLayerDelAnimationEmotionResponse,

        //查询当前所有的动画表情
        kSMCMiddleLayerQueryAllAnimationEmotionsRequest,
        kSMCMiddleLayerQueryAllAnimationEmotionsResponse,

        //添加礼物接口
        kSMCMiddleLayerQueryNewGiftRequest,
        kSMCMiddleLayerQueryNewGiftResponse,

        // 更新小喇叭的配置
        kSMCMiddleLayerModifyRankRewardConfigRequest,
        kSMCMiddleLayerModifyRankRewardConfigResponse,

        // 查询乐者榜单
        kSMCMiddleLayerQueryTournamentGameConfigRequest,
        kSMCMiddleLayerQueryTournamentGameConfigResponse,

        // 修改乐者榜单
        kSMCMiddleLayerModifyTournamentGameConfigRequest,
        kSMCMiddleLayerModifyTournamentGameConfigResponse,

        // 删除乐者榜单的游戏配置
        kSMCMiddleLayerDeleteTournamentGameConfigRequest,
        kSMCMiddleLayerDeleteTournamentGameConfigResponse,

        // 修改乐者榜单的游戏奖励规则
        kSMCMiddleLayerModifyTournamentRewardRequest,
        kSMCMiddleLayerModifyTournamentRewardResponse,

        // 删除乐者榜单的奖励规则
        kSMCMiddleLayerDeleteTournamentRewardRequest,
        kSMCMiddleLayerDeleteTournamentRewardResponse,

        // 查询版本号
        kSMCMiddleLayerQueryLobbyVersion,

        // 修改版本号
        kSMCMiddleLayerModifyLobbyVersion,

        // 通过玩家账号查询玩家的手机号
        kSMCMiddleLayerGetBoundMobileNumberByAccount,

        //查询当前有效的广告墙信息
        kSMCMiddleLayerQueryAdWallInfo,

        //添加广告墙信息
        kSMCMiddleLayerAddAdWallInfo,

        //修改广告墙位置的状态
        kSMCMiddleLayerModifyAdWallStatus,

        // 查询版本号
        kSMCMiddleLayerQueryNewLobbyVersion,

        // 修改版本号
        kSMCMiddleLayerModifyNewLobbyVersion,

        // 插入版本号
        kSMCMiddleLayerInsertNewLobbyVersion,

        // 查询玩家的登录ip
        kSMCMiddleLayerGetUserLoginIp,


        // 查询系统广播
        kSMCMiddleLayerQuerySystemBroadcast,
        // 查询系统广播
        kSMCMiddleLayerInsertSystemBroadcast,
        // 查询系统广播
        kSMCMiddleLayerModifySystemBroadcast,
        // 查询系统广播
        kSMCMiddleLayerDeleteSystemBroadcast,

        // 充值
        kSMCMiddleLayerUserPay,

        // 切换通知的udp
        kSMCMiddleLayerSwitchUdpClient,

        // 查询android热更新信息
        kSMCMiddleLayerQueryAndroidPackageUpdateInfo,
        // 修改android热更新信息
        kSMCMiddleLayerModifyAndroidPackageUpdateInfo,
        // 删除android热更新信息
        kSMCMiddleLayerDeleteAndroidPackageUpdateInfo,

        // 查询ios热更新信息
        kSMCMiddleLayerQueryIosPackageUpdateInfo,
        // 修改ios热更新信息
        kSMCMiddleLayerModifyIosPackageUpdateInfo,
        // 删除ios热更新信息
        kSMCMiddleLayerDeleteIosPackageUpdateInfo,




        // 查询更新信息
        kSMCMiddleLayerQueryModuleUpdateInfo,
        // 修改更新信息
        kSMCMiddleLayerModifyModuleUpdateInfo,
        // 删除更新信息
        kSMCMiddleLayerDeleteModuleUpdateInfo,

        // 查询兑换物品
        kSMCMiddleLayerQueryExchangeItemInfo,
        // 插入兑换物品
        kSMCMiddleLayerInsertExchangeItemInfo,
        // 修改兑换物品
        kSMCMiddleLayerModifyExchangeItemInfo,
        // 删除兑换物品
        kSMCMiddleLayerDeleteExchangeItemInfo,

        // 变更玩家的数据库字段
        kSMCMiddleLayerModifyUserField,

        // 通过证书系统调整玩家的服务器
        kSMCMiddleLayerUpdateUserMiddleLayerServerID,
        // 通过证书系统调整玩家的服务器
        kSMCMiddleLayerRemoveUserMiddleLayerServerID,

        // 通过证书系统关闭好友桌
        kSMCMiddleLayerCloseFriendTable,

        // 通过证书系统清除大师赛人数
        kSMCMiddleLayerClearTournamentUser,

        // kSMCMiddleLayerQueryUserSystemMail
        kSMCMiddleLayerQueryUserSystemMail,

        // kSMCMiddleLayerInsertUserSystemMail
        kSMCMiddleLayerInsertUserSystemMail,

        // kSMCMiddleLayerDeleteUserSystemMail
        kSMCMiddleLayerDeleteUserSystemMail,

        // kSMCMiddleLayerQuerySystemNotice
        kSMCMiddleLayerQuerySystemNotice,

        // kSMCMiddleLayerInsertSystemNotice
        kSMCMiddleLayerInsertSystemNotice,

        // kSMCMiddleLayerDeleteSystemNotice
        kSMCMiddleLayerDeleteSystemNotice,

        // kSMCMiddleLayerReloadCommonReward
        kSMCMiddleLayerReloadCommonReward,

        kSMCMiddleLayerQueryAllLoginAuthServerInfo,
        kSMCMiddleLayerUpdateLoginAuthServerIp,

        kSMCMiddleLayerCloseCustomMatch,

        kSMCMiddleLayerReloadActivityCoinRouletteNotice,

        // 查询Td模块的信息
        kSMCMiddleLayerQueryTdModuleUpdateInfo,
        // 修改Td模块的信息
        kSMCMiddleLayerModifyTdModuleUpdateInfo,
        // 游客降级验证token
        kSMCMiddleLayerCheckUserSdkToken,

        /// <summary>
        /// This explicit marker stops the SMC run from flowing into the middle-layer block, which
        /// restarts explicitly at 95000.
        /// </summary>
        kSMCMiddleLayerMax = 90000,



        //游戏服务器和中间层之间的协议
        // 中间层发送给别人的协议
        kMiddleLayerPresentScoreForToUserRequest = 95000,
        /// <summary>
        /// The middle-layer ids are explicit from 95000 to 95040, so reordering lines here does not
        /// change their numbers.
        /// </summary>
        kMiddleLayerPresentScoreForToUserResponse = 95001,
        kMiddleLayerAddFriendForAddedUserRequest = 95002,
        kMiddleLayerAcceptFriendForAcceptedUserRequest = 95003,
        kMiddleLayerAcceptFriendForAcceptedUserResponse = 95004,
        kMiddleLayerRejectFriendForRejectedUserRequest = 95005,
        kMiddleLayerRemoveFriendForRemovedUserRequest = 95006,
        kMiddleLayerRemoveFriendForRemovedUserResponse = 95007,
        kMiddleLayerSingleChatMsgForToUserRequest = 95008,
        kMiddleLayerBuyGiftForToUserRequest = 95009,
        kMiddleLayerBuyGiftForToUserResponse = 95010,
        kMiddleLayerNotifyUpdateBlackListRequest = 95011,
        kMiddleLayerNotifyUpdateSystemBroadcastRequest = 95012,
        kMiddleLayerNotifyUpdateNotificationRequest = 95013,
        kMiddleLayerNotifyUpdateActivityRequest = 95014,
        kMiddleLayerNotifyUpdateFlagRequest = 95015,
        kMiddleLayerNotifyUpdateDailyMissionRequest = 95016,
        kMiddleLayerNotifyUpdateSystemMissionRequest = 95017,
        kMiddleLayerNotifyUpdateBrokerageRequest = 95018,
        kMiddleLayerNotifyUpdatePropertyRequest = 95019,
        kMiddleLayerNotifyUpdateGiftRequest = 95020,

        kMiddleLayerAvatarFrameInfoNotify = 95021,

        kMiddleLayerRankRewardAvailableCountNotify = 95022,

        //查询玩家的春节活动相关的请求
        kMiddleLayerQueryUserSpringActivityInfo = 95023,

        //使用玩家的转盘钥匙
        kMiddleLayerDoSpringRoulette = 95024,

        //领取赢分的奖励
        kMiddleLayerGetSpringWinScoreReward = 95025,

        kMiddleLayerInsertGameHistory = 95026,
        kMiddleLayerInsertItemChangeHistory = 95027,
        kMiddleLayerInsertSecondMoneyChangeHistory = 95028,
        kMiddleLayerInsertLoginHistory = 95029,
        kMiddleLayerInsertRegisterHistory = 95030,
        kMiddleLayerInsertCouponChangeHistory = 95031,
        kMiddleLayerInsertHuaFeiQuanChangeHistory = 95032,
        kMiddleLayerInsertSignInHistory = 95033,
        kMiddleLayerInsertRouletteHistory = 95034,
        kMiddleLayerInsertPresentItemHistory = 95035,
        kMiddleLayerInsertCofferHistory = 95036,

        kMiddleLayerInsertFruitMachineNormalGameRecord = 95037,
        kMiddleLayerInsertTreasureHuntGameRecord = 95038,
        kMiddleLayerInsertFruitMachineCompareGameRecord = 95039,
        kMiddleLayerInsertFishingMissionRecord = 95040,
        /// <summary>
        /// This is the first implicit member after 95040, so it is 95041. Every line below is one
        /// step higher.
        /// </summary>
        kMiddleLayerInsertFishingFlopGameRecord,
        kMiddleLayerInsertFishingLobbyPlayLotteryRecord,
        kMiddleLayerInsertUserVipRewardRecord,
        kMiddleLayerInsertFishingCardRecord,
        kMiddleLayerInsertFishingTournamentGameRecord,
        kMiddleLayerInsertNormalSlotsGameRecord,
        kMiddleLayerInsertFreeSlotsGameRecord,
        kMiddleLayerInsertCardsSlotsGameRecord,
        kMiddleLayerInsertFishingGetDailyMissionRewardRecord,
        kMiddleLayerInsertFishingRefreshDailyMissionRecord,
        kMiddleLayerInsertFishingAttackBossRecord,
        kMiddleLayerInsertModifyPasswordRecord,
        kMiddleLayerInsertModifyCofferPasswordRecord,
        kMiddleLayerInsertBindMobileRecord,
        kMiddleLayerInsertModifyLoginProtectionRecord,
        kMiddleLayerInsertVipExpChangeRecord,
        kMiddleLayerInsertFishingNewGuideRewardRecord,
        kMiddleLayerInsertFishingBossRouletteRecord,
        kMiddleLayerInsertFishingGetTournamentRewardRecord,
        kMiddleLayerInsertFishingApplyTournamentRecord,
        kMiddleLayerInsertFishingLotteryBuyRecord,
        kMiddleLayerInsertFishingLotteryGetRewardRecord,
        kMiddleLayerInsertFishingUnlockPetRecord,
        kMiddleLayerInsertFishingUpgradePetRecord,
        kMiddleLayerInsertFishingUsePetSkillRecord,
        kMiddleLayerInsertMessageHandleInfo,
        kMiddleLayerInsertFishingHornRecord,
        kMiddleLayerInsertFishingMoneyTreeRecord,
        kMiddleLayerInsertFishingElectricEelRecord,
        kMiddleLayerInsertFishingTreasureMapRecord,
        kMiddleLayerInsertFishingItemChangeRecord,
        kMiddleLayerInsertFishingShopRecord,
        kMiddleLayerInsertFishingMoneyTree,
        kMiddleLayerInsertFishingExchangeRecord,
        kMiddleLayerInsertGenerateSystemMailRecord,
        kMiddleLayerInsertGetSystemMailRewardRecord,
        kMiddleLayerInsertFishingTreasureMapRewardRecord,
        kMiddleLayerInsertFishingKillBossRecord,
        kMiddleLayerInsertFishingStuntRecord,
        kMiddleLayerInsertFishingNewDailyMissionRewardRecord,
        kMiddleLayerInsertFishingNewDailyMissionActivityRewardRecord,
        kMiddleLayerInsertFishingDivinationRecord,
        kMiddleLayerInsertFishingExchangeGiftRecord,
        kMiddleLayerInsertUserActivityCoinRouletteRecord,
        kMiddleLayerInsertFishingPayRebateRewardRecord,
        kMiddleLayerInsertFishingYiZhuanFanPanRecord,
        kMiddleLayerInsertFishTycoonRecord,
        kMiddleLayerInsertRankingMatchGradeHistory,
        kMiddleLayerInsertFishDailySignInRecord,
        kMiddleLayerInsertFishWeChatGiftRecord,
        kMiddleLayerInsertFishCertificationRecord,
        kMiddleLayerInsertFishNewUserGiftRecord,
        kMiddleLayerInsertFishNewUserGuideRecord,
        kMiddleLayerInsertFishNewUserTaskRecord,
        kMiddleLayerInsertFishOnlineRewardRecord,
        kMiddleLayerInsertFishPetGuideRecord,
        kMiddleLayerInsertAchievementRecord,
        kMiddleLayerInsertFishStartUpGiftRecord,
        kMiddleLayerInsertAdvertRewardRecord,
        kMiddleLayerInsertInviteRewardRecord,
        kMiddleLayerInsertCommonShareRewardRecord,
        kMiddleLayerInsertFish7DaysChallengeRecord,
        kMiddleLayerInsertFishVipMakeUpMoneyRecord,
        kMiddleLayerInsertFishWishingWellRecord,
        kMiddleLayerInsertFishingExpertRecord,
        kMiddleLayerInsertFishLuckyDrawRecord,
        kMiddleLayerInsertFishLeJaguarGiftRecord,
        kMiddleLayerInsertFishActivityTaskRecord,
        kMiddleLayerInsertPokerSecondMoneyRecord,
        kMiddleLayerInsertFishLuckyDraw2Record,
        kMiddleLayerInsertFishAccumulativePayActivityRecord,
        kMiddleLayerInsertInviteMissionRewardRecord,
        kMiddleLayerInsertFishPovertyRecord,
        kMiddleLayerModifyNickNameRecord,
        kMiddleLayerInsertFishGemGameRecord,
        kMiddleLayerEquipmentExchangeRecord,
        /// <summary>
        /// By the count from 95041, this last member is 95117.
        /// </summary>
        kMiddleLayerInsertBlackUserLoginHistory,
    }

    /// <summary>
    /// Command ids of the messages handled in C# (NetworkChannelHelper.IsProcessInCSharp and the
    /// packet handlers), which compare and return them as int. Some keep older names; the numbers
    /// are those of NETWORK_MSG and of the packets' Id.
    /// </summary>
    public static class MSG_CMD_ID
    {
        /// <summary>
        /// A const int is copied into each caller at compile time, so changing a value here takes
        /// effect only in code that is rebuilt. 20002 is the value NETWORK_MSG gives
        /// kGameServerLoginResponse.
        /// </summary>
        public const int kLogicManageBaseInfoNotice = 20002;
        /// <summary>
        /// 20019 is also NETWORK_MSG.kGameServerKeepAlive.
        /// </summary>
        public const int kLogicManageCreateRoomRequest = 20019;
        /// <summary>
        /// 20021 is also NETWORK_MSG.kGameServerEnterGameResponse.
        /// </summary>
        public const int kLogicManageCreateRoomResponse = 20021;
        /// <summary>
        /// 20038 is also NETWORK_MSG.kGameServerLeaveGameResponse.
        /// </summary>
        public const int kLogicManageEnterRoom = 20038;
        /// <summary>
        /// 20624 belongs to two NETWORK_MSG members, kGameServerQueryUserBackMissionInfo and
        /// kGameServerStateServerUpdateInfo. Converting it back to the enum cannot say which name
        /// was meant.
        /// </summary>
        public const int kLogicManageSystemVersion = 20624;
        /// <summary>
        /// This must stay equal to the explicit 40000 that starts the implicit fish run in
        /// NETWORK_MSG.
        /// </summary>
        public const int kFishServerQueryUserBasicFishInfo = 40000;
        /// <summary>
        /// 40002 is the third member of the fish run, kFishServerNewPlayerEnterNotice.
        /// </summary>
        public const int kFishServerNewRoleNodeEnter = 40002;
        /// <summary>
        /// 40005 and the two ids below, 40006 and 40007, have the same names at the same positions
        /// in the fish run.
        /// </summary>
        public const int kFishServerNowTollgateinfoNotice = 40005;
        public const int kFishServerChangeTollgateNotice = 40006;
        public const int kFishServerNowTollgateFishInfo = 40007;
        /// <summary>
        /// 40008 is kFishServerRoleNodeShotReq, and 40009 below is kFishServerRoleNodeShotRes in
        /// NETWORK_MSG.
        /// </summary>
        public const int kFishRoleNodeShotReq = 40008;
        public const int kFishServerRoleNodeShot = 40009;
        /// <summary>
        /// Counting the fish run puts kFishServerRoleNodeShotFailedRes at 40010 and
        /// kFishServerRoleNodeShotNetReqRes at 40011. These are the enum members that share these
        /// two ints.
        /// </summary>
        public const int kFishServerChangeBetRequest = 40010;
        public const int kFishServerChangeBetResponse = 40011;
        /// <summary>
        /// In NETWORK_MSG, 40012 is kFishServerChangeBetReqRes.
        /// </summary>
        public const int kFishServerWinTreasure = 40012;
        /// <summary>
        /// 40016 is KFishServerFrameSynReqRes, the seventeenth member of the fish run.
        /// </summary>
        public const int kFishServerFrameSyn = 40016;
        /// <summary>
        /// 40021 is NETWORK_MSG.kFishServerEnterLobby.
        /// </summary>
        public const int kFishServerEnterLobbyResponse = 40021;
        /// <summary>
        /// 40027 is NETWORK_MSG.kFishServerKickOutRes. The same-named InitInfoOver id in the enum
        /// is 40029, the next constant.
        /// </summary>
        public const int kFishServerLogicInitInfoOverNotice = 40027;
        public const int kFishServerLogicInitInfoOverRes = 40029;
        /// <summary>
        /// 40073 is kFishServerFishingItemInfoNotify, and 40074 below is kFishServerNewGuideRes.
        /// </summary>
        public const int kFishItemInfoNotice = 40073;
        public const int kFishServerNewIdentityNotice = 40074;
        /// <summary>
        /// 42000 is explicit in NETWORK_MSG, and 42002 below is two steps on, at
        /// kFishAircraftSurviveDataInfoRes.
        /// </summary>
        public const int kFishAircraftBasicInfoRes = 42000;
        public const int kFishAircraftSurviveDataInfoRes = 42002;
    }
}
