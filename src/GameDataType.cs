/*
 * Two enums of numeric codes: kinds of game data and the kinds of value they hold.
 */
using UnityEngine;
using System.Xml.Serialization;
using ProtoBuf;

namespace Galvaro{
	public class GameDataType {
		/// <summary>
		/// Unnumbered members follow the one before them, so DT_SECONDMONEY is 3, DT_MAXHP 6,
		/// DT_GUNBETVALUE 10 and DT_REDPACKET 13.
		/// </summary>
		public enum DATA_TYPE {
			DT_DEFAULT = 0,
			DT_MONEY = 2, //游戏金币
			DT_SECONDMONEY, //用于兑换的够买红包游戏币
			DT_HP = 5,
			DT_MAXHP,
			DT_GUNINDEX = 9,
			DT_GUNBETVALUE,
			DT_ITEM = 12,
			DT_REDPACKET//用于提现的购买红包游戏币
		};

		public enum VALUE_TYPE {
			VT_INT,
			VT_DOUBLE,
			VT_STRING
		};
	};

}
