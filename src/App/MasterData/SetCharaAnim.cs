/*
 * Keeps three fixed rows, each pairing a SetCharaAnim id with a sprite animation number. A row can
 * be read by id through a map built in the static constructor, or by position through an array
 * that Preprocess fills.
 */
using System.Collections.Generic;
namespace App.MasterData {
public class SetCharaAnim {
	private static App.SpriteAnim.AnimationName[] animationNames = null;
	/// <summary>
	/// Indexes by row position, not by id. Before Preprocess the array is null and this throws, and
	/// positions past 2 throw IndexOutOfRangeException. GetAnimationName(1) gives 14 cast to
	/// AnimationName.
	/// </summary>
	public static App.SpriteAnim.AnimationName GetAnimationName(int setCharaAnimID) {
		return animationNames[setCharaAnimID];
	}
	public static void Preprocess()
	{
		// The length of 3 matches the table's row count; adding a row needs this changed too.
		animationNames = new App.SpriteAnim.AnimationName[3];
		for (int i = 0; i < animationNames.Length; i++)
			animationNames[i] = (App.SpriteAnim.AnimationName)recoards[i].spaAnimID;
	}

	private static readonly SetCharaAnim[] _recoards = new SetCharaAnim[] {
		// _0
		new SetCharaAnim(id_           : App.MasterEnum.SetCharaAnim.Stand
		            , value_        : 0
		            , spaAnimID_    : 13
		           ),
		// _1
		new SetCharaAnim(id_           : App.MasterEnum.SetCharaAnim.Sit
		            , value_        : 1
		            , spaAnimID_    : 14
		           ),
		// _2
		new SetCharaAnim(id_           : App.MasterEnum.SetCharaAnim.Sit2
		            , value_        : 2
		            , spaAnimID_    : 15
		           ),
	};

	public SetCharaAnim(App.MasterEnum.SetCharaAnim id_, int value_, int spaAnimID_)
	{
		this.id = id_;
		this.value = value_;
		this.spaAnimID = spaAnimID_;
	}

	/// <summary>
	/// Here member ordinals equal both row positions and keys.
	/// </summary>
	private enum RIDX
	{
		_0,
		_1,
		_2,
	}

	private static readonly Dictionary<int, SetCharaAnim> _keymap;
	public static SetCharaAnim Select(App.MasterEnum.SetCharaAnim id_) {
		SetCharaAnim record;
		if (_keymap.TryGetValue((int)id_, out record))
			return record;
		return null;
	}

	static SetCharaAnim()
	{
		Dictionary<int, SetCharaAnim> map = new Dictionary<int, SetCharaAnim>();
		map.Add(0, _recoards[(int)RIDX._0]);
		map.Add(1, _recoards[(int)RIDX._1]);
		map.Add(2, _recoards[(int)RIDX._2]);
		_keymap = map;
	}

	public static SetCharaAnim[] recoards
	{
		get
		{
			return _recoards;
		}
	}
	public App.MasterEnum.SetCharaAnim id { get; private set; }
	public int value { get; private set; }
	public int spaAnimID { get; private set; }
}
}
