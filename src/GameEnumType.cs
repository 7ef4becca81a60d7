using UnityEngine;
using System.Xml.Serialization;
using FlatBuffers;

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
	};
		
}
