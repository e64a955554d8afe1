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

	static readonly RodSmithEventReward[] _recoards = new RodSmithEventReward[]{
	};

	static readonly Dictionary<int, RodSmithEventReward> _keymap = new Dictionary<int, RodSmithEventReward>();
	public static RodSmithEventReward Select(MasterEnum.RodSmithEventReward id_)
	{
		RodSmithEventReward result;
		if(_keymap.TryGetValue((int)id_, out result)) return result;
		return null;
	}

}
}
