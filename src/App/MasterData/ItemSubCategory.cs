// ItemSubCategory: アイテムサブカテゴリー

using System.Collections.Generic;

namespace App.MasterData
{
	public class ItemSubCategory
	{
		/// <summary>
		/// Array positions for the seven records, _0 None to _6 AllSPLvUpFood.
		/// </summary>
		private enum RIDX : int
		{
			 _0 /* None */ = 0
			,_1 /* ADVFood */ = 1
			,_2 /* SkillResetFood */ = 2
			,_3 /* ABILvUpFood */ = 3
			,_4 /* AllABILvUpFood */ = 4
			,_5 /* SPLvUpFood */ = 5
			,_6 /* AllSPLvUpFood */ = 6
		}

		/// <summary>
		/// Seven shared records with values 0 to 6, created once when the type is first
		/// initialized.
		/// </summary>
		private static readonly ItemSubCategory[] _recoards = new ItemSubCategory[]
		{
			 new ItemSubCategory(MasterEnum.ItemSubCategory.None, 0)
			,new ItemSubCategory(MasterEnum.ItemSubCategory.ADVFood, 1)
			,new ItemSubCategory(MasterEnum.ItemSubCategory.SkillResetFood, 2)
			,new ItemSubCategory(MasterEnum.ItemSubCategory.ABILvUpFood, 3)
			,new ItemSubCategory(MasterEnum.ItemSubCategory.AllABILvUpFood, 4)
			,new ItemSubCategory(MasterEnum.ItemSubCategory.SPLvUpFood, 5)
			,new ItemSubCategory(MasterEnum.ItemSubCategory.AllSPLvUpFood, 6)
		};

		/// <summary>
		/// Comes after _recoards because static fields initialize top to bottom and these entries
		/// index into that array.
		/// </summary>
		private static readonly Dictionary<int, ItemSubCategory> _keymap = new Dictionary<int, ItemSubCategory>
		{
			 {0, _recoards[0]} /* None */
			,{1, _recoards[1]} /* ADVFood */
			,{2, _recoards[2]} /* SkillResetFood */
			,{3, _recoards[3]} /* ABILvUpFood */
			,{4, _recoards[4]} /* AllABILvUpFood */
			,{5, _recoards[5]} /* SPLvUpFood */
			,{6, _recoards[6]} /* AllSPLvUpFood */
		};

		public static ItemSubCategory[] recoards
		{
			get
			{
				return _recoards;
			}
		}
			
		public ItemSubCategory(MasterEnum.ItemSubCategory id_, int value_)
		{
			id = id_;
			value = value_;
		}

		/// <summary>
		/// Select(x) returns the record stored under (int)x, the same instance on every call, or
		/// null when there is no such key.
		/// </summary>
		public static ItemSubCategory Select(MasterEnum.ItemSubCategory id_)
		{
			ItemSubCategory ret;

			if(_keymap.TryGetValue((int)id_, out ret))
			{
				return ret;
			}
			
			return null;
		}

		/// <summary>
		/// Paired with value; both are set only by the constructor.
		/// </summary>
		public MasterEnum.ItemSubCategory id { get; private set; }

		public int                        value { get; private set; }
	}
}
