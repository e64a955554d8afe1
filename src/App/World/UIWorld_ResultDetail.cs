/*
 * Plays the adventure result screen and applies each finished destination's outcome. CoResult
 * walks the finished destinations in order. For each one it determines or reuses a result, runs
 * CoSequence to show it, and then marks it applied. CoSequence either hands off to the Battle
 * scene for an unfought cave, setting _gotoCaveBattle so CoResult stops at once, or presents the
 * cave outcome, stat growth, specials, abilities, items and breeder experience, in that order.
 * After all destinations, CoResult records map use, looks for a triggered episode, consumes maps,
 * advances turns and picks the next scene. The applied flag lets a later run skip destinations
 * already handled.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using App.MasterData;
using App.MasterEnum;
using App.Battle;
using App.SpriteAnim;

namespace App.World
{

//--------------------------------------------------
// ADV成功画面
//--------------------------------------------------

class UIWorld_ResultDetail : UILayer
{

	/// <summary>
	/// References to the item reward window, wired up in OnInitialize.
	/// </summary>
	class ItemWindow
	{
		public GameObject    _root;
		public ItemItem[]    _items;
		public UIButton      _nextButton;
		public UIAnimator    _uiAnimator;

		/// <summary>
		/// The open animation plays only when the window is shown, not when it is hidden.
		/// </summary>
		public void SetActive(bool active)
		{
			_root.SetActive(active);
			if(active)
			{
				_uiAnimator.Open();
			}
		}
	}

	/// <summary>
	/// One of the four reward slots; the cursor marks the slot whose help text is shown.
	/// </summary>
	class ItemItem
	{
		public GameObject  _root;
		public Image       _icon;
		public Text        _text;
		public UIButton    _selectButton;
		public Image       _cursor;

		public void SetCursor(bool select)
		{
			_cursor.enabled = select;
		}
	}
	
	class VersusWindow
	{
		public GameObject  _root;
		public UIButton    _nextButton;
		public UIAnimator  _uiAnimator;
		public Image       _vsMark;

		public void SetActive(bool active)
		{
			_root.SetActive(active);
			if(active)
			{
				_uiAnimator.Open();
			}
			else
			{
				_vsMark.enabled = false;
			}
		}
		
		/// <summary>
		/// The mark starts transparent at 3x scale, then fades in and shrinks to 1x over 1.5 s in
		/// parallel (Join). The sound effect plays 0.3 s in, and the coroutine waits for the rest
		/// of the sequence before killing it.
		/// </summary>
		public IEnumerator CoAppearVsMark()
		{
			_vsMark.enabled   = true;
			_vsMark.color     = Color.white.ZeroAlpha();
			_vsMark.transform.localScale = Vector3.one * 3f;
			var seq = DOTween.Sequence();
			seq.Append(_vsMark.DOFade(1f, 1.5f));
			seq.Join(_vsMark.transform.DOScale(1f, 1.5f).SetEase(Ease.OutQuint));
			yield return new WaitForSeconds(0.3f);
			SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.BattleStart);

			yield return seq.WaitForCompletion();
			seq.Kill();
		}
	}

	ItemWindow      _itemWin         = new ItemWindow();
	VersusWindow    _versusWin       = new VersusWindow();
	Text            _titleText;
	/// <summary>
	/// Set by CoSequence when it switches to the Battle scene; CoResult stops on it, and OnClose
	/// clears it.
	/// </summary>
	bool            _gotoCaveBattle;

	/// <summary>
	/// Each result step calls this first so only one window or growth panel is visible at a time.
	/// </summary>
	void SetDeactivateAllRoot()
	{
		_itemWin.SetActive(false);
		_versusWin.SetActive(false);

		// プレイヤー用UIをとじる
		SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiStatus.SetActive(false);
		SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiSpecial.SetActive(false);
		SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiAbility.SetActive(false);
		SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiBreeder.SetActive(false);
	}

	void SetInfoMessage(string msg)
	{
		SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, msg, InfoMessageSpeeker.Nav01);
	}
	
	public override bool CanChangeToDefault()
	{
		return false;
	}

	/// <summary>
	/// The back key opens the quit dialog and consumes the press.
	/// </summary>
	public override bool OnPushBackKey()
	{
		ShowAppQuitDialog();
		return true;
	}

	protected override void OnInitialize(GameObject root)
	{
		var sceneRootTrans = _rootTrans.Find("SA/Window");

		// アイテムウィンドウ
		{
			var winTrans = sceneRootTrans.Find("Item");
			var infoItems = new List<ItemItem>();
			// Four fixed slots named Item0 to Item3, so the window can show at most four items.
			for(var i=0; i<4; i++)
			{
				var itemTrans = winTrans.Find(string.Format("Item{0}", i));
				var item = new ItemItem();
				item._root       = itemTrans.gameObject;
				item._icon       = itemTrans.Find("Icon").GetComponent<Image>();
				item._text       = itemTrans.Find("Text").GetComponent<Text>();
				item._selectButton = itemTrans.Find("SelectButton").GetComponent<UIButton>();
				item._cursor     = itemTrans.Find("Cursor").GetComponent<Image>();
				infoItems.Add(item);
			}

			_itemWin._root       = winTrans.gameObject;
			_itemWin._items      = infoItems.ToArray();
			_itemWin._nextButton = winTrans.Find("NextButton").GetComponent<UIButton>();
			_itemWin._uiAnimator = winTrans.GetComponent<UIAnimator>();
			_itemWin._uiAnimator.Initialize();
		}
		
		// バトルウィンドウ
		{
			var winTrans         = sceneRootTrans.Find("Versus");
			_versusWin._root       = winTrans.gameObject;
			_versusWin._nextButton = winTrans.Find("NextButton").GetComponent<UIButton>();
			_versusWin._uiAnimator = winTrans.GetComponent<UIAnimator>();
			_versusWin._uiAnimator.Initialize();
			_versusWin._vsMark     = winTrans.Find("VsMark").GetComponent<Image>();
		}

		_titleText = _rootTrans.Find("SA/Title").GetComponentInChildren<Text>();
	}

	protected override void OnOpen()
	{
		// The own dragon is made active but invisible here; CoSequence makes it visible for each
		// destination.
		SetDeactivateAllRoot();

		// 背景
		var worldCtrl = GetParentScene<WorldCtrl>();
		worldCtrl.myDragonSpriteCtrl.SetActive(true);
		worldCtrl.myDragonSpriteCtrl.SetVisibility(false);
		// Footer input stays disabled until OnClose restores it.
		worldCtrl.breederCtrl.Initialize();

		SingletoneMonoBehaviour<FooterUICtrl>.instance.SetInteractable(FooterMenu._None);
		SingletoneMonoBehaviour<HeaderUICtrl>  .instance.SetVisibilityButtons(false);

		StartCoroutine(CoResult());
	}

	protected override void OnClose()
	{
		_gotoCaveBattle = false;
		SingletoneMonoBehaviour<FooterUICtrl>.instance.SetInteractable(FooterMenu._All);		
		var worldCtrl  = GetParentScene<WorldCtrl>();
		worldCtrl.myDragonSpriteCtrl.SetActive(false);
	}
	
	IEnumerator CoResult()
	{
		SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText(LTX.World_Result_WinTitle);

		// Only the finished destinations are processed, from index 0 up to finishedNum-1.
		var finishedNum  = GameData.current.advData.GetFinishedDestinationNum();
		var destinations = GameData.current.advData.destinations;
		for(var i=0; i<finishedNum; i++)
		{
			Debug.LogFormat("**** ADVResult Destination[{0}] ****", i);
			// There are three cases: no result yet means one is determined now, an applied result
			// is skipped entirely, and an existing unapplied result is replayed without being
			// redetermined.
			if(destinations[i].result == null)
			{
				Debug.Log("Initialize result");
				ADVData.DetermineResult(destinations[i]);
			}
			else if(destinations[i].result.applied)
			{
				Debug.Log("SKIP applying result");
				continue;
			}
			else
			{
				Debug.Log("SKIP Initialize result");
			}

			// 中断対応
			if(destinations[i].result == null)
			{
				continue;
			}

			// Destinations are shown one after another; the next starts only when this sequence
			// finishes.
			yield return StartCoroutine(CoSequence(destinations[i], i, finishedNum));
			// Leaving here skips marking this destination applied, as well as every later step,
			// including ConsumeMaps and the turn increase.
			if(_gotoCaveBattle)
			{
				// 洞窟へ移って戦闘をした時は中断
				yield break;
			}
			
			// レア行き先の消費
			var mstADV = MasterData.ADV.Select(destinations[i].advID);
			if(AppConst.IsRareADV(mstADV.location))
			{
				GameData.current.eventData.ConsumeRareDestination(mstADV.location);
			}
			// Marking the result applied makes a rerun of this loop skip the destination.
			destinations[i].result.applied = true;
		}

		// マップ使用回数の記録
		for(var i=0; i<finishedNum; i++)
		{
			// Map use counts once per applied destination that used a map. The medal check runs
			// after each increment, so the 100th use triggers it within this loop.
			if(destinations[i].result == null)      { continue; }
			if(!destinations[i].result.applied)      { continue; }
			if(destinations[i].mapData == null)      { continue; }
			
			GameData.current.recordData.mapUseNum++;
			
			yield return GameData.current.medalData.CoCheckAchieve(MasterEnum.Medal.Medal_UseMap100, ()=>(int)GameData.current.recordData.mapUseNum >= 100);
		}

		// エピソードのフラグ条件クリア確認
		var sceneName = SceneName.None;
		// The first qualifying destination with a playable episode decides the scene, and the
		// break stops the search. Destinations where the cave battle was lost are excluded.
		for(var i=0; i<finishedNum; i++)
		{
			if(destinations[i].result == null)         { continue; }
			if(!destinations[i].result.applied)         { continue; }
			if(destinations[i].mapData == null)         { continue; }
			if(destinations[i].IsCave() && destinations[i].result.caveBattleResult == ADVResult.CaveBattleResult.Lose) { continue; }

			var nextEpisodeID = GameData.current.eventData.SearchPlayableEpisodeAfterUseMap(destinations[i].mapData);
			if(nextEpisodeID != MasterEnum.Episode.None)
			{
				var mstEpisode = MasterData.Episode.Select(nextEpisodeID);
				// numParam3 selects the episode's scene: 0 goes to the arena scene and 1 to the
				// garden.
				switch(mstEpisode.numParam3)
				{
				case 0: sceneName = SceneName.Areana; break;
				case 1: sceneName = SceneName.Garden; break;
				default: Debug.LogError("Unexpected mstEpisode.numParam3: " + mstEpisode.numParam3); break;
				}
				SingletoneMonoBehaviour<StorySystem>.instance.playableEpisode.Set(nextEpisodeID, sceneName, true, finishedNum);
				break;
			}
		}

		
		// 遷移時と関わりのない依頼処理
		GameData.current.advData.ConsumeMaps();
		GameData.current.advData.FinishResult();
		// Turns advance by the number of finished destinations; for example, 3 destinations add 3
		// turns and 3 adventures.
		GameData.current.currentDragon.IncreaseTurn(finishedNum);
		GameData.current.recordData.adventureNum += finishedNum;

		// 遷移
		if(sceneName != SceneName.None)
		{
			SingletoneMonoBehaviour<SceneSystem>.instance.ChangeSceneAcrossBlank(sceneName);
		}
		else if(GameData.current.storyProgress == StoryProgress.PlayAdv)
		{
			// ワールドへ遷移
			SingletoneMonoBehaviour<SceneSystem>.instance.ChangeSceneAcrossBlank(SceneName.World, true, finishedNum);
		}
		else if(GameData.current.currentDragon.GetRemainTurn() == 0)
		{
			// ターンが切れていたら、庭へ遷移
			SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(SceneName.Garden, true, finishedNum);
		}
		else
		{
			// ワールドへ遷移
			SingletoneMonoBehaviour<SceneSystem>.instance.ChangeSceneAcrossBlank(SceneName.World, true, finishedNum);
		}
	}

	/// <summary>
	/// Presents one destination's result and returns early, with _gotoCaveBattle set, when a cave
	/// battle must be fought first.
	/// </summary>
	IEnumerator CoSequence(ADVData.Destination destData, int destinationIndex, int destinationLength)
	{
		var result = destData.result;

		// タイトル更新
		if(destinationLength == 1)
		{
			_titleText.text = destData.GetADVName();
		}
		else
		{
			// For example, index 1 of 3 gives "Name 2/3"; a single destination shows only the
			// name.
			_titleText.text = string.Format("{0} {1}/{2}", destData.GetADVName(), destinationIndex+1, destinationLength);
		}
		
		// ドラゴン表示

		var worldCtrl = GetParentScene<WorldCtrl>();
		worldCtrl.myDragonSpriteCtrl.SetVisibility(true);
		worldCtrl.myDragonSpriteCtrl.ChangeRace(GameData.current.currentDragon.race);

		{
			var varietyParam = worldCtrl.myDragonSpriteCtrl.varietyParam;
			var offset       = varietyParam.advResultOffset;
			worldCtrl.myDragonSpriteCtrl.spriteCtrl.Play(AnimationName.Battle_Idle, offset);

			// ブリーダー
			worldCtrl.breederCtrl.SetVisibility(true);
			worldCtrl.breederCtrl.Play(AnimationName.Battle_Idle);
			worldCtrl.breederCtrl.transform.localPosition = varietyParam.battleResultPlayerOffset;
		}

		// ドラゴンの勝敗表示
		var canLotteryContractItem = false;
		if(destData.IsCave())
		{
			// None means the cave battle has not been fought yet, so enemies are set up and the
			// game switches to the Battle scene.
			if(result.caveBattleResult == ADVResult.CaveBattleResult.None)
			{
				// 抽選した敵のバトル
				SetDeactivateAllRoot();

				DragonData lastEnemyDragonData = null;
				MasterEnum.Enemy[] rounds = null;
				if(destData.advID != MasterEnum.ADV.None)
				{
					var mstADV = MasterData.ADV.Select(destData.advID);
					// A rare cave comes from the event data, indexed by ADV level minus one (level
					// 1 reads index 0); a map cave comes from the map's first master ID.
					var caveID = GameData.current.eventData.advRareDestCaveIDs[mstADV.level-1];
					var mstCave = MasterData.ADVRareCave.Select(caveID);
					rounds = mstCave.rounds;
				}
				else if(destData.mapData != null)
				{
					var mstCave = MasterData.MapCave.Select((MasterEnum.MapCave)destData.mapData.masterIDs[0].GetDecrypted());
					rounds = mstCave.rounds;
				}

				var startParam = BattleCtrl.startParam;
				startParam.SetPlayerByGameData();
				// Each round fills the enemy slot of the same index; None leaves the slot null.
				// The last non-None round supplies the race that is shown and stored.
				for(var j=0; j<rounds.Length; j++)
				{
					var enemyMstID = rounds[j];
					if(enemyMstID == MasterEnum.Enemy.None)
					{
						startParam._enemyDragonDataArray[j] = null;
					}
					else
					{
						startParam._enemyDragonDataArray[j]  = DragonData.CreateFromEnemy(rounds[j]);
						lastEnemyDragonData = startParam._enemyDragonDataArray[j];
					}
				}

				// When every round is None, no battle starts and the sequence continues straight
				// to the rewards.
				if(lastEnemyDragonData != null)
				{
					startParam._cave  = true;
					startParam._caveADVResult = result;
					startParam._sceneCaller = BattleSceneCaller.ADV;
					// The race is stored in the result so the enemy can be redrawn when the
					// finished battle is shown later.
					result.battleDragonRace = lastEnemyDragonData.race;

					worldCtrl.enemyDragonSpriteCtrl.SetActive(true);
					worldCtrl.enemyDragonSpriteCtrl.SetVisibility(true);
					worldCtrl.enemyDragonSpriteCtrl.ChangeRace(lastEnemyDragonData.race);
					worldCtrl.enemyDragonSpriteCtrl.spriteCtrl.SetColor(VarietyParam.instance.ADVCaveEnemySilhouetteColor);
					SetInfoMessage(LTX.World_Result_EncountAtCave);
					yield return new WaitForEndOfFrame();

					// VS演出
					_versusWin.SetActive(true);
					_versusWin._uiAnimator.Open();
					// Waits for the open animation to end before the VS mark appears.
					while(_versusWin._uiAnimator.animating)
					{
						yield return null;
					}

					yield return _versusWin.CoAppearVsMark();
					yield return new WaitForClickButton(_versusWin._nextButton);

					// バトルする
					SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(SceneName.Battle, true);

					// 中断
					_gotoCaveBattle = true;
					yield break;
				}
			}
			else
			{
				// The battle already happened, so only the statistics and the outcome animation
				// remain.
				GameData.current.currentDragon.battleResult.totalBattle++;
				if(result.caveBattleResult == ADVResult.CaveBattleResult.Win)
				{
					GameData.current.currentDragon.battleResult.totalWin++;
					GameData.current.recordData.winNum++;
				}
				worldCtrl.enemyDragonSpriteCtrl.SetActive(true);
				worldCtrl.enemyDragonSpriteCtrl.SetVisibility(true);
				worldCtrl.enemyDragonSpriteCtrl.ChangeRace(result.battleDragonRace);
				worldCtrl.enemyDragonSpriteCtrl.spriteCtrl.SetColor(Color.white);
				if(result.caveBattleResult == ADVResult.CaveBattleResult.Win)
				{
					// 洞窟勝利で契約アイテム抽選対象かどうか
					if(destData.mapData != null && (short)destData.mapData.masterIDs[0] == 3001)
					{
						canLotteryContractItem = true;
					}
				}
				else
				{
					// 洞窟で負けた
					var varietyParam = VarietyParam.instance;
					// On a loss each stat gain is scaled and floored; for example, with a
					// coefficient of 0.5, an HP gain of 25 becomes 12.
					result.HP  = Mathf.FloorToInt(result.HP  * varietyParam.ADVCaveStatusGrowCoef);
					result.POW = Mathf.FloorToInt(result.POW * varietyParam.ADVCaveStatusGrowCoef);
					result.HIT = Mathf.FloorToInt(result.HIT * varietyParam.ADVCaveStatusGrowCoef);
					result.DEF = Mathf.FloorToInt(result.DEF * varietyParam.ADVCaveStatusGrowCoef);
					result.AVO = Mathf.FloorToInt(result.AVO * varietyParam.ADVCaveStatusGrowCoef);
					result.SPD = Mathf.FloorToInt(result.SPD * varietyParam.ADVCaveStatusGrowCoef);
					var lostItem = result.items[result.loseItemIndex];
					// Only the item at loseItemIndex is kept. If that item was the map slot, the
					// map now sits at index 0; otherwise -1 means no map is added.
					result.items = new MasterEnum.Item[]{ lostItem };
					if(result.mapDataIndexInItems == result.loseItemIndex)
					{
						result.mapDataIndexInItems = 0;
					}
					else
					{
						result.mapDataIndexInItems = -1;
					}
				}

				// The loser falls with a landing effect. After 0.5 s the winner plays its win
				// animation and race voice, followed by a further 2.5 s pause.
				DragonModel wonDragon;
				DragonModel lostDragon;
				MasterData.DragonRace wonDragonRaceData;
				if(result.caveBattleResult == ADVResult.CaveBattleResult.Win)
				{
					wonDragon = worldCtrl.myDragonSpriteCtrl;
					lostDragon = worldCtrl.enemyDragonSpriteCtrl;
					wonDragonRaceData = GameData.current.currentDragon.raceData;
					worldCtrl.breederCtrl.Play(AnimationName.Battle_Win);
				}
				else
				{
					wonDragon = worldCtrl.enemyDragonSpriteCtrl;
					lostDragon = worldCtrl.myDragonSpriteCtrl;
					wonDragonRaceData = MasterData.DragonRace.Select(result.battleDragonRace);
					worldCtrl.breederCtrl.Play(AnimationName.Battle_Dead);
				}
				
				lostDragon.Play(AnimationName.Battle_Dead);
				SingletoneMonoBehaviour<EffectManager>.instance.Play(MasterEnum.Effect.DragonLanding, lostDragon.GetFootPos());
				SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.DragonLanding);
				
				yield return new WaitForSeconds(0.5f);
			
				wonDragon.Play(AnimationName.Battle_Win);
				SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(wonDragonRaceData.voice1);
				
				yield return new WaitForSeconds(2.5f);

				// 勝利数チェック
				if(GameData.current.medalData.GetStatus(MasterEnum.Medal.Medal_Win1000) == false)
				{
					yield return GameData.current.medalData.CoCheckAchieve(MasterEnum.Medal.Medal_Win1000, ()=>(int)GameData.current.recordData.winNum >= 1000);
				}

				// 勝利時はアイドルアニメに切り替えて終わり。負けた場合はそのまま死んだままにしておく。
				if(result.caveBattleResult == ADVResult.CaveBattleResult.Win)
				{
					wonDragon.Play(AnimationName.Battle_Idle);
				}
			}
		}

		var advData         = GameData.current.advData;
		var dragonData      = GameData.current.currentDragon;
		// This atlas supplies the item icons in the reward window.
		var spriteAtlas     = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB);

		Debug.LogFormat("ADV Result Start. ST:{0}, LeanABI:{1}, LvUpABI:{2}, LeanSP:{3}, LvUpSP:{4}, Item:{5}", 
			result.statusGrown,
			result.learningAbilities,
			result.levelupAbility,
			result.learningSpecials,
			result.levelupSpecial,
			result.gotItem);

		// ステータス
		if(result.statusGrown)
		{
			SetDeactivateAllRoot();

			SetInfoMessage(string.Format(LTX.World_Result_StatusUp, destData.GetADVName()));
			yield return SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiStatus.CoUpdate(result.GetStatusValues());
		}

		// スペシャルレベルアップ
		if(result.levelupSpecial != MasterEnum.Special.None)
		{
			SetDeactivateAllRoot();

			SetInfoMessage(LTX.World_Result_SpecialLvUp);
			var mstLevelupSP = Utility.SelectNextLevelSpecial(result.levelupSpecial);
			yield return SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiSpecial.CoUpdateLevelUP(mstLevelupSP);
		}

		// スペシャル習得
		if(result.learningSpecials != null)
		{
			SetDeactivateAllRoot();

			// One panel update runs per learned special, each awaited in turn.
			for(var i=0; i<result.learningSpecials.Length; i++)
			{
				var mstLean = MasterData.Special.Select(result.learningSpecials[i]);
				yield return SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiSpecial.CoUpdateLearning(mstLean);
			}
		}

		// アビリティレベルアップ
		if(result.levelupAbility != MasterEnum.Ability.None)
		{
			SetDeactivateAllRoot();

			SetInfoMessage(LTX.World_Result_AbilityLvUp);
			var mstLevelupAbi = Utility.SelectNextLevelAbility(result.levelupAbility);
			yield return SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiAbility.CoUpdateLevelUP(mstLevelupAbi);
		}

		// アビリティ習得
		if(result.learningAbilities != null)
		{
			SetDeactivateAllRoot();

			for(var i=0; i<result.learningAbilities.Length; i++)
			{
				var mstLean = MasterData.Ability.Select(result.learningAbilities[i]);
				yield return SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiAbility.CoUpdateLearning(mstLean);
			}
		}

		// アイテムウィンドウ
		if(result.items != null && result.items.Length > 0)
		{
			SetDeactivateAllRoot();
			
			yield return new WaitForEndOfFrame();
			_itemWin.SetActive(true);
			SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.JingleGetItemUI);

			SetInfoMessage(LTX.World_Result_GetItem);

			var infoWinItems = _itemWin._items;
			var presentMoney = 0;
			// Slots past the item count are hidden; items beyond the fourth get no slot but are
			// still added below.
			for(var i=0; i<infoWinItems.Length; i++)
			{
				var infoItem = infoWinItems[i];
				if(i < result.items.Length)
				{
					var mstItemID           = result.items[i];
					var mstGotItem          = MasterData.Item.Select(mstItemID);
					infoItem._root.SetActive(true);
					infoItem._icon.SetSpriteAndAdjustSize(spriteAtlas.GetSprite(mstGotItem.iconName));
					infoItem._text.text     = mstGotItem.name;
					// This item is highlighted in yellow and its money is remembered; if several
					// appear, the last one's money is used.
					if(mstGotItem.id == MasterEnum.Item.Item_0900)
					{
						// かわいいぬいぐるみ
						infoItem._text.color = Color.yellow;
						presentMoney = mstGotItem.money;
					}
					else
					{
						infoItem._text.color = Color.white;
					}
					infoItem.SetCursor(false);
					// infoItem is declared inside the loop, so each listener highlights only its
					// own slot and shows that item's help text.
					infoItem._selectButton.onClick.SetListener(
						()=>{
							for(var j=0; j<infoWinItems.Length; j++)
							{
								var winItem = infoWinItems[j];
								winItem.SetCursor(winItem == infoItem);
							}
							SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.UpdateText(mstGotItem.help);
						});
				}
				else
				{
					infoItem._root.SetActive(false);
				}
			}

			yield return new WaitForClickButton(_itemWin._nextButton);

			// The money offer appears only after Next is pressed, and the ad runs only on Yes.
			if(presentMoney > 0)
			{
				yield return DialogWindow.CoOpenYesNo(string.Format(LTX.World_Result_ConfirmPresent, presentMoney));
				if(DialogWindow.result == DialogWindow.Result.Yes)
				{
					yield return AdUtility.CoShow(presentMoney, false);
				}
			}
			
			// Items enter the inventory only after the window closes. The index equal to
			// mapDataIndexInItems adds the map itself instead of an item.
			for(var i=0; i<result.items.Length; i++)
			{
				// マップデータはここで追加する
				if(result.mapDataIndexInItems == i)
				{
					GameData.current.inventory.AddMap(result.mapData);
				}
				else
				{
					GameData.current.inventory.AddItem(result.items[i], 1);
				}
			}
		}

		// ブリーダー育成経験値増加
		if(destData.takeTime > 0)
		{
			SetDeactivateAllRoot();
			SetInfoMessage(LTX.World_Result_BreederExp);
			// Experience is floor(takeTime × coefficient). The first rare location applies a
			// second floored multiplier; for example, 10 × 1.5 = 15, then ×2 = 30.
			var exp = Mathf.FloorToInt(destData.takeTime * VarietyParam.instance.ADVBreederExpCoef);
			if(destData.advID != MasterEnum.ADV.None)
			{
				// レアのブリーダー経験値ボーナス対応
				var mstADV = MasterData.ADV.Select(destData.advID);
				if(mstADV.location == AppConst.RareADVLocations[0])
				{
					exp = Mathf.FloorToInt(exp * VarietyParam.instance.ADVBreederExpCoefRare1);
				}
			}
			yield return SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiBreeder.CoUpdate(exp);
		}

		SetDeactivateAllRoot();

		// 考案者の実績
		if(canLotteryContractItem &&
			GameData.current.inventory.GetItemNum(MasterEnum.Item.Item_0713) == 0 &&
			Utility.RandomRateCheck(VarietyParam.instance.MapCaveMorshmydeathContractItemRate))
		{
			// 考案者の契約書を1枚配布する
			var mstItem = GameData.current.inventory.AddItem(MasterEnum.Item.Item_0713, 1);
			yield return ItemGetDialog.CoOpen(mstItem, 1);
		}

		// 敵の片付け
		if(worldCtrl.enemyDragonSpriteCtrl.IsActive())
		{
			worldCtrl.enemyDragonSpriteCtrl.SetVisibility(false);
			worldCtrl.enemyDragonSpriteCtrl.SetActive(false);
		}
	}
}

}
