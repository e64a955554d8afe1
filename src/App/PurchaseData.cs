/*
 * Paid currency, kept apart from GameData and saved through GameDataManager, stored in anti-cheat
 * obscured longs.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using MessagePack;

namespace App
{
	/// <summary>
	/// 課金で購入したお金（GameDataとは別に保存）.
	/// </summary>
	[MessagePackObject(true)]
	public class PurchaseData
	{
		public ObscuredLong __money = 0;
		public ObscuredLong accumulateMoney = 0;

		public static PurchaseData current { get { return GameDataManager.purchaseData; } }

		public static void Save()
		{
			GameDataManager.instance.SavePurchaseData();
		}

		public void AddMoney(int money)
		{
			// The balance and the lifetime total grow by the same amount. The int argument widens
			// to long.
			__money += money;
			accumulateMoney += money;
		}
	}
}
