/*
 * Defines the root save object, reached through GameData.current, along with a clock that never
 * goes backward and per-race arena records. Initialize builds every sub-store for a new game, and
 * OnLoad rebuilds derived state after loading. The inventory is handled before the breeder in
 * both, because the breeder looks up its rod there. Money is split between a free balance here and
 * a purchased balance in PurchaseData. Reads add the two, and spending drains the free part first.
 * A per-game seed combined with the turn count reseeds Unity's random generator.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using MessagePack;
using System.Runtime.Serialization;

namespace App
{
	/// <summary>
	/// セーブデータを格納したクラス.
	/// </summary>
	[DataContract]
    [MessagePackObject()]
	public class GameClock
	{
		/// <summary>
		/// Returns the later of the system time and the last time it handed out, so setting the
		/// device clock back does not move game time backward. After returning 10:00, a system time
		/// of 9:00 still yields 10:00 until the system time passes 10:00 again.
		/// </summary>
		[IgnoreDataMember][IgnoreMember] public DateTime now {
			get {
				var systemNow = DateTime.Now;
				if ( systemNow.Ticks < __lastDateTimeTicks){
					return new DateTime(__lastDateTimeTicks);
				}

				__lastDateTimeTicks = systemNow.Ticks;

				return systemNow;
			}
		}

		public static DateTime Now { get { return GameData.current.clock.now; } }

		/// <summary>
		/// Only this tick count is serialized, so the protection against time going backward
		/// survives save and load.
		/// </summary>
		[DataMember]
		[Key(0)]
		public ObscuredLong __lastDateTimeTicks = 0;
	}

	/// <summary>
	/// セーブデータ本体.
	/// </summary>
	[MessagePackObject(true)]
	public class GameData
	{
		/// <summary>
		/// Whatever save GameDataManager currently holds; the static helpers here and in other
		/// classes reach it through this property.
		/// </summary>
		public static GameData current { get { return GameDataManager.gameData; } }

		public static void Save()
		{
			GameDataManager.instance.SaveGameData();
		}

		/// <summary>
		/// 種族ごとのデータ.
		/// </summary>
		[MessagePackObject(true)]
		public class EachRaceData
		{
			public ObscuredInt highestRank = 0;
		}

		public DragonData					currentDragon;
		public DragonData.BattleResult		currentDragonPvPBattleResult;
		public BreederData					breederData;
		public ADVData						advData;
		public ADVOpenData					advOpenData;
		public Inventory					inventory;
		public ShopOpenData					shopOpenData;
		public AreanaData					areanaData;
		public ChampionshipData				championshipData;
		public AchievementData				achievementData;
		public AlbumData					albumData;
		public RecordData					recordData;
		public MedalData					medalData;
		public PvPMember					pvpMemberData;
		public SystemFlagData				systemFlagData;
		public EventData					eventData;
		public FoodConsumeData				foodConsumeData;
		public bool							autoBattle;
		public bool							muteBGM;
		public bool							muteSE;
		public StoryProgress				storyProgress = StoryProgress.Initial;
		public GameClock					clock;
		public ObscuredInt					version = 0;
		public ObscuredInt					releaseVer = 0;
		/// <summary>
		/// Free money only; GetMoney adds the purchased balance to it.
		/// </summary>
		public ObscuredLong					__money = 0;
		/// <summary>
		/// Highest arena rank per race, keyed by the race cast to int and filled as needed by
		/// UpdateHighestRank.
		/// </summary>
		public Dictionary<int, EachRaceData>	dataByRace;
		public ObscuredLong					__lastMapShareLimitResetDatTick = 0;
		public ObscuredInt					mapShareCount = 0;
		public ObscuredInt					additionalTurn = 0;
		public ObscuredInt					turnRandomSeed = 0;
		public ObscuredInt					totalTurn = 0;

		/// <summary>
		/// 新規作成.
		/// </summary>
		public void Initialize()
		{
			version = AppConst.GameDataVersion;
			clock = new GameClock();
			// The inventory is created first because breederData.Initialize takes its first rod.
			inventory = new Inventory();
			inventory.Initialize();
			breederData = new BreederData();
			breederData.Initialize(inventory._rodList[0]);
			advData = new ADVData();
			advData.Initialize();
			advOpenData = new ADVOpenData();
			advOpenData.Initialize();
			shopOpenData = new ShopOpenData();
			shopOpenData.Initialize();
			areanaData = new AreanaData();
			areanaData.Initialize();
			championshipData = new ChampionshipData();
			championshipData.Initialize();
			achievementData = new AchievementData();
			albumData = new AlbumData();
			recordData = new RecordData();
			medalData = new MedalData();
			pvpMemberData = new PvPMember();
			pvpMemberData.Initialize();
			systemFlagData = new SystemFlagData();
			eventData = new EventData();
			eventData.Initialize();
			foodConsumeData = new FoodConsumeData();
			dataByRace = new Dictionary<int, EachRaceData>();
		}

		/// <summary>
		/// ロード後の処理.
		/// </summary>
		public void OnLoad()
		{
			// Runs inventory.OnLoad before breederData.OnLoad, which indexes the rod list by its
			// saved position. currentDragon can be null in a save, so it is checked.
			inventory.OnLoad();
			breederData.OnLoad(inventory);
			advOpenData.OnLoad();
			albumData.OnLoad();
			pvpMemberData.OnLoad();
			if (currentDragon != null) {
				currentDragon.OnLoad();
			}
		}

		public bool IsInTutorial()
		{
			// Every progress value other than DoneTutorial counts as tutorial.
			return storyProgress != StoryProgress.DoneTutorial;
		}

		//=====================================================
		// お金（無償分 __money ＋ 購入分 PurchaseData）

		public long GetMoney()
		{
			return __money + PurchaseData.current.__money;
		}

		public bool IsMoneyEnought(int money)
		{
			return GetMoney() >= money;
		}

		public void AddMoney(long money, bool withUIUpdate = false)
		{
			// Caps the total at AppConst.MaxMoney: with a max of 1000 and 900 held, adding 300
			// adds only 100. A zero or negative amount changes nothing, and the earned record
			// counts only what was actually added.
			long add = Math.Min(money, AppConst.MaxMoney - GetMoney());
			if (add > 0) {
				__money += add;
				recordData.earnMoney += (int)add;
			}
			if (withUIUpdate) {
				FooterUICtrl.instance.UpdateMoneyDisplay();
			}
		}

		/// <summary>
		/// 無償分から先に消費し、足りない分を購入分から消費する.
		/// </summary>
		public void ConsumeMoney(int money)
		{
			// Spends the free balance first and takes the rest from the purchased balance. With 50
			// free and 80 to spend, the free balance drops to 0 and 30 comes off the purchased
			// balance. The footer display is refreshed every time.
			long fromFree = Math.Min((long)__money, money);
			__money -= fromFree;
			PurchaseData.current.__money -= money - fromFree;
			FooterUICtrl.instance.UpdateMoneyDisplay();
		}

		//=====================================================
		// ターンごとの乱数

		public void UpdateTurnRandomSeed()
		{
			// Unity's integer Range excludes the upper bound, so the seed is always below
			// int.MaxValue.
			turnRandomSeed = UnityEngine.Random.Range(0, int.MaxValue);
		}

		public void ApplyTurnRandomSeed()
		{
			// Seeding with the stored seed plus the turn count gives each turn its own sequence,
			// and the same seed and turn repeat it.
			UnityEngine.Random.InitState(turnRandomSeed + totalTurn);
		}

		//=====================================================
		// 闘技場

		/// <summary>
		/// 契約終了時、闘技場とチャンピオンシップの進行をリセット.
		/// </summary>
		public void ResetAreanaData()
		{
			areanaData = new AreanaData();
			areanaData.Initialize();
			// The arena data is replaced outright, while the championship data is reset in place.
			championshipData.ResetOnNewContract();
		}

		public void UpdateHighestRank(MasterEnum.DragonRace race, AreanaRank rank)
		{
			EachRaceData data;
			if (!dataByRace.TryGetValue((int)race, out data)) {
				data = new EachRaceData();
				dataByRace.Add((int)race, data);
			}
			// Only raises the stored rank, comparing the enums by their numeric values.
			if ((int)rank > data.highestRank) {
				data.highestRank = (int)rank;
			}
		}

		public UserRank GetHighestRank(MasterEnum.DragonRace race)
		{
			EachRaceData data;
			if (!dataByRace.TryGetValue((int)race, out data)) {
				// A race with no record reports rank D. Otherwise the stored number is
				// reinterpreted as a UserRank.
				return UserRank.D;
			}
			return (UserRank)(int)data.highestRank;
		}
	}
}
