/*
 * Holds a fixed table of dragon race categories and looks records up by id. Each record pairs an
 * enum id with an integer value, a display name, an English name and two championship names. The
 * static array is built first. The dictionary then maps each enum's integer value to a slot of
 * that array through the positional RIDX indices, so Select depends on the two staying aligned.
 * The None record, with value 0 and empty names, is mapped like the others.
 */
namespace App.MasterData
{
	public class DragonRaceCategory
	{
		/// <summary>
		/// RIDX members are plain array positions: _N means slot N of _recoards, not category N.
		/// Example: RaceCategory_0003 sits in slot 9, so its key maps to RIDX._9.
		/// </summary>
		private enum RIDX { _0, _1, _2, _3, _4, _5, _6, _7, _8, _9, _10, _11, _12, _13, _14, _15 }
		// WARNING 順番変更禁止（末尾なら追加可）
		private static readonly DragonRaceCategory[] _recoards =
		{
			new DragonRaceCategory(MasterEnum.DragonRaceCategory.None,0,string.Empty,string.Empty, string.Empty, string.Empty),
			new DragonRaceCategory(MasterEnum.DragonRaceCategory.RaceCategory_0001,1,"翼之布鲁姆","wingblom","布鲁姆杯", "wingblom cup"),
			new DragonRaceCategory(MasterEnum.DragonRaceCategory.RaceCategory_0002,2,"巨角加鲁斯","shuragaurus","加鲁斯杯", "shuragaurus cup"),
			new DragonRaceCategory(MasterEnum.DragonRaceCategory.RaceCategory_0005,5,"普修赫格","bushheag","赫格杯","bushheag cup"),
			new DragonRaceCategory(MasterEnum.DragonRaceCategory.RaceCategory_0006,6,"托里达","torida","托里达杯", "torida cup"),
			new DragonRaceCategory(MasterEnum.DragonRaceCategory.RaceCategory_0007,7,"波都拉坦","popluartan","波都拉杯", "popluartan cup"),
			new DragonRaceCategory(MasterEnum.DragonRaceCategory.RaceCategory_0009,9,"盘绕加鲁德","nyorron","加鲁德杯", "nyorron cup"),
			new DragonRaceCategory(MasterEnum.DragonRaceCategory.RaceCategory_0010,10,"帕奇・库利","paticry","帕奇・库利杯", "paticry cup"),
			new DragonRaceCategory(MasterEnum.DragonRaceCategory.RaceCategory_0011,11,"波伊穆德","poyomunt","波伊杯", "poyomunt cup"),
			new DragonRaceCategory(MasterEnum.DragonRaceCategory.RaceCategory_0003,3,"帕卡罗恩","packalon","罗恩杯", "packalon cup"),
			new DragonRaceCategory(MasterEnum.DragonRaceCategory.RaceCategory_0004,4,"凯撒","kaizer","凯撒杯", "kaizer cup"),
			new DragonRaceCategory(MasterEnum.DragonRaceCategory.RaceCategory_0008,8,"维纳斯","vinus","维纳斯杯", "vinus cup"),
			new DragonRaceCategory(MasterEnum.DragonRaceCategory.RaceCategory_0012,12,"德拉伯罗斯","draborus","德拉伯罗斯杯", "draborus cup"),
			new DragonRaceCategory(MasterEnum.DragonRaceCategory.RaceCategory_0013,13,"摩西麦迪斯","death","死神杯", "death cup"),
			new DragonRaceCategory(MasterEnum.DragonRaceCategory.RaceCategory_0014,14,"伯特姆夏洛","potem","伯特姆杯","potem cup"),
			new DragonRaceCategory(MasterEnum.DragonRaceCategory.RaceCategory_0015,15,"加布里加布里","gaburi","加布里杯", "gaburi cup"),
		};
		/// <summary>
		/// Returns the table array itself in declaration order, which is not value order: values 3,
		/// 4 and 8 come after 11.
		/// </summary>
		public static DragonRaceCategory[] recoards { get { return _recoards; } }

		/// <summary>
		/// The properties have private setters, so code outside the class cannot change a record's
		/// fields after construction.
		/// </summary>
		public DragonRaceCategory(MasterEnum.DragonRaceCategory id_, int value_, string name_, string nameENG_, string championshipName_, string championshipNameENG_) {
			id = id_;
			value = value_;
			name = name_;
			nameENG = nameENG_;
			championshipName = championshipName_;
			championshipNameENG = championshipNameENG_;
		}

		public MasterEnum.DragonRaceCategory id { get; private set; }
		public int value { get; private set; }
		public string name { get; private set; }
		public string nameENG { get; private set; }

		public string championshipName { get; private set; }

		public string championshipNameENG { get; private set; }

		/// <summary>
		/// Static field initializers run in textual order, so this map must stay below _recoards;
		/// declared above it, every lookup here would read a null array. Inserting a record
		/// anywhere but the end would shift the slots and leave these RIDX entries pointing at the
		/// wrong records.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<int, DragonRaceCategory> _keymap = new System.Collections.Generic.Dictionary<int, DragonRaceCategory>()
		{
			{(int)MasterEnum.DragonRaceCategory.None,_recoards[(int)RIDX._0]},
			{(int)MasterEnum.DragonRaceCategory.RaceCategory_0001,_recoards[(int)RIDX._1]},
			{(int)MasterEnum.DragonRaceCategory.RaceCategory_0002,_recoards[(int)RIDX._2]},
			{(int)MasterEnum.DragonRaceCategory.RaceCategory_0005,_recoards[(int)RIDX._3]},
			{(int)MasterEnum.DragonRaceCategory.RaceCategory_0006,_recoards[(int)RIDX._4]},
			{(int)MasterEnum.DragonRaceCategory.RaceCategory_0007,_recoards[(int)RIDX._5]},
			{(int)MasterEnum.DragonRaceCategory.RaceCategory_0009,_recoards[(int)RIDX._6]},
			{(int)MasterEnum.DragonRaceCategory.RaceCategory_0010,_recoards[(int)RIDX._7]},
			{(int)MasterEnum.DragonRaceCategory.RaceCategory_0011,_recoards[(int)RIDX._8]},
			{(int)MasterEnum.DragonRaceCategory.RaceCategory_0003,_recoards[(int)RIDX._9]},
			{(int)MasterEnum.DragonRaceCategory.RaceCategory_0004,_recoards[(int)RIDX._10]},
			{(int)MasterEnum.DragonRaceCategory.RaceCategory_0008,_recoards[(int)RIDX._11]},
			{(int)MasterEnum.DragonRaceCategory.RaceCategory_0012,_recoards[(int)RIDX._12]},
			{(int)MasterEnum.DragonRaceCategory.RaceCategory_0013,_recoards[(int)RIDX._13]},
			{(int)MasterEnum.DragonRaceCategory.RaceCategory_0014,_recoards[(int)RIDX._14]},
			{(int)MasterEnum.DragonRaceCategory.RaceCategory_0015,_recoards[(int)RIDX._15]},
		};
		/// <summary>
		/// The lookup key is the enum's integer value, not the value field. An id with no entry in
		/// _keymap returns null, so callers must check the result.
		/// </summary>
		public static DragonRaceCategory Select( MasterEnum.DragonRaceCategory id_ )
		{
			DragonRaceCategory masterData_;
			if( _keymap.TryGetValue( (int)id_, out masterData_ ) ) { return masterData_; }
			return null;
		}
	}
}
