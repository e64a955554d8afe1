/*
 * Wraps a MapData record for a map list and its detail panel. The static Create picks a concrete
 * subclass by map category. The constructor caches the category master data, display name, icon
 * name and required level. Subclasses supply costs and learnable contents. Help text is built on
 * first read and cached, and usability is derived from GetCannotUseReason, which subclasses may
 * override.
 */
using UnityEngine;
using App.MasterData;
using App.MasterEnum;

namespace App.World.MapList
{
	public abstract class MapListItem : IDetailPanelData
	{
		public MapData _data;
		MasterData.MapCategory _mstCategory;
		string _helpText;
		string _iconName;
		string _name;
		int _needLvForUse;

		public abstract int timeCost { get; }
		public abstract int moneyCost { get; }
		public abstract float[] GetGrowRates();
		public abstract MasterData.MapSpecial[] GetLearnSpecials();
		public abstract MasterData.MapAbility[] GetLearnAbilities();
		public abstract MasterData.MapItem[] GetLearnItems();
		public abstract bool[] GetLearnables();


		protected MapListItem(MapData data)
		{
			_data = data;
			_mstCategory = MasterData.MapCategory.Select(_data.category);
			_name = _data.MakeName(_mstCategory);
			// The icon name is the category's icon name followed by the level's integer value.
			_iconName = string.Format("{0}{1}", _mstCategory.iconName, (int)_data.level);
			// Bronze needs level 1, Silver needs 3, and any other level needs 5.
			_needLvForUse = _data.level == MapLevel.Bronze ? 1
				: _data.level == MapLevel.Silver ? 3
				: 5;
		}

		public static MapListItem Create(MapData mapData)
		{
			MapListItem ret = null;
			switch(mapData.category)
			{
				case MasterEnum.MapCategory.Cave:
					ret = new MapListItem_Cave(mapData);
					break;

				case MasterEnum.MapCategory.Special:
					ret = new MapListItem_Special(mapData);
					break;

				case MasterEnum.MapCategory.Ability:
					ret = new MapListItem_Ability(mapData);
					break;
				// An unrecognised category only logs an error, so Create returns null and callers
				// must handle that.
				default:
					Debug.LogError("[InitializeItems] Unexpected mapCateogry: " + mapData.category);
					break;
			}
			return ret;
		}

		/// <summary>
		/// The first read builds and caches the text through MakeHelpText, which reads the subclass
		/// costs and the current usable count; later reads return the cached string.
		/// </summary>
		public string helpText { get { return _helpText ?? MakeHelpText(); } }
		public bool newMark { get { return _data.newMark; } set { _data.newMark = value; } }
		public bool shareMark { get { return _data.shared; } }
		public bool givenMark { get { return _data.earnReason == MapEarnReason.Share; } }
		public string iconName { get { return _iconName; } }
		public string name { get { return _name; } }
		public int needLvForUse { get { return _needLvForUse; } }
		public bool canUse { get { return GetCannotUseReason() == MapCannotUseReason.None; } }

		public string detailTitle { get { return _mstCategory.detailTitle; } }

		public string MakeHelpText()
		{
			// The Share earn reason takes precedence over the shared flag; when neither applies
			// the reason text is empty.
			var getReasonText = _data.earnReason == MapEarnReason.Share
				? LTX.World_UseMap_GetReasonShare
				: _data.shared
				? LTX.World_UseMap_Shared
				: string.Empty;
			_helpText = string.Format(LTX.World_UseMap_MapDetail
				, name
				, timeCost
				, Utility.MakeMoneyText(moneyCost)
				, _data.usableCount
				, getReasonText);
			return _helpText;
		}

		public virtual MapCannotUseReason GetCannotUseReason()
		{
			// Money is checked first, so when the player lacks money and no uses remain, the
			// result is Money.
			if(!GameData.current.IsMoneyEnought(moneyCost))
				return MapCannotUseReason.Money;
			if(_data.usableCount <= 0)
				return MapCannotUseReason.UsableCountNotEnougth;
			return MapCannotUseReason.None;
		}

		public string GetCannotUseReasonText()
		{
			switch(GetCannotUseReason())
			{
				case MapCannotUseReason.Money:
					return LTX.World_UseMap_CannotUseReason_Money;
				case MapCannotUseReason.CannotLearnSpecial:
					return LTX.World_UseMap_CannotUseReason_Special;
				case MapCannotUseReason.CannotLearnAbility:
					return LTX.World_UseMap_CannotUseReason_Ability;
			}
			// Also reached for None and UsableCountNotEnougth, which have no text here.
			return null;
		}
	}
}
