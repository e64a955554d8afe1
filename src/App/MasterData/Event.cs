/*
 * Holds the event table and a dictionary keyed by each row's value, which Select uses for lookup
 * by enum id. Each row gives an event a name string, a kind, a rate, a scene, a position, a footer
 * menu and a person. The array must come before the dictionary, whose initializer reads rows by
 * RIDX position.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; イベント
	/// </summary>
	public class Event
	{
		/// <summary>
		/// Names row positions _0 to _44; these differ from values, e.g. _3 is AkkaAndPoseyStory
		/// with value 4 and _6 is MarpoloStory with value 3.
		/// </summary>
		private enum RIDX
		{
			/// <summary>
			/// There are 45 members for 45 rows, so a new row needs a new member here and a
			/// matching _keymap entry.
			/// </summary>
			_0, _1, _2, _3, _4, _5, _6, _7, _8, _9, _10, _11, _12, _13, _14, _15, _16, _17, _18, _19, _20, _21, _22, _23, _24, _25, _26, _27, _28, _29, _30, _31, _32, _33, _34, _35, _36, _37, _38, _39, _40, _41, _42, _43, _44,
		}
		/// <summary>
		/// Every OneShot_Battle row uses the Areana scene and no other kind does; every other row
		/// uses Garden. The rate is 30 on each row but the None row. The position runs from 0 to 4.
		/// The footer menu is Garden everywhere except the None row's _None, and every person is
		/// None.
		/// </summary>
		private static readonly Event[] _recoards = {
			new Event(MasterEnum.Event.None, 0, "", MasterEnum.EventKind.None, 0, SceneName.Garden, 0, FooterMenu._None, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_MainStory, 1, "MainStory", MasterEnum.EventKind.EventKind_MainStory, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_SunnyStory, 2, "SunnyStory", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_AkkaAndPoseyStory, 4, "AkkaAndPoseyStory", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 0, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_LululinaStory, 5, "LululinaStory", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_ArthurStory, 7, "ArthurStory", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_MarpoloStory, 3, "MarpoloStory", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_GaburielStory, 8, "GaburielStory", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 0, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_BahamutStory, 6, "BahamutStory", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Shosai, 10, "Shosai", MasterEnum.EventKind.EventKind_OneShot_GrowDragon, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_BalloonCorp, 9, "BalloonCorp", MasterEnum.EventKind.EventKind_OneShot_GetItem, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Luckey, 13, "Luckey", MasterEnum.EventKind.EventKind_OneShot_Special, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Usank, 11, "Usank", MasterEnum.EventKind.EventKind_OneShot_GrowDragon, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Sany, 17, "Sany", MasterEnum.EventKind.EventKind_OneShot_Battle, 30, SceneName.Areana, 1, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_AkkaAndPosey, 19, "AkkaAndPosey", MasterEnum.EventKind.EventKind_OneShot_Battle, 30, SceneName.Areana, 3, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Lululina, 20, "Lululina", MasterEnum.EventKind.EventKind_OneShot_Battle, 30, SceneName.Areana, 0, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Marpolo, 18, "Marpolo", MasterEnum.EventKind.EventKind_OneShot_Battle, 30, SceneName.Areana, 2, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Bahamut, 21, "Bahamut", MasterEnum.EventKind.EventKind_OneShot_Battle, 30, SceneName.Areana, 1, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Blue, 24, "Blue", MasterEnum.EventKind.EventKind_OneShot_GetItem, 30, SceneName.Garden, 0, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Kemonas, 25, "Kemonas", MasterEnum.EventKind.EventKind_OneShot_GetItem, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Gurumin, 12, "Gurumin", MasterEnum.EventKind.EventKind_OneShot_GetItem, 30, SceneName.Garden, 0, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Munk, 26, "Munk", MasterEnum.EventKind.EventKind_OneShot_GetItem, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Burney, 51, "Burney", MasterEnum.EventKind.EventKind_OneShot_GetItem, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Arthur, 22, "Arthur", MasterEnum.EventKind.EventKind_OneShot_Battle, 30, SceneName.Areana, 2, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Gaburiel, 23, "Gaburiel", MasterEnum.EventKind.EventKind_OneShot_Battle, 30, SceneName.Areana, 3, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Magos, 14, "Magos", MasterEnum.EventKind.EventKind_OneShot_Battle, 30, SceneName.Areana, 2, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Helm, 48, "Helm", MasterEnum.EventKind.EventKind_OneShot_GetItem, 30, SceneName.Garden, 0, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Cape, 49, "Cape", MasterEnum.EventKind.EventKind_OneShot_RodSmith, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Blade, 50, "Blade", MasterEnum.EventKind.EventKind_OneShot_RodSmith, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_Madroska, 15, "Madroska", MasterEnum.EventKind.EventKind_OneShot_RodSmith, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_MasterCalibur, 16, "MasterCalibur", MasterEnum.EventKind.EventKind_OneShot_RodSmith, 30, SceneName.Garden, 0, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_MedalStory1, 33, "MedalStory1", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_MedalStory2, 34, "MedalStory2", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_MedalStory3, 35, "MedalStory3", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_MedalStory4, 36, "MedalStory4", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 0, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_MedalStory5, 37, "MedalStory5", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_MedalStory6, 38, "MedalStory6", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_MedalStory7, 39, "MedalStory7", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_MedalStory8, 40, "MedalStory8", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 0, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_MedalStory9, 41, "MedalStory9", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_MedalStory10, 42, "MedalStory10", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_MedalStory11, 43, "MedalStory11", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_MedalStory12, 44, "MedalStory12", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 0, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_MedalStory13, 45, "MedalStory13", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
			new Event(MasterEnum.Event.Event_MedalStory14, 46, "MedalStory14", MasterEnum.EventKind.EventKind_SubStory, 30, SceneName.Garden, 4, FooterMenu.Garden, MasterEnum.Person.None),
		};
		/// <summary>
		/// Keys repeat each row's value as literals in table order, not numeric order: 0, 1, 2, 4,
		/// 5, 7, 3, 8, 6 and so on. The values 0 to 26, 33 to 46 and 48 to 51 appear, so an id
		/// whose integer is 27 to 32 or 47 finds nothing. This map must stay below _recoards, and a
		/// repeated key throws during type initialization.
		/// </summary>
		private static readonly Dictionary<int, Event> _keymap = new Dictionary<int, Event>()
		{
			{0, _recoards[(int)RIDX._0]},
			{1, _recoards[(int)RIDX._1]},
			{2, _recoards[(int)RIDX._2]},
			{4, _recoards[(int)RIDX._3]},
			{5, _recoards[(int)RIDX._4]},
			{7, _recoards[(int)RIDX._5]},
			{3, _recoards[(int)RIDX._6]},
			{8, _recoards[(int)RIDX._7]},
			{6, _recoards[(int)RIDX._8]},
			{10, _recoards[(int)RIDX._9]},
			{9, _recoards[(int)RIDX._10]},
			{13, _recoards[(int)RIDX._11]},
			{11, _recoards[(int)RIDX._12]},
			{17, _recoards[(int)RIDX._13]},
			{19, _recoards[(int)RIDX._14]},
			{20, _recoards[(int)RIDX._15]},
			{18, _recoards[(int)RIDX._16]},
			{21, _recoards[(int)RIDX._17]},
			{24, _recoards[(int)RIDX._18]},
			{25, _recoards[(int)RIDX._19]},
			{12, _recoards[(int)RIDX._20]},
			{26, _recoards[(int)RIDX._21]},
			{51, _recoards[(int)RIDX._22]},
			{22, _recoards[(int)RIDX._23]},
			{23, _recoards[(int)RIDX._24]},
			{14, _recoards[(int)RIDX._25]},
			{48, _recoards[(int)RIDX._26]},
			{49, _recoards[(int)RIDX._27]},
			{50, _recoards[(int)RIDX._28]},
			{15, _recoards[(int)RIDX._29]},
			{16, _recoards[(int)RIDX._30]},
			{33, _recoards[(int)RIDX._31]},
			{34, _recoards[(int)RIDX._32]},
			{35, _recoards[(int)RIDX._33]},
			{36, _recoards[(int)RIDX._34]},
			{37, _recoards[(int)RIDX._35]},
			{38, _recoards[(int)RIDX._36]},
			{39, _recoards[(int)RIDX._37]},
			{40, _recoards[(int)RIDX._38]},
			{41, _recoards[(int)RIDX._39]},
			{42, _recoards[(int)RIDX._40]},
			{43, _recoards[(int)RIDX._41]},
			{44, _recoards[(int)RIDX._42]},
			{45, _recoards[(int)RIDX._43]},
			{46, _recoards[(int)RIDX._44]},
		};
		/// <summary>
		/// Returns the table array itself, not a copy, so element changes by callers would reach
		/// other users of this property but not the id map.
		/// </summary>
		public static Event[] recoards { get { return _recoards; } }

		/// <summary>
		/// Enum identity; Select finds the row only when this id's integer equals value.
		/// </summary>
		public MasterEnum.Event id { get; private set; }
		/// <summary>
		/// Key of the row in _keymap; it is unrelated to the row's position.
		/// </summary>
		public int value { get; private set; }
		/// <summary>
		/// Empty on the None row; elsewhere it is the id's name without the Event_ prefix, e.g.
		/// "MedalStory3".
		/// </summary>
		public string name { get; private set; }
		/// <summary>
		/// Category of the event; the MainStory row alone uses MainStory kind.
		/// </summary>
		public MasterEnum.EventKind kind { get; private set; }
		/// <summary>
		/// 30 on each row except the None row, which has 0.
		/// </summary>
		public int rate { get; private set; }
		/// <summary>
		/// Areana for the battle-kind rows and Garden for all others, including the None row.
		/// </summary>
		public SceneName scene { get; private set; }
		/// <summary>
		/// Ranges from 0 to 4 across the table.
		/// </summary>
		public int position { get; private set; }
		/// <summary>
		/// Garden on every row except the None row, which uses _None.
		/// </summary>
		public FooterMenu footerMenu { get; private set; }
		/// <summary>
		/// None on every row of this table.
		/// </summary>
		public MasterEnum.Person person { get; private set; }

		/// <summary>
		/// Stores each argument unchanged, with no checks; all setters are private, so rows cannot
		/// be reassigned through their properties afterwards.
		/// </summary>
		public Event(MasterEnum.Event id_, int value_, string name_, MasterEnum.EventKind kind_, int rate_, SceneName scene_, int position_, FooterMenu footerMenu_, MasterEnum.Person person_)
		{
			id = id_;
			value = value_;
			name = name_;
			kind = kind_;
			rate = rate_;
			scene = scene_;
			position = position_;
			footerMenu = footerMenu_;
			person = person_;
		}

		/// <summary>
		/// Constant-time lookup through the value-keyed map, using the enum's integer as the key.
		/// </summary>
		public static Event Select(MasterEnum.Event id_)
		{
			Event ret;
			// TryGetValue avoids an exception when the key is missing.
			if (_keymap.TryGetValue((int)id_, out ret)) { return ret; }
			// Missing ids give null rather than the None row, so callers must check.
			return null;
		}

		// イベント後に戻るシーン
		public SceneName sceneName { get { return scene; } }
	}
}
