/*
 * Lifetime counters for the records screen. Each is an anti-cheat ObscuredInt that starts at zero.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using MessagePack;

namespace App
{
	/// <summary>
	/// 記録（MISCの記録画面に表示）.
	/// </summary>
	[MessagePackObject(true)]
	public class RecordData
	{
		/// <summary>
		/// MessagePackObject(true) keys each field by its name. Renaming a field changes its
		/// serialized key, and existing saves would no longer fill it.
		/// </summary>
		public ObscuredInt bredNum = 0;
		public ObscuredInt adventureNum = 0;
		public ObscuredInt mapUseNum = 0;
		public ObscuredInt mapGetNum = 0;
		public ObscuredInt mapShareNum = 0;
		public ObscuredInt advTapNum = 0;
		public ObscuredInt appearBalloonNum = 0;
		public ObscuredInt appearRareBalloonNum = 0;
		public ObscuredInt balloonTapNum = 0;
		public ObscuredInt earnMoney = 0;
		public ObscuredInt achievedNum = 0;
		public ObscuredInt maxGaveDamage = 0;
		public ObscuredInt battleNum = 0;
		public ObscuredInt winNum = 0;
		public ObscuredInt PvPNum = 0;
		public ObscuredInt battlePoint = 0;
		public ObscuredInt championTurn = 0;
	}
}
