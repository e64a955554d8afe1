/*
 * Runs seeded automatic battles over and over and checks that each battle replays the same way.
 * SetupSetData builds a list of random matchups from a parameter seed. OnClickBattleStart copies
 * the current matchup and the battle seed into Battle.BattleCtrl.startParam, then switches to the
 * battle scene. When this scene starts again, OnStartScene stores previousBattleCRC; after every
 * second run it compares the two CRCs and moves to the next matchup, or sets _stop if they differ.
 * Update waits GotoNextWaitTime seconds before it launches the next run, and progress is kept in
 * static fields across the round trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using MasterEnum = App.MasterEnum;
using MasterData = App.MasterData;
using Battle = App.Battle;

namespace App.AutoBattlePrepare
{
	public class AutoBattlePrepareCtrl : SceneCtrl
	{
		public override SceneName sceneName { get { return SceneName.AutoBattlePrepare; } }

		/// <summary>
		/// One matchup: a player dragon and one or two enemy dragons, each with the seed given to
		/// DragonData.CreateRandom, plus one rod for each side.
		/// </summary>
		public class SetData
		{
			public DragonData    playerDragon;
			public DragonData[]  enemyDragons;
			public int 			 playerDragonSeed;
			public int[]         enemyDragonSeeds;
			public MasterEnum.Rod    playerRod;
			public MasterEnum.Rod    enemyRod;
		}

		const int DefaultExecuteNum = 5;
		/// <summary>
		/// A null array means no run is in progress, and OnStartScene uses this to tell a fresh
		/// entry from a return from battle.
		/// </summary>
		static SetData[] _setDataArray = null;
		static int _currentSetIndex = 0;

		InputField _executeNumInputField;
		Text _currentExecuteCountText;
		InputField _parameterRandomSeedInputField;
		InputField _battleRandomSeedInputField;
		Text _crcValueText;
		static int _battleIndex = 0;
		/// <summary>
		/// Holds the two CRCs of one matchup; _battleIndex picks slot 0 or 1 and goes back to 0
		/// once both are filled.
		/// </summary>
		static uint[] _battleCRCs = new uint[2];
		static uint _currentCRC = 0;
		static int _parameterRandomSeed = 0;
		static int _battleRandomSeed = 0;
		public static uint previousBattleCRC = 0;
		const float GotoNextWaitTime = 3.0f;
		float _gotoNextTimer = 0.0f;
		bool _battleLog = false;
		bool _stop = false;
		Toggle _verboseLogToggle;

		protected override void Awake()
		{
			base.Awake();

			// Transform.Find returns null for a missing path, so the lookups below need exactly
			// this child hierarchy.
			var panel = transform.Find("Canvas/Panel");
			var startButton = panel.Find("StartButton").GetComponent<UIButton>();
			startButton.onClick.SetListener(OnClickBattleStart);
			var stopButton = panel.Find("StopButton").GetComponent<UIButton>();
			stopButton.onClick.SetListener(OnClickBattleStop);
			_executeNumInputField = panel.Find("ExecuteNum").GetComponentInChildren<InputField>();
			_currentExecuteCountText = panel.Find("CurrentExecuteCount/Value").GetComponent<Text>();
			_parameterRandomSeedInputField = panel.Find("ParamRandomSeed").GetComponentInChildren<InputField>();
			_battleRandomSeedInputField = panel.Find("BattleRandomSeed").GetComponentInChildren<InputField>();
			_crcValueText = panel.Find("CRC/Value").GetComponent<Text>();
			_verboseLogToggle = panel.Find("VerboseLog").GetComponentInChildren<Toggle>();
		}

		public override void OnStartScene(SceneStartCause startCause)
		{
			if(_setDataArray == null)
			{
				_executeNumInputField.text = DefaultExecuteNum.ToString();
				_currentSetIndex = 0;
				_battleIndex = 0;
			} 
			else 
			{
				// On a return from battle, the finished run's CRC goes into the current slot, and
				// previousBattleCRC is cleared before the next run.
				_battleCRCs[_battleIndex] = AutoBattlePrepareCtrl.previousBattleCRC;
				AutoBattlePrepareCtrl.previousBattleCRC = 0;
				_battleIndex++;

				// Both runs used the same SetData and the same _battleRandomSeed. For example,
				// CRCs 1234 and 1234 log OK and add 1234 to _currentCRC, while 1234 against 1235
				// logs an error and sets _stop.
				if(_battleIndex == 2)
				{
					_currentCRC += _battleCRCs[0];

					// CRC１と２が等しいことを確認する。
					// 等しくなければ止めて、通し実行はキャンセルする。
					if(_battleCRCs[0] == _battleCRCs[1])
					{
						Debug.LogFormat("BattleCRC OK:{0}, Accumulated:{1}", _battleCRCs[0], _currentCRC);
					}
					else
					{
						Debug.LogErrorFormat("*** Different BattleCRC [{0}] vs [{1}], Accumulated:{2}***", _battleCRCs[0], _battleCRCs[1], _currentCRC);
						_stop = true;
					}

					// The set index moves forward only here, which is why OnClickBattleStart plays
					// each matchup twice.
					_battleIndex = 0;
					_currentSetIndex++;

				}
				_executeNumInputField.text = _setDataArray.Length.ToString();
				// タイトルに戻らず戦闘シーンに戻って来るので固定の値で初期化する。
				_parameterRandomSeedInputField.text = _parameterRandomSeed.ToString();
				_battleRandomSeedInputField.text = _battleRandomSeed.ToString();
				_verboseLogToggle.isOn = _battleLog;
				_crcValueText.text = _currentCRC.ToString();
			}

			_currentExecuteCountText.text = _currentSetIndex.ToString();
		}

		void SetupSetData()
		{
			// The array is cleared first, so an execute count that does not parse leaves it null
			// and OnClickBattleStart does nothing.
			_setDataArray = null;
			int executeNum;
			if(!int.TryParse(_executeNumInputField.text, out executeNum))
				return;

			_battleLog = _verboseLogToggle.isOn;

			if(!int.TryParse(_parameterRandomSeedInputField.text, out _parameterRandomSeed))
				_parameterRandomSeed = 0;
			if(!int.TryParse(_battleRandomSeedInputField.text, out _battleRandomSeed))
				_battleRandomSeed = 0;
			// A seed of 0, or text that does not parse, is replaced by a random value in [1,
			// int.MaxValue); the chosen seeds stay in static fields for every later run.
			if(_parameterRandomSeed == 0)
				_parameterRandomSeed = UnityEngine.Random.Range(1, int.MaxValue);
			if(_battleRandomSeed == 0)
				_battleRandomSeed = UnityEngine.Random.Range(1, int.MaxValue);

			Debug.Log("DragonParamterRandomSeed:" + _parameterRandomSeed);
			_setDataArray = SetupSetData(executeNum, _parameterRandomSeed);
		}

		SetData[] SetupSetData(int executeNum, int randomSeed)
		{
			var dataList = new List<SetData>();
			var rodIDs =
				MasterData.Rod.recoards.Where(x => x.id != MasterEnum.Rod.None)
					.Select(x => x.id).ToArray();

			// Reseeding Unity's shared generator makes the draws below repeat for the same
			// randomSeed.
			UnityEngine.Random.InitState(randomSeed);

			// An executeNum of 0 or less gives an empty array, which Update and OnClickBattleStart
			// treat as finished.
			for(int i = 0; i < executeNum; i++)
			{
				var setData = new SetData();

				// プレイヤー側ドラゴンのパラメータ　
				int playerDragonSeed = UnityEngine.Random.seed;
				var playerDragon = DragonData.CreateRandom(playerDragonSeed);
				setData.playerDragonSeed = playerDragonSeed;
				setData.playerDragon = playerDragon;
				
				// The int overload of Range excludes its maximum, so this gives 1 or 2 enemies.
				int enemyNum = UnityEngine.Random.Range(1, 3);
				setData.enemyDragons = new DragonData[enemyNum];
				setData.enemyDragonSeeds = new int[enemyNum];
				for(int j = 0; j < enemyNum; ++j)
				{
					// 敵側ドラゴンのパラメータ
					int enemyDragonSeed = UnityEngine.Random.seed;
					var enemyDragon = DragonData.CreateRandom(enemyDragonSeed);
					setData.enemyDragonSeeds[j] = enemyDragonSeed;
					setData.enemyDragons[j] = enemyDragon;
				}
				
				// プレイヤー側ロッドのパラメータ
				setData.playerRod = rodIDs[UnityEngine.Random.Range(0, rodIDs.Length)];
				
				// 敵側ロッドのパラメータ
				setData.enemyRod = rodIDs[UnityEngine.Random.Range(0, rodIDs.Length)];
				dataList.Add(setData);
			}

			return dataList.ToArray();
		}

		void Update()
		{
			if(_stop)
				return;
			if(_setDataArray == null)
				return;
			if(_setDataArray.Length == _currentSetIndex)
				return;

			_gotoNextTimer += Time.deltaTime;
			// After 3 seconds the next run starts; _stop is set right after so this instance does
			// not launch it again on later frames.
			if(_gotoNextTimer >=GotoNextWaitTime)
			{
				OnClickBattleStart();
				_stop = true;
			}
		}

		void OnClickBattleStart()
		{
			if(_setDataArray == null)
				SetupSetData();
			if(_setDataArray == null || _currentSetIndex >= _setDataArray.Length)
				return;

			var setData = _setDataArray[_currentSetIndex];
			// Settings reach the battle scene through the static startParam, so they must be set
			// before ChangeScene.
			Battle.BattleCtrl.startParam._playerDraonData = setData.playerDragon;
			Battle.BattleCtrl.startParam._playerRod = Inventory.Rod.Create(setData.playerRod);
			Battle.BattleCtrl.startParam._enemyDragonDataArray = setData.enemyDragons;
			Battle.BattleCtrl.startParam._enemyRod = Inventory.Rod.Create(setData.enemyRod);

			//自動勝利
			Battle.BattleCtrl.startParam._autoBattle = true;
			Battle.BattleCtrl.startParam._randomSeed = _battleRandomSeed;
			Battle.BattleCtrl.startParam._sceneCaller = Battle.BattleSceneCaller.AutoBattlePrepare;
			Battle.BattleCtrl.startParam._playerCharaID = AppPath.ShortFilename_PlayerCharaSPA(Sex.Male);
			Battle.BattleCtrl.startParam._enemyCharaID = AppPath.ShortFilename_PlayerCharaSPA(Sex.Female);
			Battle.BattleCtrl.startParam._battleRandomLog = _battleLog;

			if(true)
			{
				Debug.LogFormat("PlayerDragonRandomSeed:"+setData.playerDragonSeed);
				for(int i = 0; i < setData.enemyDragonSeeds.Length; ++i)
				{
					Debug.LogFormat("EnemyDragonRandomSeed[{0}]:{1}", i, setData.enemyDragonSeeds[i]);
				}
			}
			
			// バトルシーンへ遷移
			SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(SceneName.Battle, true);
		}

		void OnClickBattleStop()
		{
			// This halts only the automatic launch; the list and progress stay, so Start continues
			// with the same matchup and run.
			_stop = true;
			_gotoNextTimer = 0;
		}
	}
}
