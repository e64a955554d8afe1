using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; 契約アイテム
	/// </summary>
	public class ContractItem
	{
		private enum RIDX
		{
			_0, _1, _2, _3, _4, _5, _6, _7, _8, _9, _10, _11, _12, _13, _14, _15,
		}
		private static readonly ContractItem[] _recoards = {
			new ContractItem(MasterEnum.ContractItem.None, 0, MasterEnum.Item.None, 0, "", ""),
			new ContractItem(MasterEnum.ContractItem.Harp1, 1, MasterEnum.Item.Item_0701, 1, "contract_01", "Harp1"),
			new ContractItem(MasterEnum.ContractItem.Harp2, 2, MasterEnum.Item.Item_0702, 2, "contract_02", "Harp2"),
			new ContractItem(MasterEnum.ContractItem.Harp3, 3, MasterEnum.Item.Item_0703, 3, "contract_03", "Harp3"),
			new ContractItem(MasterEnum.ContractItem.Balloon1, 4, MasterEnum.Item.Item_0704, 4, "contract_04", "Balloon1"),
			new ContractItem(MasterEnum.ContractItem.Balloon2, 5, MasterEnum.Item.Item_0705, 5, "contract_05", "Balloon2"),
			new ContractItem(MasterEnum.ContractItem.Balloon3, 6, MasterEnum.Item.Item_0706, 6, "contract_06", "Balloon3"),
			new ContractItem(MasterEnum.ContractItem.Flag1, 7, MasterEnum.Item.Item_0707, 1, "contract_07", "Flag1"),
			new ContractItem(MasterEnum.ContractItem.Flag2, 8, MasterEnum.Item.Item_0708, 2, "contract_08", "Flag2"),
			new ContractItem(MasterEnum.ContractItem.Flag3, 9, MasterEnum.Item.Item_0709, 3, "contract_09", "Flag3"),
			new ContractItem(MasterEnum.ContractItem.Sward, 10, MasterEnum.Item.Item_0710, 4, "contract_10", "Sward"),
			new ContractItem(MasterEnum.ContractItem.Birdie, 11, MasterEnum.Item.Item_0711, 5, "contract_11", "Birdie"),
			new ContractItem(MasterEnum.ContractItem.Trophy, 12, MasterEnum.Item.Item_0712, 6, "contract_12", "Trophy"),
			new ContractItem(MasterEnum.ContractItem.Ornament, 13, MasterEnum.Item.Item_0713, 1, "contract_13", "Ornament"),
			new ContractItem(MasterEnum.ContractItem.Helm, 14, MasterEnum.Item.Item_0714, 2, "contract_14", "Helm"),
			new ContractItem(MasterEnum.ContractItem.Meat, 15, MasterEnum.Item.Item_0715, 3, "contract_15", "Meat"),
		};
		private static readonly Dictionary<int, ContractItem> _keymap = new Dictionary<int, ContractItem>()
		{
			{0, _recoards[(int)RIDX._0]},
			{1, _recoards[(int)RIDX._1]},
			{2, _recoards[(int)RIDX._2]},
			{3, _recoards[(int)RIDX._3]},
			{4, _recoards[(int)RIDX._4]},
			{5, _recoards[(int)RIDX._5]},
			{6, _recoards[(int)RIDX._6]},
			{7, _recoards[(int)RIDX._7]},
			{8, _recoards[(int)RIDX._8]},
			{9, _recoards[(int)RIDX._9]},
			{10, _recoards[(int)RIDX._10]},
			{11, _recoards[(int)RIDX._11]},
			{12, _recoards[(int)RIDX._12]},
			{13, _recoards[(int)RIDX._13]},
			{14, _recoards[(int)RIDX._14]},
			{15, _recoards[(int)RIDX._15]},
		};
		public static ContractItem[] recoards { get { return _recoards; } }

		public MasterEnum.ContractItem id { get; private set; }
		public int value { get; private set; }
		public MasterEnum.Item item { get; private set; }
		public int position { get; private set; }
		public string SPA { get; private set; }
		public string getText { get; private set; }

		public ContractItem(MasterEnum.ContractItem id_, int value_, MasterEnum.Item item_, int position_, string SPA_, string getText_)
		{
			id = id_;
			value = value_;
			item = item_;
			position = position_;
			SPA = SPA_;
			getText = getText_;
		}

		public static ContractItem Select(MasterEnum.ContractItem id_)
		{
			ContractItem ret;
			if (_keymap.TryGetValue((int)id_, out ret)) { return ret; }
			return null;
		}

		/// <summary>
		/// アイテムIDから取得
		/// </summary>
		public static ContractItem Select(MasterEnum.Item item_)
		{
			for (int i = 0; i < _recoards.Length; ++i)
			{
				if (_recoards[i].value != 0 && _recoards[i].item == item_) { return _recoards[i]; }
			}
			return null;
		}
	}
}
