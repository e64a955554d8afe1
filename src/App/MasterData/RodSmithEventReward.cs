/*
 * Holds the rod-smith reward table as fixed rows of id, value, rod, gold price and release number.
 * The event code indexes recoards directly by saved progress. Select looks a row up by its id enum
 * through _keymap and returns null for an unknown id.
 */
using System.Collections.Generic;

using App.MasterEnum
;
namespace App.MasterData {
public class RodSmithEventReward
{
	public RodSmithEventReward(
		 MasterEnum.RodSmithEventReward id_
		,int value_
		,MasterEnum.Rod rod_
		,int gold_
		,int releaseVer_

	)
	{
		this.id = id_;
		this.value = value_;
		this.rod = rod_;
		this.gold = gold_;
		this.releaseVer = releaseVer_;

	}

	public MasterEnum.RodSmithEventReward id { get; private set; }
	public int value { get; private set; }
	public MasterEnum.Rod rod { get; private set; }
	public int gold { get; private set; }
	public int releaseVer { get; private set; }

	public static RodSmithEventReward[] recoards { get { return _recoards; } }

	/// <summary>
	/// The last row has Rod.None, which the event treats as a random ultimate rod.
	/// </summary>
	static readonly RodSmithEventReward[] _recoards = new RodSmithEventReward[]{
		 new RodSmithEventReward(MasterEnum.RodSmithEventReward.RodSmithEventReward_0000, 0, MasterEnum.Rod.Rod_0010, 1000, 0)
		,new RodSmithEventReward(MasterEnum.RodSmithEventReward.RodSmithEventReward_0001, 1, MasterEnum.Rod.Rod_0011, 2000, 0)
		,new RodSmithEventReward(MasterEnum.RodSmithEventReward.RodSmithEventReward_0002, 2, MasterEnum.Rod.Rod_0012, 3000, 0)
		,new RodSmithEventReward(MasterEnum.RodSmithEventReward.RodSmithEventReward_0003, 3, MasterEnum.Rod.None, 5000, 0)
	};

	/// <summary>
	/// Static initializers run in textual order, so this map must stay after _recoards, or it would
	/// read a null array.
	/// </summary>
	static readonly Dictionary<int, RodSmithEventReward> _keymap = new Dictionary<int, RodSmithEventReward>()
	{
		 {0, _recoards[0]}
		,{1, _recoards[1]}
		,{2, _recoards[2]}
		,{3, _recoards[3]}
	};
	public static RodSmithEventReward Select(MasterEnum.RodSmithEventReward id_)
	{
		RodSmithEventReward result;
		if(_keymap.TryGetValue((int)id_, out result)) return result;
		return null;
	}

}
}
