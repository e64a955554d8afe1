/*
 * Keeps a fixed table of eleven adventure-location records and lets callers fetch one by enum id
 * through an integer-keyed dictionary. Static initializers build the array first and then the
 * dictionary from its entries, so both refer to the same instances. Preprocess must run before
 * rareLocation is read, because that flag starts false on every record and is set only there.
 */
using System.Collections.Generic;

namespace App.MasterData {
	public class ADVLocation {
		/// <summary>
		/// Its members take the implicit values 0 through 10 and serve only as array positions and
		/// dictionary keys for the eleven table entries.
		/// </summary>
		private enum RIDX : int {
			_0, _1,_2,_3,
			_4, _5,_6,_7,_8,_9,_10
		}
		
		/// <summary>
		/// Entries use named arguments, so their order differs from the constructor's parameter
		/// order without effect. Index 0 is the empty None record, and value matches the array
		/// position in every entry. An appearRate of -1 marks the stat islands and the tutorial,
		/// while entries 7 to 9 have rate 1 and release version 2.
		/// </summary>
		private static readonly ADVLocation[] _recoards
			= new ADVLocation[]{
				new ADVLocation(
					id_		: App.MasterEnum.ADVLocation.None,
					value_	: 0,
					name_	: "",
					helpText_: "",
					helpTextENG_ : "",
					iconName_: "",
					releaseVer_ : 0,
					appearRate_ : 0,
					appearMsg_  : ""
				), //	0
				new ADVLocation(
					id_		: App.MasterEnum.ADVLocation.HP,
					value_	: 1,
					name_	: "体力岛",
					helpText_: "<color=yellow>HP</color>易于成长的岛。\n附近的 氧气\n略为稀薄 可以让身体锻炼得更强壮～。",
					helpTextENG_ : "hp",
					iconName_: "icon_dest_01",
					appearRate_ : -1,
					appearMsg_  : "",
					releaseVer_ : 0
				),
				new ADVLocation(
					id_		: App.MasterEnum.ADVLocation.POW,
					value_	: 2,
					name_	: "力量岛",
					helpText_: "<color=yellow>攻击</color>易于成长的岛。\n岛上风很大 需要\n用力扇动翅膀 因此容易锻炼力量～。",
					helpTextENG_ : "pow",
					iconName_: "icon_dest_02",
					appearRate_ : -1,
					appearMsg_  : "",
					releaseVer_ : 0
				),
				new ADVLocation(
					id_		: App.MasterEnum.ADVLocation.HIT,
					value_	: 3,
					name_	: "连击岛",
					helpText_: "<color=yellow>连击</color>易于成长的岛。\n穿过浮岛群之间的 狭窄通路时\n需要蜷缩着身体 因此能够锻炼精神力～。",
					helpTextENG_ : "hit",
					iconName_: "icon_dest_03",
					appearRate_ : -1,
					appearMsg_  : "",
					releaseVer_ : 0
				),
				new ADVLocation(
					id_		: App.MasterEnum.ADVLocation.DEF,
					value_	: 4,
					name_	: "防御岛",
					helpText_: "<color=yellow>防御</color>易于成长的岛。\n又是雨又是雷又是沙尘暴\n各种极端天气利于锻炼鳞片的抵抗力～。",
					helpTextENG_ : "def",
					iconName_: "icon_dest_04",
					appearRate_ : -1,
					appearMsg_  : "",
					releaseVer_ : 0
				),
				new ADVLocation(
					id_		: App.MasterEnum.ADVLocation.AVO,
					value_	: 5,
					name_	: "回避岛",
					helpText_: "<color=yellow>回避</color>易于成长的岛。\n有很多野生的龙 在天上飞来飞去\n为了避免碰撞 可以锻炼回避技能～。",
					helpTextENG_ : "avo",
					iconName_: "icon_dest_05",
					appearRate_ : -1,
					appearMsg_  : "",
					releaseVer_ : 0
				),
				new ADVLocation(
					id_		: App.MasterEnum.ADVLocation.SPD,
					value_	: 6,
					name_	: "敏捷岛",
					helpText_: "<color=yellow>敏捷</color>易于成长的岛。\n岛上有着一种 被称为龙气流的特殊气流\n乘着这气流能够体验到飞毛腿的感觉～。",
					helpTextENG_ : "spd",
					iconName_: "icon_dest_06",
					appearRate_ : -1,
					appearMsg_  : "",
					releaseVer_ : 0
				),				
				new ADVLocation(
					id_		: App.MasterEnum.ADVLocation.Rare1,
					value_	: 7,
					name_	: "布里达尼亚",
					helpText_: "被称为育龙师圣地的传说中的空岛。\n可以获得大量的<color=yellow>育龙师经验值</color>～。",
					helpTextENG_ : "bre",
					iconName_: "icon_dest_07",
					releaseVer_ : 2,
					appearRate_ : 1,
					appearMsg_  : "隐藏的冒险地点\n<color=yellow>布里达尼亚</color>\n出现了！"
				), //7
				new ADVLocation(
					id_		: App.MasterEnum.ADVLocation.Rare2,
					value_	: 8,
					name_	: "德拉兰蒂斯",
					helpText_: "被称为幻境的广阔秘境。\n据说埋藏着很多<color=yellow>育成相关的道具</color>～。",
					helpTextENG_ : "dra",
					iconName_: "icon_dest_08",
					releaseVer_ : 2,
					appearRate_ : 1,
					appearMsg_  : "隐藏的冒险地点\n<color=yellow>德拉兰蒂斯</color>\n出现了！"
				), //8
				new ADVLocation(
					id_		: App.MasterEnum.ADVLocation.Rare3,
					value_	: 9,
					name_	: "训练半岛",
					helpText_: "可以和野生的龙 进行练习战的半岛。\n获胜的话<color=yellow>能力值</color>会大幅上涨哦～。\n就算输了 也能获得少许收益哦～。",
					helpTextENG_ : "hel",
					iconName_: "icon_dest_09",
					releaseVer_ : 2,
					appearRate_ : 1,
					appearMsg_  : "隐藏的冒险地点\n<color=yellow>训练半岛</color>\n出现了！"
				), //9
				new ADVLocation(
					id_		: App.MasterEnum.ADVLocation.Tutorial,
					value_	: 10,
					name_	: "新手岛",
					helpText_: "新人 育龙师\n初期必定会 前去冒险的岛。\n这里就是 一切的开端。",
					helpTextENG_ : "st",
					iconName_: "icon_dest_01",
					appearRate_ : -1,
					appearMsg_  : "",
					releaseVer_ : 0
				)
			};
		/// <summary>
		/// Returns the backing array itself rather than a copy, so these are the same objects that
		/// Select hands out.
		/// </summary>
		public static ADVLocation[] recoards {
			get { return _recoards; }
		}

		/// <summary>
		/// Static field initializers run in textual order, so _recoards is already built when this
		/// reads it. Placing this above the array would index a null field and fail during type
		/// initialization. Each key is the same integer as the array position it points to.
		/// </summary>
		private static readonly Dictionary<int, ADVLocation> _keymap
			= new Dictionary<int, ADVLocation>{
				{(int)RIDX._0,_recoards[(int)RIDX._0]},
				{(int)RIDX._1,_recoards[(int)RIDX._1]},
				{(int)RIDX._2,_recoards[(int)RIDX._2]},
				{(int)RIDX._3,_recoards[(int)RIDX._3]},
				{(int)RIDX._4,_recoards[(int)RIDX._4]},
				{(int)RIDX._5,_recoards[(int)RIDX._5]},
				{(int)RIDX._6,_recoards[(int)RIDX._6]},
				{(int)RIDX._7,_recoards[(int)RIDX._7]},
				{(int)RIDX._8,_recoards[(int)RIDX._8]},
				{(int)RIDX._9,_recoards[(int)RIDX._9]},
				{(int)RIDX._10,_recoards[(int)RIDX._10]}
			};

		public App.MasterEnum.ADVLocation id {
			get;private set;
		}
		
		public int value {
			get;private set;
		}

		public string name {
			get;private set;
		}

		public string helpText {
			get;private set;
		}

		public string helpTextENG {
			get;private set;
		}
		
		public string iconName {
			get;private set;
		}

		public int appearRate {
			get;private set;
		}

		public string appearMsg {
			get;private set;
		}

		public int releaseVer {
			get;private set;
		}

		/// <summary>
		/// Public mutable field on shared static records; it stays false until Preprocess runs.
		/// </summary>
		public bool rareLocation;
		
		/// <summary>
		/// The enum is cast to int and used as the key, so the result is the record at that array
		/// position, not one matched on its id property. Any value outside 0 to 10 returns null.
		/// </summary>
		public static ADVLocation Select( App.MasterEnum.ADVLocation id_ ){
			ADVLocation retAdv;
			if(_keymap.TryGetValue((int)id_,out retAdv )){
				return retAdv;
			}

			return null;
		}

		public ADVLocation(
			App.MasterEnum.ADVLocation	id_ ,
			int							value_ ,
			string						name_ ,
			string						helpText_ ,
			string						helpTextENG_ ,
			string						iconName_ ,
            int                         appearRate_ ,
            string                      appearMsg_ ,
			int							releaseVer_
		){
			id = id_;
			value = value_;
			name = name_;
			helpText = helpText_;
			helpTextENG = helpTextENG_;
			iconName = iconName_;
            appearRate = appearRate_;
            appearMsg = appearMsg_;
			releaseVer = releaseVer_;
		}

		/// <summary>
		/// Flags every record except None whose appearRate is zero or more, which in this table
		/// means entries 7, 8 and 9. None is skipped even though its rate is 0. It only ever sets
		/// flags to true and never clears them, so calling it again changes nothing.
		/// </summary>
		public static void Preprocess(){
			for(int i = 0 ; i < recoards.Length ; ++i ){
				ADVLocation rec = recoards[i];
				if( rec.id == App.MasterEnum.ADVLocation.None ){ continue; }
				if(rec.appearRate < 0 ){ continue; }

				rec.rareLocation = true ;
			}
		}
	}
}
