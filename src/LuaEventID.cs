/*
 * Supplies integer event ids built by hashing fixed strings, one static field per event. The
 * values are computed once when the class is first used and are shared by every caller of the
 * event system. Senders and listeners match on the integer, not on the text.
 */
namespace Galvaro
{
    /// <summary>
    /// Each id comes from the runtime's string hash, which .NET does not promise to keep the same
    /// across runtimes or processes. Compare ids only with values made in the same process, and do
    /// not save them or send them elsewhere.
    /// </summary>
    public static class LuaEventID
    {
        public static int EVENT_UI_LOGIN_LOGINSUCCESS = "EVENT_UI_LOGIN_LOGINSUCCESS".GetHashCode();                // 登录成功
        public static int EVENT_UI_LEAVE_WORLD_TO_LOGIN = "EVENT_UI_LEAVE_WORLD_TO_LOGIN".GetHashCode();            // 退出游戏回到登录界面
        public static int EVENT_UI_LOBBYMONEYFORM_ENTERROOM = "EVENT_UI_LOBBYMONEYFORM_ENTERROOM".GetHashCode();    // 打开选房界面
        /// <summary>
        /// The hashed text here is "EVENT_LUA_LOBBY_ENTER_GAME_RES", not the field name. Any code
        /// that hashes the string itself must use that exact text to get the same id.
        /// </summary>
        public static int EVENT_LOBBY_ENTER_GAME_RES = "EVENT_LUA_LOBBY_ENTER_GAME_RES".GetHashCode();       // 收到进入房间的返回协议
        public static int EVENT_LOGIC_INIT_OVER_RES = "EVENT_LOGIC_INIT_OVER_RES".GetHashCode();       // 收到进入游戏之后的准备完成推送
        public static int EVENT_UI_COMMONBOX_CLOSE = "EVENT_UI_COMMONBOX_CLOSE".GetHashCode();       // 公共提示框关闭
        public static int EVENT_KICKOUT_BYSERVER = "EVENT_KICKOUT_BYSERVER".GetHashCode();         // 被服务器顶号
        public static int EVENT_RETURN_LOGIN = "EVENT_RETURN_LOGIN".GetHashCode();               // 返回到登录界面
        public static int EVENT_START_RECONNECTLOGIN = "EVENT_START_RECONNECTLOGIN".GetHashCode();      // 开始重连
        public static int EVENT_UI_MONEYBATTLE_RETURNLOBBY = "EVENT_UI_MONEYBATTLE_RETURNLOBBY".GetHashCode();  // 返回大厅
        public static int EVENT_UI_MONEYBATTLE_AUTOSHOT_CHANGE = "EVENT_UI_MONEYBATTLE_AUTOSHOT_CHANGE".GetHashCode();  // 自动开关发生变化
        public static int EVENT_UI_SURVIVEBATTLE_FORCEOVER = "EVENT_UI_SURVIVEBATTLE_FORCEOVER".GetHashCode();    // 战斗强制结束
        public static int EVENT_UI_SURVIVEBATTLE_RETURNLOBBY = "EVENT_UI_SURVIVEBATTLE_RETURNLOBBY".GetHashCode();    // 关闭战斗界面,返回大厅界面
        public static int EVENT_PERMISSION_REQUEST_RESULT = "EVENT_PERMISSION_REQUEST_RESULT".GetHashCode();    // 请求权限结果
        public static int EVENT_UI_EFFECT_GOLDCOLLECT = "EVENT_UI_EFFECT_GOLDCOLLECT".GetHashCode();    // 生成特效
        public static int EVENT_UI_EFFECT_ITEMCOLLECT = "EVENT_UI_EFFECT_ITEMCOLLECT".GetHashCode();    // 生成鱼饵
        public static int EVENT_UI_MONEYBATTLE_TRANSITION = "EVENT_UI_MONEYBATTLE_TRANSITION".GetHashCode();    // 生成骨骼动画
        /// <summary>
        /// The hashed text is "EVENT_UI_AUTO_SHOOTING", which differs from the field name. Matching
        /// by string must use that text.
        /// </summary>
        public static int EVENT_UI_MONEYBATTLE_AUTO_SHOOTING = "EVENT_UI_AUTO_SHOOTING".GetHashCode();    // 前端自动开火：子弹不为空时开始自动开火
        public static int EVENT_UI_MONEYBATTLE_ADDGUNINDEX = "EVENT_UI_MONEYBATTLE_ADDGUNINDEX".GetHashCode();   //子弹发射
        public static int EVENT_UI_LOGIN_REGISTER_PHONEREGISTER = "EVENT_UI_LOGIN_REGISTER_PHONEREGISTER".GetHashCode();
        public static int EVENT_UI_LOGIN_ONCLICKLOGIN = "EVENT_UI_LOGIN_ONCLICKLOGIN".GetHashCode();
        public static int EVENT_UI_UPGRADE_BET_SUCCESS = "EVENT_UI_UPGRADE_BET_SUCCESS".GetHashCode();
        public static int EVENT_UI_BREAK_DOWN = "EVENT_UI_BREAK_DOWN".GetHashCode();
        public static int EVENT_UI_OPEN_LOBBY_FORM = "EVENT_UI_OPEN_LOBBY_FORM".GetHashCode();
        public static int EVENT_BATTLE_CHANGE_BACKGROUND = "EVENT_BATTLE_CHANGE_BACKGROUND".GetHashCode();//切换背景图
        public static int EVENT_BATTLE_SHOCK_BACKGROUND = "EVENT_BATTLE_SHOCK_BACKGROUND".GetHashCode();//背景震动
        public static int EVENT_UI_GOLDDROP = "EVENT_UI_GOLDDROP".GetHashCode();
        public static int EVENT_UI_SETNEWPASSWORD = "EVENT_UI_SETNEWPASSWORD".GetHashCode();    // 设置新密码

        public static int EVENT_UI_FRIEND_REFRESH_DATA = "EVENT_UI_FRIEND_REFRESH_DATA".GetHashCode();  // 好友界面刷新好友列表
        public static int EVENT_UI_FRIEND_DELETE_ID = "EVENT_UI_FRIEND_DELETE_ID".GetHashCode();    // 好友聊天界面刷新好友列表
        public static int EVENT_UI_FRIEND_MSG_CHANGED = "EVENT_UI_FRIEND_MSG_CHANGED".GetHashCode();
        public static int EVENT_LOGIC_KILL_ENEMY = "EVENT_LOGIC_KILL_ENEMY".GetHashCode();        // 击中敌人,红点新手
        public static int EVENT_LOGIC_KILL_GUIDE_BOSS = "EVENT_LOGIC_KILL_GUIDE_BOSS".GetHashCode();        // 击中敌人,红点新手
    }
}
