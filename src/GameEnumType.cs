using UnityEngine;
using System.Xml.Serialization;
using Google.FlatBuffers;

namespace Galvaro{
	/// <summary>
	/// A member without an explicit value takes the previous value plus one, so inserting or
	/// reordering members shifts every later number.
	/// </summary>
	public class GameEnumType {
		public enum CHECKVERSION_STEPS {
			CS_LOADINGSCENE = 0,
			CS_CHECKVERSION,
			CS_DOWNLOADING,
			CS_STEPNEXT
		};

		public enum LOAD_TIP_TYPE {
			LTT_LOADFILE = 0,
			LTT_DOWNLOAD,
			LTT_DOWNLOADFINISH,
		};

		public enum TRYCONNECT_STEP_STATUS {
			TSS_UNSTART = 0,
			TSS_CONNECTING,
			TSS_CONNECTSUCCESS,
			TSS_GOTOGETSTRAW,
			TSS_CONNECTFAILED
		};

		public enum BATTLE_TYPE {
			BT_SURVIVE = 0,
			BT_MONEY,
		};

		/// <summary>
		/// Starts at 1, so 0, the default of an unset field, names no room.
		/// </summary>
		public enum ROOM_TYPE {
			RT_ROOM1 = 1,
			RT_ROOM2,
			RT_ROOM3
		};
	    /// <summary>
	    /// Also starts at 1: RT_Tollgate11 is 11 and 0 has no name.
	    /// </summary>
	    public enum Tollgate_Type
	    {
	        RT_Tollgate1 = 1,
            RT_Tollgate2,
            RT_Tollgate3,
            RT_Tollgate4,
            RT_Tollgate5,
            RT_Tollgate6,
            RT_Tollgate7,
            RT_Tollgate8,
            RT_Tollgate9,
            RT_Tollgate10,
            RT_Tollgate11

        }
		public enum CONNECTSERVER_TYPE {
			CT_UNKONW = 0,
			CT_PROXYURL,
			CT_PROXYIP,
			CT_DEBUGSERVER1,
			CT_DEBUGSERVER2,
		};

		/// <summary>
		/// Values run from 0 to 9 in declared order, so RS_RECOVERYROOMSUCCESS is 9.
		/// </summary>
		public enum RECONNECT_STATE {
			RS_UNKNOW = 0,
			RS_CONNECTIONNET,
			RS_CONNECTED,
			RS_CONNECTFAILED,
			RS_TRYLOGIN,
			RS_LOGINSUCCESS,
			RS_LOGINFAILED,
			RS_PREPARECONNECTANDLOGIN,
			RS_PREPARERECOVERYROOM,
			RS_RECOVERYROOMSUCCESS
		};

		public enum RECONNECT_MODEL {
			RM_UNKNOW = 0,
			RM_CONNECTNET_ONLY,
			RM_CHECKNET_LOGIN,
			RM_RECONNECTNET_RECOVERY
		};

	    public enum BULLET_STATUS
	    {
	        BS_STATUS_READY = 0,
	        BS_STATUS_IN_SCREEN,
	        BS_STATUS_OUT_SCREEN,
	        BS_STATUS_EXPLODE
	    }
	    public enum SHOT_NET_STATUS
	    {
            SNS_FIRE_UNRECEIVE = 0,
            SNS_FIRE_SUCCESS,
            SNS_FIRE_FAILED,
            SNS_EXPLOSE_UNRECEIVE,
            SNS_EXPLOSE_RECEIVE
        }

	    /// <summary>
	    /// Also starts at 1, so AIR_FIRESPEED is 3.
	    /// </summary>
	    public enum UPGRADE_ATTRIBUTE
	    {
	        AIR_ATTACK = 1,
            AIR_HP,
            AIR_FIRESPEED
	    }

	    public enum DROP_STATUS {
			DS_NONE = 0,
			DS_DISPLAY,
			DG_MOVING,
			DS_ARRIVED
		}

		/// <summary>
		/// There is no explicit start, so EDT_ONE_BY_ONE is 0 and is the default value.
		/// </summary>
		public enum EFFECT_DISPLAY_TYPE {
			EDT_ONE_BY_ONE,
			EDT_WITHOUT_LIMIT,
			EDT_REFUSE_OTHER,
			EDT_CHANGE_TO_OTHER
		}

		public enum EFFECT_STATUS {
			ES_NONE = 0,
			ES_START,
			ES_COMPLETE
		}

		public enum TOUCH_TYPE {
			TT_TOUCHNOTHING = 0,
			TT_TOUCHBEGIN,
			TT_TOUCHMOVE,
			TT_TOUCHEND
		}

		public enum AIRCRAFT_STATUS {
			AS_STATUS_READY = 0,
			AS_STATUS_IN_SCREEN,
			AS_STATUS_LIFE_ENDED,
			AS_STATUS_DEAD
		}

		public enum TOLLGATE_STATUS {
			TS_UNSTART = 0,
			TS_SUSPEND,
			TS_REST,
			TS_RUNNING
		}
		public enum TOLLGATE_NOVICE_GUIDE_TYPE {
			TNGT_NONE = 0,
			TNGT_BOSS_GUIDE
		}

		public enum SCENE_TYPE{
			ST_DEFAULT_SCENE = 0,
			ST_LOGIN_SCENE,
			ST_LOBBY_MAIN,
			ST_SURVIVEBATTLEFIELD_SCENE,
			ST_MONEYBATTLEFIELD_SCENE
		}

		/// <summary>
		/// NGS_ENDING is 8, one past NGS_AUTO_SHOOT. Any step added before it raises that number.
		/// </summary>
		public enum NOVICE_GUIDE_STEPS {
			NGS_NEW_PLAYER_GIFT = 0,
			NGS_SHOT_GUIDE,
			NGS_GET_NEW_PLAYER_MISSION_REWARD,
			NGS_UPGRADE_GUN_INDEX,
			NGS_FREE_SKILL,
			NGS_BOSS,
			NGS_WARHEAD,
			NGS_AUTO_SHOOT,
			NGS_ENDING
		};

		public enum MYAIRCRAFT_STATUS {
			MAS_LIVING = 0,
			MAS_INVINCIBLE,
			MAS_DEAD
		}

		public enum BATTLE_STEP_STATUS {
			BNS_NONE = 0,
			BNS_SURVIVE_SUCCESS,
			BNS_SURVIVE_FAILED,
			BNS_SURVIVE_GIVEUP,
			BNS_SURVIVE_GETREWARD,
			BNS_FORCERETURNLOBBY,
			BNS_BACKTOLOGIN
		}

		public enum LOBBY_STEP_STATUS {
			LSS_NONE,
			LSS_ENTERROOM,
			LSS_BACKTOLOGIN
		}

		public enum DOWNLOAD_FILE_RESULT {
			DFR_SUCCESS = 0,
			DFR_FAILED_UNKNOWREASON,
			DFR_FAILED_INVALIDDATA,
			DFR_FAILED_FILENOTEXISTS
		}
		public enum APK_CHECKVERSION_STATUS {
			ACS_NO_NEEDUPDATE = 0,
			ACS_SELECET_UPDATE,
			ACS_MUST_UPDATE
		}
		
		/// <summary>
		/// These DFS_ names do not clash with those in DOWNLOADING_FLOW_STATUS, because each enum
		/// scopes its own members. DFS_LATEST and DFS_UNSTART are both 0 but belong to different
		/// types.
		/// </summary>
		public enum DOWNLOAD_FILE_STATUS {
			DFS_LATEST = 0,
			DFS_EXPIRED
		}
		public enum GAMEASSET_TYPE {
			PAT_NORMAL = 0,
			PAT_LUAFILE,
            PAT_SCRIPTABLE,
            PAT_DATATABLE,
            PAT_CONFIGTXT,
            PAT_LOCALIZATION,
            PAT_UIFORM,
            PAT_PREFAB
		};

		public enum PRELOADASSET_STATUS {
			PS_UNSTART = 0,
			PS_LOADING,
			PS_LOADED
		}

		/// <summary>
		/// TT_STOPWATCH is 0 and is the default. This TT_ prefix is separate from the one in
		/// TOUCH_TYPE.
		/// </summary>
		public enum TIMER_TYPE {
			TT_STOPWATCH,
			TT_COUNTDOWN,
			TT_COUNTDOWN_FRAME
		}

		public enum DOWNLOAD_ACTION_STATUS {
			DAS_UNSTART = 0,
			DAS_DOWNLOADING,
			DAS_SUCCESS,
			DAS_FAILED
		}

		public enum DOWNLOADING_FLOW_STATUS {
			DFS_UNSTART = 0,
			DFS_DOWNLOADING,
			DFS_SUCCESS,
			DFS_FAILED
		}

		public enum GOLD_NUM_JUMP_TYPE {
			GNJT_JUMP_PLAYERGROUND = 0,
			GNJT_JUMP_UITIPS,
			GNJT_JUMP_WITH_ICON,
		};

		/// <summary>
		/// Written into the NextSceneId procedure data, which ProcedureChangeScene casts to
		/// SCENE_TYPE, so each value is the number of the scene it leads to.
		/// </summary>
		public enum GameScene {
			GS_GAMELOGIN = (int)SCENE_TYPE.ST_LOGIN_SCENE,
			GS_LOGIN = (int)SCENE_TYPE.ST_LOGIN_SCENE,
			GS_LOBBY = (int)SCENE_TYPE.ST_LOBBY_MAIN,
			GS_SURVIVE_GAME = (int)SCENE_TYPE.ST_SURVIVEBATTLEFIELD_SCENE,
			GS_MONEY_GAME = (int)SCENE_TYPE.ST_MONEYBATTLEFIELD_SCENE
		}

		/// <summary>
		/// Also a NextSceneId value (see GameScene): the survive result returns to the lobby with
		/// BATTLE_SURVIVE, and a kick-out in the survive battle goes to the login scene with LOGON.
		/// </summary>
		public enum NetSceneID {
			LOGON = (int)SCENE_TYPE.ST_LOGIN_SCENE,
			BATTLE_SURVIVE = (int)SCENE_TYPE.ST_LOBBY_MAIN
		}

		/// <summary>
		/// Sound ids of Constant.SoundID, as PlayMusic and PlaySound receive them.
		/// </summary>
		public enum SoundType {
			TYPE_MUSIC_1 = Constant.SoundID.MusicUIForm,
			TYPE_SOUND_104 = Constant.SoundID.SoundEnterLobby
		}

		/// <summary>
		/// The two login types the login form hands over together with account and password; both
		/// are AccountLoginType values that take them.
		/// </summary>
		public enum LoginType {
			LOGINTYPE_NORMAL = (int)AccountLoginType.LoginByTourist,
			LOGINTYPE_THIRDPARTY = (int)AccountLoginType.LoginByQQ
		}

		/// <summary>
		/// Effect types of EffectEntityData, the values of Constant.Game.EffectTurntable and
		/// EffectSoGreat.
		/// </summary>
		public enum EFFECT_TYPE {
			ET_TURNTABLE = Constant.Game.EffectTurntable,
			ET_SOGREAT = Constant.Game.EffectSoGreat
		}

		/// <summary>
		/// DeadEffectType of an enemy; the coin effect is the SoGreat effect, 2 as in
		/// BattleServerHandler.
		/// </summary>
		public enum ENEMY_DEAD_EFT {
			DT_COINEFT = Constant.Game.EffectSoGreat
		}

		/// <summary>
		/// Item type of a dropped number. The diamond is item 2, which PlayerDataModel keeps as
		/// SecondMoney.
		/// </summary>
		public enum DROP_ITEM_TYPE {
			DI_DIAMOND = Constant.Item.m_sc_nSecondMoneyID
		}

		/// <summary>
		/// Passed as the scroll direction of a ScrollBackgroundData; Dynasty scrolls down.
		/// </summary>
		public enum EntityExtType {
			Dynasty = (int)CommonConstant.ScrollImgDirection.Down
		}

		/// <summary>
		/// Status kept in the reconnect FSM data RECONNECT_CURSTATUS (1 at start). The RECONNECT_STATE_
		/// members are what the states store; the RS_ results that OnReconnectEnterIdleState handles
		/// are the statuses the idle state is entered with. RS_NETTOLOGIN_PREPARE is written to
		/// RECONNECT_IDLE_NEXT_STATE and read back as RECONNECT_TYPE, and RS_CONNECT is fired as a
		/// ReconnectAndLoginEventArgs state, where it is RECONNECT_STATE.RS_PREPARECONNECTANDLOGIN.
		/// </summary>
		public enum RECONNECT_STATUS {
			RS_NETTOLOGIN_PREPARE = (int)Net.RECONNECT_TYPE.RECONNECT_LOGIN_STATE_TRYLOGIN,
			RS_CONNECT = (int)RECONNECT_STATE.RS_PREPARECONNECTANDLOGIN,
			RECONNECT_STATE_CONNECT_NET = 10,
			RECONNECT_STATE_TRYNET_CONNECTED,
			RECONNECT_STATE_NOT_CONNET,
			RECONNECT_STATE_TRYLOGIN,
			RECONNECT_STATE_NET_LOGIN_FAILED,
			RECONNECT_STATE_RECOVERYLOGIC_PREPARE,
			RECONNECT_STATE_RECOVERYLOGIC_ROOM,
			RECONNECT_STATE_RECOVERYLOGIC_SUCCESS,
			RECONNECT_STATE_RECOVERYLOGIC_FAILED,
			RS_NET_REQ_TIMEOUT = RECONNECT_STATE_NOT_CONNET,
			RS_LOGIN_FAILED = RECONNECT_STATE_NET_LOGIN_FAILED,
			RS_RECOVERY_FAILED = RECONNECT_STATE_RECOVERYLOGIC_FAILED,
			RS_LOGIN_SUCC = RECONNECT_STATE_RECOVERYLOGIC_SUCCESS
		}

		/// <summary>
		/// CONNECTNET_NEXT_STEP of the reconnect FSM, which ReconnectNetState reads as RECONNECT_TYPE:
		/// CS_CONNECT stops once connected, CS_INITLOGIC goes on to the login.
		/// </summary>
		public enum CONNECTNET_STEP {
			CS_CONNECT = (int)Net.RECONNECT_TYPE.RECONNECT_LOGIN_STATE_LOGICDATA,
			CS_INITLOGIC = (int)Net.RECONNECT_TYPE.RECONNECT_LOGIN_STATE_TRYLOGIN
		}
	};

	/// <summary>
	/// AccountLogic.CurrentLoginType, also sent as newLoginType. WeChat and Xiao are the
	/// "logintype" 4 and 5 their SDK logins send, and AccountSetting keeps no account for 4, 5 and
	/// above; 1 to 3 are the types that log in with account and password.
	/// </summary>
	public enum AccountLoginType {
		LoginByTourist = 1,
		LoginByPhoneRegister,
		LoginByQQ,
		LoginByWeChat,
		LoginByXiao,
		LoginByXiaoMi
	}

	/// <summary>
	/// Button layout of the common message box: 2 is the two-button box, as the reconnect boxes
	/// that react to the left (0) and right (1) option pass it.
	/// </summary>
	public enum CommonBoxTipType {
		CBBT_LEFT_RIGHT = 2
	}

	public enum EAdaptiveMethod {
		UIGroup,
		UGUICamera
	}

	/// <summary>
	/// Sub id of a single enemy recovered outside a group; GameTollGate uses sub id 0 for these too.
	/// </summary>
	public enum ENEMY_GROUP_TYPE {
		RT_NO_GROUP = 0
	}

	public enum ERealNamePayLimitStatus {
		None
	}

	public enum ERealNamePlayLimitStatus {
		None,
		Forbidden,
		Exceeded,
		Limit
	}

	/// <summary>
	/// Item ids of the drop manager: gold is item 1 and the diamond item 2, kept as SecondMoney.
	/// </summary>
	public enum E_ItemType {
		Gold = Constant.Item.Gold,
		Diamond = Constant.Item.m_sc_nSecondMoneyID
	}

	/// <summary>
	/// Fish type of a randswatch frame; type 0 is a group ("fishType 0 则是流程鱼").
	/// </summary>
	public enum FISH_TYPE {
		FT_GROUP = 0
	}

	/// <summary>
	/// ServerCacheData.LoginResult; 0 is success, as in GameServerLoginResponseHandler.EnumLoginResult.
	/// </summary>
	public enum LoginResultID {
		OK = 0
	}

	/// <summary>
	/// specialType of a dead enemy, the values of Constant.AircraftDeadType.
	/// </summary>
	public enum Net_MessageID {
		E_GESTURES_NEZHA = Constant.AircraftDeadType.NEZHA,
		E_GESTURES_MERMAID = Constant.AircraftDeadType.MERMAID,
		E_GESTURES_PIRATEBOSS_TYPE2 = Constant.AircraftDeadType.MUTIPLE_BOSS_2
	}

	/// <summary>
	/// Sent as FishingPacket.httptag.
	/// </summary>
	public enum PacketHttpType {
		False = 0,
		True = 1
	}

	/// <summary>
	/// Reconnect status that ProcedureCheckVersion waits for: the net could not be connected.
	/// </summary>
	public enum RECONNECTION_STATUS {
		RS_NETERROR = (int)GameEnumType.RECONNECT_STATUS.RECONNECT_STATE_NOT_CONNET
	}

	/// <summary>
	/// Reward item type of a novice guide reward; money is item 1.
	/// </summary>
	public enum RESOURCE_ID {
		RESOURCE_ID_MONEY = Constant.Item.Gold
	}

	/// <summary>
	/// States fired in ReconnectAndLoginEventArgs, numbered as GameEnumType.RECONNECT_STATE: the
	/// survive battle compares the same states as 5, 7 and 9.
	/// </summary>
	public enum ReconnectAndLoginState {
		NetworkFail = (int)GameEnumType.RECONNECT_STATE.RS_CONNECTFAILED,
		LoginSucess = (int)GameEnumType.RECONNECT_STATE.RS_LOGINSUCCESS,
		MatchOverReconnect = (int)GameEnumType.RECONNECT_STATE.RS_PREPARECONNECTANDLOGIN,
		MatchOverReconnectEnd = (int)GameEnumType.RECONNECT_STATE.RS_RECOVERYROOMSUCCESS
	}

	/// <summary>
	/// Sound id handed to the common box; the code names no number, so the UI click sound is used.
	/// </summary>
	public enum SOUND {
		COMMON_OPEN_POPUP_SOUND_ID = Constant.SoundID.SoundClick
	}

	/// <summary>
	/// Index into the player's special game data. The code names no number; 35 is the first one
	/// Constant.SpecialGameData leaves free.
	/// </summary>
	public enum SPECIAL_GAME_INDEX {
		SPECIAL_GAME_NOVICE_GUIDE_STEP = 35
	}
}

namespace Galvaro.Net {
	/// <summary>
	/// Next step of the reconnect FSM (RECONNECT_IDLE_NEXT_STATE, CONNECTNET_NEXT_STEP): LOGICDATA
	/// only connects, and is the 1 that CheckConnectNet writes; TRYLOGIN connects and logs in.
	/// </summary>
	public enum RECONNECT_TYPE {
		RECONNECT_LOGIN_STATE_LOGICDATA = 1,
		RECONNECT_LOGIN_STATE_TRYLOGIN = 2
	}

	/// <summary>
	/// RECONNECT_FORCERECONNECT: OPEN_NET closes a live channel and opens it again. The
	/// RECONNECT_MODEL.RM_CHECKNET_LOGIN (2) that ReconnectNetNotLoginPrepareState writes only
	/// connects a closed one.
	/// </summary>
	public enum RECONNECT_CON_NET_CONTROL {
		RECONNECT_CN_OPEN_NET = 1
	}

	/// <summary>
	/// Progress fired in ReconnectAndLoginEventArgs, numbered as GameEnumType.RECONNECT_STATE (see
	/// ReconnectAndLoginState).
	/// </summary>
	public enum RECONNECT_PROGRESS {
		RECONNECT_PROGRESS_CONNECTED = (int)GameEnumType.RECONNECT_STATE.RS_CONNECTED,
		RECONNECT_PROGRESS_CONNECTFAILULE = (int)GameEnumType.RECONNECT_STATE.RS_CONNECTFAILED,
		RECONNECT_CHECKLOGIN = (int)GameEnumType.RECONNECT_STATE.RS_TRYLOGIN,
		RECONNECT_TRYLOGIN_SUCCESS = (int)GameEnumType.RECONNECT_STATE.RS_LOGINSUCCESS,
		RECONNECT_TRYLOGIN_FAILED = (int)GameEnumType.RECONNECT_STATE.RS_LOGINFAILED,
		RECONNECT_ENTERROOM = (int)GameEnumType.RECONNECT_STATE.RS_PREPARERECOVERYROOM,
		RECONNECT_ENTERROOM_SUCCESS = (int)GameEnumType.RECONNECT_STATE.RS_RECOVERYROOMSUCCESS
	}

	/// <summary>
	/// NetStateEventArgs.NetState: NetStateConnectedState fires 0.
	/// </summary>
	public enum NET_STATE {
		NET_STATE_CONNECTED = 0
	}
}

namespace Galvaro.SDK {
	/// <summary>
	/// "eventid" of an event from the platform SDK. The code names no number.
	/// </summary>
	public enum SDKEvent {
		SDKEvent_Pay = 1
	}

	/// <summary>
	/// DTAPKConfig.ThirdpartyLogin flag; 1 is set, like the table's other flags.
	/// </summary>
	public enum ThirdPartyLogin {
		YES = 1
	}
}
