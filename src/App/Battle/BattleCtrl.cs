/*
 * Runs a two-sided dragon battle scene from setup to the hand-off to the next scene. OnStartScene
 * reads the static startParam, builds the dragon and breeder controllers, seeds BattleRandom and
 * starts CoSetup, which preloads enemy resources and then starts CoSequenceUpdate on the private
 * CoroutineScheduler. Update turns scaled frame time into fixed ticks, and each Tick advances that
 * scheduler, the breeders, the dragons and then CheckBattleEnd. CheckBattleEnd and the sequence
 * coroutine share _sequence, _result and the round winner and loser indices: combat code moves the
 * state to FinishEffect, and the coroutine walks it through the end-of-round effects, the round
 * break and the ending. OnEndScene frees the preloaded resources and clears startParam for the
 * next battle.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using App;
using App.Result;
using App.SpriteAnim;
using DG.Tweening;
using Rod = App.Inventory.Rod;

namespace App.Battle
{
	/// <summary>
	/// Owns one battle scene and reaches it through the static instance property, which asks
	/// SceneSystem for the current BattleCtrl, so the static accessors only work while this scene
	/// is current.
	/// </summary>
	public class BattleCtrl : SceneCtrl
	{
		/// <summary>
		/// Holds the battle inputs that the calling scene fills in before the change to the Battle
		/// scene; OnStartScene reads them, and OnEndScene resets them with Clear.
		/// </summary>
		public class StartParam
		{
			public string				_playerCharaID;
			public string				_enemyCharaID;
			public Rod					_playerRod;
			public Rod					_enemyRod;
			public MasterEnum.Accessory	_playerAcce;
			public MasterEnum.Accessory	_enemyAcce;
			public DragonData			_playerDraonData;
			public DragonData[]			_enemyDragonDataArray;

			public MatchMasterWrapper	_mstWrapper;
			public bool					_autoBattle;
			public int					_randomSeed;
			public BattleSceneCaller	_sceneCaller;
			public Side					_localPlayerSide;
			public bool					_battleRandomLog;
			public bool					_cave;
			public ADVResult			_caveADVResult;	// 洞窟用

			/// <summary>
			/// Starts from the same defaults as a reset, so a new instance and a cleared one look
			/// alike.
			/// </summary>
			public StartParam()
			{
				Clear();
			}

			/// <summary>
			/// Puts every field back to its default; the caller must set at least the player rod,
			/// the player dragon data and one enemy entry again before the next battle.
			/// </summary>
			public void Clear()
			{
				_playerCharaID		= null;
				_enemyCharaID		= null;
				_playerRod			= null;
				_enemyRod			= null;
				_playerAcce			= MasterEnum.Accessory.None;
				_enemyAcce			= MasterEnum.Accessory.None;
				_playerDraonData	= null;
				// Room for up to five enemies; OnStartScene counts the leading non-null entries as
				// the rounds, so a null entry ends the list even if later slots are set.
				_enemyDragonDataArray	= new DragonData[5];
				_mstWrapper			= null;
				_autoBattle			= false;
				// A seed of 0 makes OnStartScene take a new seed from the clock, so a fixed
				// non-zero seed is what makes a battle repeat through BattleRandom.
				_randomSeed			= 0;
				_sceneCaller		= BattleSceneCaller.Areana;
				_localPlayerSide	= Side.Left;
				_battleRandomLog	= false;
				_cave				= false;
				_caveADVResult		= null;
			}

			/// <summary>
			/// Copies the player's side from the current save data: the character sprite chosen by
			/// sex, the current dragon, the equipped rod and the auto-battle setting; the enemy
			/// side is left untouched.
			/// </summary>
			public void SetPlayerByGameData()
			{
				BreederData data = GameData.current.breederData;
				_playerCharaID	= AppPath.ShortFilename_PlayerCharaSPA(data.sex);
				_playerDraonData	= GameData.current.currentDragon;
				_playerRod		= data.equipRod;
				_autoBattle		= GameData.current.autoBattle;

				// Two accessory slots are kept per sex, so the one read matches the sex that
				// picked the character sprite above.
				_playerAcce		= (data.sex == Sex.Male) ? GameData.current.breederData.boyEquipAcce : GameData.current.breederData.girlEquipAcce;
			}
		}

		/// <summary>
		/// Counts the round time down and shows it on the Text found under the given transform.
		/// </summary>
		public class RoundTime
		{
			private float			_time;

			private Text			_text;

			
			/// <summary>
			/// Takes the first Text under rootTrans, so the Time object is expected to hold exactly
			/// the label to update.
			/// </summary>
			public RoundTime(Transform rootTrans)
			{
				_text			= rootTrans.GetComponentInChildren<Text>();
			}

			public float time	{ get { return _time; } }

			/// <summary>
			/// Sets one pool of time for the whole match, the per-round limit times the round
			/// count; with a limit of 30 and three rounds it starts at 90. OnStartScene is the only
			/// caller here, so the pool is not refilled between rounds.
			/// </summary>
			public void Reset(int roundNum)
			{
				_time	= VarietyParam.instance.RoundTimeLimit * roundNum;
				UpdateText();
			}

			/// <summary>
			/// Clamps at zero so the shown value never goes negative and CheckBattleEnd's "time
			/// &lt;= 0" test holds steadily once it is reached.
			/// </summary>
			public void Update(float deltaTime)
			{
				_time	-= deltaTime;
				if (_time < 0.0f) { _time = 0.0f; }

				UpdateText();
			}

			/// <summary>
			/// Negative inputs become 0, which ends the round on the next combat tick.
			/// </summary>
			public void ForceSetTime(float time)
			{
				_time	= Mathf.Max(0.0f, time);
				UpdateText();
			}

			/// <summary>
			/// Floors the value, so 12.7 seconds shows as "12" and the label reads "0" for the
			/// whole last second.
			/// </summary>
			private void UpdateText()
			{
				_text.text		= Mathf.FloorToInt(_time).ToString();
			}
		}

		#region	---Variable---
		/// <summary>
		/// Result from the viewpoint of the left side, or of the local side in PvP; Draw is set
		/// only by the PvP branch of CheckBattleEnd.
		/// </summary>
		enum CombatResult
		{
			Win,
			Lose,
			Draw,
		}

		/// <summary>
		/// Why the current round ended; FinishEffect picks the finishing blow effect for Defeat and
		/// the time-up effect for Timeup.
		/// </summary>
		enum RoundFinishCause
		{
			None,		// 　終了していない
			Defeat,		// 　一体が全滅した
			Retire,		// 　リタイアした
			Timeup,		// 　時間切れ
		}

		/// <summary>
		/// Two sides, left at index 0 and right at index 1, in both controller arrays.
		/// </summary>
		private const int			TeamMaxNum		= 2;

		/// <summary>
		/// Shared between scenes: callers write it before the Battle scene starts, and OnEndScene
		/// clears it.
		/// </summary>
		public static StartParam	startParam		= new StartParam();

		public static 	BattleCtrl	instance		{ get { return SceneSystem.GetCurrent<BattleCtrl>(); } }

		private float				_deltaTime;
		public float				deltaTime		{ get { return _deltaTime; } }
		private BattleSequence		_sequence;

		/// <summary>
		/// Runs the battle sequence and appear coroutines; it only advances inside Tick, so these
		/// coroutines stop when ticks stop, for example while Time.timeScale is 0.
		/// </summary>
		private CoroutineScheduler	_coroutineScheduler		= new CoroutineScheduler();
		public static CoroutineScheduler	coroutineScheduler	{ get { return instance._coroutineScheduler; } }
		public const int			IndexLeft			= 0;
		public const int			IndexRight			= 1;

		/// <summary>
		/// _round counts from 0; _roundOfFinal is the index of the last round, so three enemies
		/// give 0..2; the winner and loser indices are set by CheckBattleEnd and are -1 for a draw.
		/// </summary>
		private int					_round;
		private int					_roundOfFinal;
		private int					_roundWinnerIndex;
		private int					_roundLooserIndex;

		/// <summary>
		/// While true, CheckBattleEnd does not count the round timer down, so time-up can't end the
		/// round.
		/// </summary>
		public bool					TimeProgressStopped;
		
		private PauseFlag			_pauseFlag;
		public PauseFlag			pauseFlag		{ get { return _pauseFlag; } }
		public bool					pause			{ get { return (_pauseFlag != PauseFlag.None) ? true : false; } }

		private SpriteRenderer		_fullScreenImage;
		private Text				_uiRoundInfoText;
		private GameObject			_specialWindowRoot;
		private Text				_uiSpecialWindowText;

		private float				_groundYPos;
		private float				groundYPos		{ get { return _groundYPos; } }

		public float				cameraInitialOrthographicSize { get { return _cameraInitialOrthographicSize; } }

		/// <summary>
		/// Index 0 is the player side and index 1 the enemy side; the enemy controller is reused
		/// and reset for each new enemy.
		/// </summary>
		private DragonCtrl[]		_dragonCtrls	= new DragonCtrl[TeamMaxNum];
		private BreederCtrl[]		_breederCtrls	= new BreederCtrl[TeamMaxNum];

		/// <summary>
		/// Index into VarietyParam.BattleGameSpeedArray; it starts at 0, which the speed button
		/// label treats as the default speed.
		/// </summary>
		private int					_selectedGameSpeed;
		/// <summary>
		/// Saved by StartReviveSequence and used when the sequence coroutine reaches its Revive
		/// case.
		/// </summary>
		private Side				_reviveSide;
		private float				_reviveHealRate;

		private Text				_uiSpeedButtonLabelX;
		private Text				_uiSpeedButtonLabelV;
		private CombatResult		_result		= CombatResult.Win;
		private RoundFinishCause	_roundFinishCause;
		private float				_cameraInitialOrthographicSize;

		private HasShadowModel		_refereeModel;

		/// <summary>
		/// Read by other battle code through roundTime, for example to force a new remaining time.
		/// </summary>
		private RoundTime			_roundTime;
		public  RoundTime			roundTime		{ get { return _roundTime; } }

		// 戦闘が進行中である
		public bool					inCombat		{ get { return _sequence == BattleSequence.InCombat; } }
		// 蘇生演出中である
		public bool					inReviveSequence{ get { return _sequence == BattleSequence.Revive; } }

		private GameObject			_bg1Root;
		private GameObject			_bg2Root;

		private ButtonProxy			_pauseButton;
		private ButtonProxy			_speedButton;

		/// <summary>
		/// The Debug child may be absent, so the setter only toggles it when the lookup found
		/// something.
		/// </summary>
		private Transform			_battleDebugUIRoot;
		private bool				_debugUIVisibility;
		public  bool				debugUIVisibility	{ get { return _debugUIVisibility; } set { _debugUIVisibility = value; if (_battleDebugUIRoot) { _battleDebugUIRoot.gameObject.SetActive(value); } } }
		/// <summary>
		/// Scaled milliseconds waiting to be spent in whole ticks by Update; zeroing it throws away
		/// pending ticks.
		/// </summary>
		private int					_updateTime;
		#endregion

		public override SceneName sceneName
		{
			get { return SceneName.Battle; }
		}


		/// <summary>
		/// No range check: index 0 or 1 only.
		/// </summary>
		public DragonCtrl GetDragonCtrl(int index)
		{
			return _dragonCtrls[index]; 
		}

		public BreederCtrl GetBreederCtrl(int index)
		{
			return _breederCtrls[index];
		}

		#region	---Unity---
		/// <summary>
		/// Binds the UI and scene objects once by fixed child paths, hides the special window and
		/// applies the starting game speed before any battle data exists.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();

			_battleDebugUIRoot		= transform.Find("Debug");
			_debugUIVisibility		= false;
			debugUIVisibility = _debugUIVisibility;


			_roundTime				= new RoundTime(transform.Find("UIRoot/Canvas/Time"));

			_pauseButton		= new ButtonProxy(transform.Find("UIRoot/Canvas/BackSprite/Button_Pause"), OnClickPauseButton);

			Transform trans		= transform.Find("UIRoot/Canvas/BackSprite/Button_Speed");
			_speedButton		= new ButtonProxy(trans, OnClickGameSpeedButton);
			_uiSpeedButtonLabelX	= trans.Find("Text_x").GetComponent<Text>();
			_uiSpeedButtonLabelV	= trans.Find("Text_v").GetComponent<Text>();

			_uiRoundInfoText		= transform.Find("UIRoot/Canvas/RoundInfo").GetComponentInChildren<Text>();
			_specialWindowRoot		= transform.Find("UIRoot/Canvas/SpecialWindow").gameObject;
			_uiSpecialWindowText	= _specialWindowRoot.GetComponentInChildren<Text>(includeInactive: true);

			_groundYPos				= transform.Find("SpriteRoot/GroundPoint").position.y;
			_bg1Root				= transform.Find("SpriteRoot/BG1").gameObject;
			_bg2Root				= transform.Find("SpriteRoot/BG2").gameObject;

			SetSpecialWindowVisibility(false);

			UpdateTimeScaleByGameSpeed();
			UpdateBattleSpeedButtonLabel();
		}
		#endregion

		/// <summary>
		/// DOKill stops any earlier fade on the image first, so two tweens never fight over its
		/// alpha; _fullScreenImage is looked up in OnStartScene, so this needs that to have run.
		/// </summary>
		public void TweenFullScreenImage(Color color, float startAlpha, float endAlpha, float duration)
		{
			_fullScreenImage.DOKill();
			_fullScreenImage.enabled	= true;

			color.a					= startAlpha;
			_fullScreenImage.color	= color;
			_fullScreenImage.DOFade(endAlpha, duration);
		}

		/// <summary>
		/// Uses the alpha passed in as the peak: the image fades from 0 to it in 0.05 s and then
		/// back to 0 over duration, so a color with alpha 0.8 and duration 0.3 flashes for about
		/// 0.35 s.
		/// </summary>
		public void FlashFullScreenImage(Color color, float duration)
		{
			float startAlpha	= color.a;

			_fullScreenImage.DOKill();
			_fullScreenImage.enabled	= true;

			color.a					= 0.0f;
			_fullScreenImage.color	= color;

			Sequence seq	= DOTween.Sequence();
			seq.Append(_fullScreenImage.DOFade(startAlpha, 0.05f));
			seq.Append(_fullScreenImage.DOFade(0.0f, duration));
		}

		/// <summary>
		/// A null text keeps the last message, so the window can be shown again without setting it.
		/// </summary>
		public void SetSpecialWindowVisibility(bool visible, string text = null)
		{
			_specialWindowRoot.SetActive(visible);
			if (text != null)
			{
				_uiSpecialWindowText.text	= text;
			}
		}

		/// <summary>
		/// Zeroing the accumulator drops time that built up during waits or a speed change, so the
		/// next frame does not run a burst of catch-up ticks.
		/// </summary>
		private void ResetUpdateTime()
		{
			_updateTime	= 0;
		}

		#region	---Unity---
		/// <summary>
		/// Only sets the state; the sequence coroutine finds Revive on its next pass after the
		/// InCombat yield. While the state is Revive, CheckBattleEnd skips, so a dragon at 0 HP
		/// does not end the round.
		/// </summary>
		public void StartReviveSequence(Side reviveSide, float reviveHealRate)
		{
			Debug.LogFormat("StartReviveSequence reviveSide:{0}", reviveSide);

			_sequence		= BattleSequence.Revive;
			_reviveSide		= reviveSide;
			_reviveHealRate	= reviveHealRate;
		}

		/// <summary>
		/// Builds a per-side key with the slot index, for example (true, 2) gives
		/// "BattleDragonID_pl2" and (false, 0) gives "BattleDragonID_en0".
		/// </summary>
		public static string MakeDragonIDPrefKey(bool isPlayer, int index)
		{
			return string.Format(isPlayer ? "BattleDragonID_pl{0}" : "BattleDragonID_en{0}", index);
		}

		public override void OnStartScene(SceneStartCause startCause)
		{
			// [NOTE] バトル中にBGMが流れないのは仕様っぽい。
			SingletoneMonoBehaviour<AudioManager>.instance.PlayBGM(MasterEnum.BGM.None);

			// [NOTE] 乱数出しとく

			if (startParam._randomSeed == 0)
			{
				// Truncates the clock ticks to int, so the seed changes with each start; it is
				// logged just after so a battle can be replayed with the same seed.
				startParam._randomSeed	= (int)System.DateTime.Now.Ticks;
			}

			BattleRandom.Initialize(startParam._randomSeed, 0, startParam._battleRandomLog);
			Debug.Log("BattleRandom seed: " + startParam._randomSeed);

			// =========

			SingletoneMonoBehaviour<AppCamera>.instance.SetBasePosition(SingletoneMonoBehaviour<AppCamera>.instance.transform.position);
			// Saved so other battle code can return the camera to its starting zoom after changes.
			_cameraInitialOrthographicSize	= AppCamera.cam.orthographicSize;

			transform.Find("UIRoot/Canvas/AutoBattleStat").gameObject.SetActive(startParam._autoBattle);

			// ---ファイト直前の演出で使用する黒い半透明パネル---
			_fullScreenImage	= transform.Find("SpriteRoot/Effect/FullScreenImage").GetComponent<SpriteRenderer>();
			// Hidden until a flash or fade needs it; both fade methods enable it again.
			_fullScreenImage.enabled	= false;	

			Transform	dragon_1			= transform.Find("SpriteRoot/Dragon/PlayerDragon");
			_dragonCtrls[0]					= dragon_1.gameObject.GetComponent<DragonCtrl>();
			Transform	dragon_2			= transform.Find("SpriteRoot/Dragon/EnemyDragon");
			_dragonCtrls[1]					= dragon_2.gameObject.GetComponent<DragonCtrl>();
			_dragonCtrls[0].uiRoot		= transform.Find("UIRoot/Canvas/Player");
			_dragonCtrls[1].uiRoot		= transform.Find("UIRoot/Canvas/Enemy");

			// ---キャラクターのアニメーションを制御するコントローラ---
			string[]				breederPaths		= { "SpriteRoot/Chara/Player", "SpriteRoot/Chara/Enemy" };
			// For each side, a null rod disables that breeder object and leaves its controller
			// slot null; the code below checks index 1 for null, but RoundStart and the pause
			// dialog read _breederCtrls[0] directly, so the left side must have a rod.
			Rod[]					breederRods			= { startParam._playerRod, startParam._enemyRod };
			string[]				characterIDs		= { startParam._playerCharaID, startParam._enemyCharaID };
			MasterEnum.Accessory[]	accessoryTypes		= { startParam._playerAcce, startParam._enemyAcce };
			for (int i = 0; i < TeamMaxNum; i++)
			{
				var controllerTrans = transform.Find(breederPaths[i]);
				// NOTE: 装備させる竿がないときはプレイヤーは呼び出さない
				if	( breederRods[i] == null )
				{
					controllerTrans.gameObject.SetActive(false);
				}
				else
				{
					_breederCtrls[i]	= controllerTrans.gameObject.GetComponent<BreederCtrl>();
					Side	breederSide	= (i == 0) ? Side.Left : Side.Right;
					_breederCtrls[i].Initialize(breederSide, characterIDs[i], breederRods[i], accessoryTypes[i], _dragonCtrls[i]);
				}
			}
			// ---審判員---
			var sidelineAssistant	= transform.Find("SpriteRoot/Chara/Referee");
			// Cave battles hide the referee and leave _refereeModel null, which is why every
			// referee use checks for null; the background switches between BG1 and BG2 on the same
			// flag.
			if (startParam._cave)
			{
				sidelineAssistant.gameObject.SetActive(false);
				_refereeModel		= null;
			}
			else
			{
				_refereeModel		= new HasShadowModel(sidelineAssistant.transform);
				_refereeModel.spriteCtrl.Play(AnimationName.Battle_SpecialMySelf);
			}

			_bg1Root.SetActive(!startParam._cave);
			_bg2Root.SetActive(startParam._cave);


			// ---バトルステートをバトルフェイズの初期値に設定する---
			_round			= 0;
			// Starts at -1 and adds one for each leading non-null enemy, so three enemies give 2;
			// the timer then gets _roundOfFinal + 1 rounds' worth of time.
			_roundOfFinal	= -1;		// [NOTE] ラウンド数-1
			for (int i = 0; i < startParam._enemyDragonDataArray.Length; i++)
			{
				if (startParam._enemyDragonDataArray[i] == null) { break; }
				_roundOfFinal++;
			}
			_roundTime.Reset(_roundOfFinal + 1);

			// The left dragon is driven by the player unless auto-battle is on; the right dragon
			// is always AI. The player's aiSetID is set to 0 when not in auto-battle.
			_dragonCtrls[0].battleOperator	= startParam._autoBattle ? new AIOperator() as IBattleOperator : new HumanOperator() as IBattleOperator;
			_dragonCtrls[1].battleOperator	= new AIOperator();
			startParam._playerDraonData.aiSetID	= startParam._autoBattle? startParam._playerDraonData.personalityData.aiSetID : 0;

			// Each dragon is given the other as its opponent; the right one starts with enemy
			// entry 0 and is reset for later rounds in RoundBreak.
			_dragonCtrls[0].Initialize(startParam._playerDraonData, _dragonCtrls[1], Side.Left);
			_dragonCtrls[1].Initialize(startParam._enemyDragonDataArray[_round], _dragonCtrls[0], Side.Right);
			// Both dragons stay hidden until CoUpdate_Appear shows them.
			for (int i = 0; i < _dragonCtrls.Length; i++) { _dragonCtrls[i].SetVisibility(false); }
			// Marks the local side by casting the Side value to an index.
			_dragonCtrls[(int)startParam._localPlayerSide].isLocalPlayer = true;

			// =============================
			// [NOTE] ここからスペシャルコード
			// 戦闘回数をカウントする。他のスペシャルコードから呼ばれないのでここでカウント
			switch (startParam._sceneCaller)
			{
			// These four callers add to the battle count, and PvP also adds to the PvP count; the
			// other callers are not counted.
			case BattleSceneCaller.Areana:
			case BattleSceneCaller.PvP:
			case BattleSceneCaller.Event:
			case BattleSceneCaller.ADV:
				GameData.current.recordData.battleNum	+= 1;
				if(startParam._sceneCaller == BattleSceneCaller.PvP)
				{
					GameData.current.recordData.PvPNum	+= 1;
				}
				break;
			default: break;
			}
			// PvP can't be paused or sped up, so both buttons are disabled with their color
			// changed.
			if(startParam._sceneCaller == BattleSceneCaller.PvP)
			{
				_pauseButton.SetInteractiveWithColor(false);
				_speedButton.SetInteractiveWithColor(false);
			}


			// Runs on Unity's own coroutine, not the scheduler, so resource loading goes on even
			// before any tick has run.
			StartCoroutine(CoSetup());
		}

		private void Update()
		{
			// [NOTE] 初期化が完了していない場合処理なし
			if (sceneState == SceneState.BeforeInitialize) { return; }

			// [NOTE] 60Hz固定でTickする

			int deltaTimeMSec	= 1000 / 60;

			// Time.deltaTime is scaled, so a faster game speed gives more ticks per frame: at
			// timeScale 2 a 60 fps frame adds about 33 ms, which is two 16 ms ticks with 1 ms
			// left; at timeScale 0 nothing is added and the battle stops. The int cast drops the
			// fraction, so a 16.67 ms frame adds 16.
			int timeScaledFrameTimeMS	= (int)(Time.deltaTime * 1e3f);
			_updateTime	+= timeScaledFrameTimeMS;

			// Each tick is a fixed 0.016 s of scaled time; a ResetUpdateTime call from inside a
			// tick ends the loop early for this frame.
			while (_updateTime >= deltaTimeMSec)
			{
				_updateTime	-= deltaTimeMSec;
				Tick(0.016f, Time.timeScale);
			}

			if (_refereeModel != null) { _refereeModel.OnUpdate(); }
		}

		public override void OnEndScene()
		{
			Cleanup();

			_coroutineScheduler.StopAllCoroutines();

			Time.timeScale	= 1.0f;

			if (SingletoneMonoBehaviour<EffectManager>.instance != null) { SingletoneMonoBehaviour<EffectManager>.instance.StopAll(); }

			startParam.Clear();		// [NOTE] 住んだら明示的に初期化されるように。
		}
		#endregion


		/// <summary>
		/// ファイトに必要なリソースを読込み準備
		/// ファイト前演出が始まるまでウェイトします
		/// </summary>
		private IEnumerator CoSetup()
		{
			// Preloads race parameters and sprite data for every enemy, yielding between steps to
			// spread the work over frames; null slots are skipped.
			for(int i = 0; i < startParam._enemyDragonDataArray.Length; i++)
			{
				DragonData	dragonData	= startParam._enemyDragonDataArray[i];
				if(dragonData == null) { continue; }

				DragonVarietyParam.GetOrLoad(dragonData.race);
				DragonModel.FetchSpriteData(dragonData.race);
				yield return null;

				for (int iSP = 0; iSP < dragonData.specials.Length; iSP++)
				{
					var	mstSP	= dragonData.specials.GetData(iSP);
					if (mstSP == null || mstSP.id == App.MasterEnum.Special.None) { continue; }

					if (!string.IsNullOrEmpty(mstSP.effectPath))
					{
						// Playing and at once stopping each special's effect makes EffectManager
						// create it ahead of use; the path is recorded so Cleanup can destroy
						// those instances, and a shared path is recorded more than once.
						var	hash	= EffectManager.instance.Play(mstSP.effectPath, Vector3.zero);
						EffectManager.instance.Stop(hash, true);
						_instancedEffectPathes.Add(mstSP.effectPath);
					}
					if (!string.IsNullOrEmpty(mstSP.hitEffectPath))
					{
						var	hash	= EffectManager.instance.Play(mstSP.hitEffectPath, Vector3.zero);
						EffectManager.instance.Stop(hash, true);
						_instancedEffectPathes.Add(mstSP.hitEffectPath);
					}
					yield return null;
				}
			}
			// The battle sequence starts only once all enemy resources are loaded.
			coroutineScheduler.StartCoroutine(CoSequenceUpdate());
		}

		private System.Collections.Generic.List<string>	_instancedEffectPathes	= new System.Collections.Generic.List<string>();

		/// <summary>
		/// ファイト後のリソースの片付け
		/// </summary>
		private void Cleanup()
		{
			// Undoes CoSetup: destroys the effect instances by recorded path and unloads each
			// enemy race's sprite data.
			for(int i = 0; i < _instancedEffectPathes.Count; i++)
			{
				EffectManager.instance.DestoryInstancies(_instancedEffectPathes[i]);
			}
			for(int i = 0; i < startParam._enemyDragonDataArray.Length; i++)
			{
				DragonData	dragonData	= startParam._enemyDragonDataArray[i];
				if(dragonData == null) { continue; }
				DragonModel.UnloadSpriteData(dragonData.race);
			}
		}

		//------------------------------------------------------------------

		private IEnumerator CoRefereeAnimation()
		{
			// Plays the referee's signal motion until it ends and then returns to idle; with no
			// referee, as in a cave battle, it ends at once.
			if (_refereeModel != null)
			{
				_refereeModel.spriteCtrl.Play(AnimationName.Battle_LAttack);
				yield return new WaitWhile(() => _refereeModel.spriteCtrl.IsPlaying(AnimationName.Battle_LAttack));

				_refereeModel.spriteCtrl.Play(AnimationName.Battle_Idle);
			}
		}

		/// <summary>
		/// One state machine for the whole match: each pass of the loop runs the case for the
		/// current _sequence, and a case moves on by assigning _sequence and breaking. It runs on
		/// the scheduler, so its waits count battle ticks and freeze when ticks stop.
		/// </summary>
		private System.Collections.IEnumerator CoSequenceUpdate()
		{
			VarietyParam			vp				= VarietyParam.instance;


			while (true)
			{
				switch (_sequence)
				{
					case BattleSequence.Initial:
						// [NOTE] フェーダーに隠れて再生
						var	bgm	= (_roundOfFinal > 0) ? MasterEnum.BGM.Battle : MasterEnum.BGM.BattleClimax;
						SingletoneMonoBehaviour<AudioManager>.instance.PlayBGM(bgm);
						SingletoneMonoBehaviour<ScreenFadeSystem>.instance.IN();

						while (SingletoneMonoBehaviour<ScreenFadeSystem>.instance.status != ScreenFadeSystem.Status.FadeIN_Completely)
						{
							yield return null;
						}

						// Arena battles may show tutorials before combat; each shows only if not
						// yet seen and the battle waits while it is on screen.
						if (startParam._sceneCaller == BattleSceneCaller.Areana)
						{
							if	( StoryUICtrl.instance.ShowTutorialIfNeverShow(MasterEnum.Tutorial.Tutorial_006) )
							{
								while	( StoryUICtrl.instance.showingTutorial )
								{
									yield return null;
								}
							}
							if	( startParam._mstWrapper != null && startParam._mstWrapper.rank == AreanaRank.C )
							{
								if	( StoryUICtrl.instance.ShowTutorialIfNeverShow(MasterEnum.Tutorial.Tutorial_010) )
								{
									while	( StoryUICtrl.instance.showingTutorial )
									{
										yield return null;
									}
								}
							}
						}

						_dragonCtrls[0].abilityCtrl.DisplayOnBattleStart();
						_dragonCtrls[1].abilityCtrl.DisplayOnBattleStart();

						_sequence	= BattleSequence.RoundStart;
						break;

					case BattleSequence.RoundStart:
						// Each round clears the finish cause and tells both dragons' special
						// controllers that a round is starting.
						UpdateRoundInfoText();
						_roundFinishCause	= RoundFinishCause.None;
						_dragonCtrls[0].specialCtrl.OnRoundStart();
						_dragonCtrls[1].specialCtrl.OnRoundStart();

						//--------------------
						// [NOTE] 出現演出

						if (_round == 0)
						{
							// 1回目は最初のドラゴンの出現演出終了を待って、少し間をおいて、もう1体出す

							bool	finish1	= false;
							// In the first round the order is chosen with UnityEngine.Random, not
							// BattleRandom, so the appearance order does not come from the battle
							// seed; the second dragon starts after a random delay, and both must
							// finish before moving on.
							bool	finish2	= false;
							int		index1	= Random.value < 0.5f ? 0 : 1;
							int		index2	= (index1 + 1) % 2;

							coroutineScheduler.StartCoroutine(CoUpdate_Appear(index1, () => { finish1 = true; }));

							float	delayTime	= Random.Range(vp.BattleDragonAppearDelayMin, vp.BattleDragonAppearDelayMax);
							yield return new BattleWaitForSeconds(delayTime);

							coroutineScheduler.StartCoroutine(CoUpdate_Appear(index2, () => { finish2 = true; }));

							while ((finish1 == false) || (finish2 == false)) { yield return null; }
						}
						else
						{
							// 2回目以降は出現していないドラゴンが出現する。これはすぐ終わる。

							bool	finish	= false;
							// In later rounds only the right slot appears, since the player's
							// dragon stays on screen.
							coroutineScheduler.StartCoroutine(CoUpdate_Appear(1, () => { finish = true; }));

							while (finish == false) { yield return null; }
						}

						//--------------------
						// [NOTE] 戦闘開始が表示されて、ドーンと始まる。

						EffectManager.instance.Play(MasterEnum.Effect.BattleRoundStart, Vector3.zero, false);
						// Waits for the round start effect to end before the start sound and
						// effect play.
						while (EffectManager.instance.IsPlaying(MasterEnum.Effect.BattleRoundStart)) { yield return null; }

						SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.BattleStart);
						EffectManager.instance.Play(MasterEnum.Effect.BattleStart, Vector3.zero, false);
						yield return new BattleWaitForSeconds(vp.BattleOpeningWaitTime);

						// NOTE: Battle開始時の吹き出しは2体同時にしか出ないことが判明
						coroutineScheduler.StartCoroutine(CoRefereeAnimation());
						// Both breeders show the round start balloon together; the right one is
						// skipped when no enemy rod was given.
						_breederCtrls[0].SetBalloon(BreederCtrl.BalloonType.RoundStart);
						if (_breederCtrls[1] != null)
						{
							_breederCtrls[1].SetBalloon(BreederCtrl.BalloonType.RoundStart);
						}

						// Zeroed before combat so the time spent on the opening does not turn into
						// catch-up ticks.
						ResetUpdateTime();

						//--------------------
						// [NOTE] 戦闘開始

						_sequence	= BattleSequence.InCombat;
						break;

					case BattleSequence.InCombat:
						// While fighting, the coroutine only yields; CheckBattleEnd or
						// StartReviveSequence changes the state from outside.
						yield return null;
						break;

					// Waits until the breeder at the stored loser index has no skill active,
					// flashes white for 0.3 s, then heals the dragon on _reviveSide by
					// _reviveHealRate and waits for the HP gauge before combat resumes.
					case BattleSequence.Revive:
						// アビリティ発動中はここで待つ
						yield return new WaitWhile(() => _breederCtrls[_roundLooserIndex].skillStatus != BreederSkillStatus.None);

						// 1. 画面全体に白いフラッシュをさせる
						float	duration	= 0.3f;
						instance.TweenFullScreenImage(Color.white, 1.0f, 0.0f, duration);
						yield return new BattleWaitForSeconds(duration);

						if (_refereeModel != null) { _refereeModel.spriteCtrl.Play(AnimationName.Battle_Idle); }

						// 2.2 ドラゴンが復活する瞬間を演出する
						{
							DragonCtrl	reviveDragon	= _dragonCtrls[(int)_reviveSide];
							reviveDragon.PlaySpriteAnim(AnimationName.Battle_Idle, false, false);
							reviveDragon.Heal(_reviveHealRate);
							reviveDragon.PlayHealEffect();
							yield return new BattleWaitForSeconds(vp.HPGuageAnimDuration);
						}

						_sequence	= BattleSequence.InCombat;
						break;

					case BattleSequence.FinishEffect:
						// For a win or loss by defeat, the game slows to BattleTodomeTimeScale for
						// BattleTodomeTime of real time, since scaled waits would stretch, and
						// then goes back to the chosen speed.
						if (_result != CombatResult.Draw)
						{
							if (_roundFinishCause == RoundFinishCause.Defeat)
							{
								// [NOTE] TODOME！
								SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.TODOME);
								int	effHash	= SingletoneMonoBehaviour<EffectManager>.instance.Play(MasterEnum.Effect.BattleSaturated, true);
								Time.timeScale	= vp.BattleTodomeTimeScale;
								yield return new BattleWaitForSecondsRealTime(vp.BattleTodomeTime);
								SingletoneMonoBehaviour<EffectManager>.instance.Stop(effHash, true);
								UpdateTimeScaleByGameSpeed();
								// [NOTE] 地面にドラゴンが叩きつけられるときにドラゴンの床衝突音とほぼ同タイミングで歓声が街から聞こえてくる
								SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.Audience);
							}

							// [NOTE] ドラゴンのアクションがDoneでないと更新が止まるので。。。
							while (!_dragonCtrls[_roundWinnerIndex].IsActionDone()) { yield return null; };
							// Waits for the winner to end its action, then plays the loser's death
							// animation with its landing effect and sound, and waits for that
							// action to end as well.
							_dragonCtrls[_roundLooserIndex].PlaySpriteAnim(AnimationName.Battle_Dead, false, true);
							SingletoneMonoBehaviour<EffectManager>.instance.Play(MasterEnum.Effect.DragonLanding, _dragonCtrls[_roundLooserIndex].footPos);
							SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.DragonLanding);
							while (!_dragonCtrls[_roundLooserIndex].IsActionDone()) { yield return null; }
						}

						// Time-up ends add their own effect and a fixed wait of 2.5 s.
						if(_roundFinishCause == RoundFinishCause.Timeup)
						{
							SingletoneMonoBehaviour<EffectManager>.instance.Play(MasterEnum.Effect.BattleTimeupEnd, false);
							yield return new BattleWaitForSeconds(2.5f);
						}
						if (_refereeModel != null)
						{
							// The referee idles on a draw and otherwise shows Victory when the
							// left side won and Defeat when the right side won.
							var	anmName	= AnimationName.Battle_Idle;
							if (_result != CombatResult.Draw)
							{
								anmName	= (_roundWinnerIndex == 0) ? AnimationName.Battle_Victory : AnimationName.Battle_Defeat;
							}
							_refereeModel.spriteCtrl.Play(anmName);
						}

						yield return new BattleWaitForSeconds(vp.BattleDeadMotionWaitTime);
						// Except for a draw, the end waits for the loser's death animation to
						// stop.
						if (_result != CombatResult.Draw)
						{
							// 自然死以外は敗者の死亡アニメーションの終了を待つ
							yield return new WaitWhile(() => _dragonCtrls[_roundLooserIndex].dragonModel.spriteCtrl.IsPlaying());
						}
						// The next state is set before the dead-skill wait, but it only runs after
						// this case breaks.
						_sequence	= BattleSequence.OutLooser;

						if (_roundFinishCause == RoundFinishCause.Defeat && _breederCtrls[_roundLooserIndex] != null)
						{
							_breederCtrls[_roundLooserIndex].CheckTriggeredDeadSkill();
							// After a defeat the loser's breeder may trigger a skill on death, and
							// the sequence waits while it is running and the rod trigger type is
							// Dead.
							yield return new WaitWhile(() => _breederCtrls[_roundLooserIndex].skillStatus != BreederSkillStatus.None && _breederCtrls[_roundLooserIndex].IsRodTriggerTypeDead());
						}
						break;

					case BattleSequence.OutLooser:
						// Climax means the round just played is the second to last; with three
						// rounds (_roundOfFinal 2) that is round 1, where the BGM fades out over 2
						// s and BattleClimax starts on the move to RoundBreak.
						bool	climax		= _round == (_roundOfFinal - 1);

						if (climax)
						{
							SingletoneMonoBehaviour<AudioManager>.instance.PlayBGM(MasterEnum.BGM.None, 2.0f);
						}

						// ---[NOTE] ラスト戦以外での、敗北したドラゴンの退場演出---

						if (_roundLooserIndex == 1 && _round != _roundOfFinal)
						{
							// Only an enemy that loses before the last round leaves as a light
							// ball; the ball waits out the first two parameters and then moves up
							// off screen over the third, while the dragon fades to white and is
							// hidden.
							DragonCtrl	looserDragonCtrl	= _dragonCtrls[_roundLooserIndex];
							int			hash	= SingletoneMonoBehaviour<EffectManager>.instance.Play(MasterEnum.Effect.BattleDeathLightBall, looserDragonCtrl.deathLightBallPos);
							var			effTrans	= SingletoneMonoBehaviour<EffectManager>.instance.GetTransform(hash);
							/*	発光はドラゴンの半透明処理などでスピード調整。自然と上に行くようにして
								発光終了とほぼ同時に上に行くようにして滑らかに画面外に飛び出す	*/
							var	dotSeq				= DOTween.Sequence();
							dotSeq.PrependInterval(vp.BattleDeathLightBallParam1 + vp.BattleDeathLightBallParam2);
							dotSeq.Append(effTrans.DOLocalMoveY(1000.0f, vp.BattleDeathLightBallParam3));

							// [NOTE] 発光終了を待つ
							yield return new BattleWaitForSeconds(vp.BattleDeathLightBallParam1);

							SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.BattleDeathLightIn);
							looserDragonCtrl.dragonModel.spriteCtrl.FadeTintColor(new Color(5.0f, 5.0f, 5.0f, 0.0f), vp.BattleDeathLightBallParam2 - 0.1f, Ease.InOutQuart);
							looserDragonCtrl.dragonModel.shadowRenderer.DOFade(0.0f, vp.BattleDeathLightBallParam2 - 0.1f).SetEase(Ease.InOutQuart);

							yield return new BattleWaitForSeconds(vp.BattleDeathLightBallParam2);

							// 審判「とった！さらば。」
							if(_refereeModel != null) { _refereeModel.spriteCtrl.Play(AnimationName.Battle_SpecialBuff); }

							// ドラゴンを画面から隠す
							looserDragonCtrl.SetVisibility(false);

							// ---演出の終了を待つ---
							SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.BattleDeathLightOut);
							yield return new BattleWaitForSeconds(vp.BattleDeathLightBallParam4);

							// ドラゴンの色を戻しておく
							looserDragonCtrl.dragonModel.spriteCtrl.SetTintColor(Color.white);
							looserDragonCtrl.dragonModel.shadowRenderer.color	= Color.white;
						}

						// ---ラストラウンドかによって次のステートを変更する---

						switch (_result)
						{
						// A win on the last round plays the win BGM and poses and then ends; a win
						// before it goes to RoundBreak.
						case CombatResult.Win:
							if (_round == _roundOfFinal)
							{
								yield return new BattleWaitForSeconds(vp.BattleClearBGMPlayDelay);

								SingletoneMonoBehaviour<AudioManager>.instance.PlayBGM(MasterEnum.BGM.BattleWinIntro);
								SingletoneMonoBehaviour<AudioManager>.instance.SetReservedPlayBGM(MasterEnum.BGM.BattleWinLoop);

								// 鞭を先に設定しないとファンファーレが0.1秒遅れてしまう。
								if (_breederCtrls[_roundWinnerIndex] != null) { _breederCtrls[_roundWinnerIndex].spriteCtrl.Play(AnimationName.Battle_Win); }
								// Both breeder poses are set before the winner's dragon animation
								// and voice so the win fanfare is not delayed; the loser drops its
								// rod.
								if (_breederCtrls[_roundLooserIndex] != null) { _breederCtrls[_roundLooserIndex].spriteCtrl.Play(AnimationName.Battle_Dead); _breederCtrls[_roundLooserIndex].DropRod(); }
								_dragonCtrls[_roundLooserIndex].AddPolygonCollider();
								_dragonCtrls[_roundWinnerIndex].PlaySpriteAnim(AnimationName.Battle_Win, false, false);
								SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(_dragonCtrls[_roundWinnerIndex].dragonData.raceData.voice1);

								yield return new BattleWaitForSeconds(vp.BattleClearEffectPlayDelay);
								EffectManager.instance.Play(MasterEnum.Effect.BattleWinEnd, false);
								SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.BattleClear);

								_sequence	= BattleSequence.Ending;
							}
							else
							{
								_sequence	= BattleSequence.RoundBreak;
								if (climax)
								{
									SingletoneMonoBehaviour<AudioManager>.instance.PlayBGM(MasterEnum.BGM.BattleClimax);
								}
							}

							break;
						// A loss always ends the match, whatever the round, with the lose BGM and
						// poses.
						case CombatResult.Lose:
							yield return new BattleWaitForSeconds(vp.BattleClearBGMPlayDelay);

							SingletoneMonoBehaviour<AudioManager>.instance.PlayBGM(MasterEnum.BGM.BattleLose);
							// 鞭を先に設定しないとファンファーレが0.1秒遅れてしまう。
							if (_breederCtrls[_roundWinnerIndex] != null) { _breederCtrls[_roundWinnerIndex].spriteCtrl.Play(AnimationName.Battle_Win); }
							if (_breederCtrls[_roundLooserIndex] != null) { _breederCtrls[_roundLooserIndex].spriteCtrl.Play(AnimationName.Battle_Dead); _breederCtrls[_roundLooserIndex].DropRod(); }
							_dragonCtrls[_roundLooserIndex].AddPolygonCollider();
							_dragonCtrls[_roundWinnerIndex].PlaySpriteAnim(AnimationName.Battle_Win, false, false);
							SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(_dragonCtrls[_roundWinnerIndex].dragonData.raceData.voice1);

							yield return new BattleWaitForSeconds(vp.BattleClearEffectPlayDelay);
							EffectManager.instance.Play(MasterEnum.Effect.BattleLooseEnd, false);

							_sequence	= BattleSequence.Ending;
							break;
						// A draw reuses the lose BGM but plays its own end effect.
						case CombatResult.Draw:
							SingletoneMonoBehaviour<AudioManager>.instance.PlayBGM(MasterEnum.BGM.BattleLose);
							yield return new BattleWaitForSeconds(vp.BattleClearEffectPlayDelay);
							EffectManager.instance.Play(MasterEnum.Effect.BattleDrawEnd, false);

							_sequence	= BattleSequence.Ending;
							break;
						}

						break;

					case BattleSequence.RoundBreak:
						// Between rounds the enemy slot is hidden, the player's dragon is healed
						// and its high-tension ability is checked; the round then moves on and the
						// enemy controller is reset with the next entry. RoundBreak is only
						// reached when _round is below _roundOfFinal, so that entry is one of the
						// counted non-null ones.
						_dragonCtrls[1].SetVisibility(false);
						_dragonCtrls[0].HealRoundBreak();
						_dragonCtrls[0].abilityCtrl.CheckHightension();

						yield return new BattleWaitForSeconds(vp.HPGuageAnimDuration);

						_round++;

						_dragonCtrls[1].ResetDragon(startParam._enemyDragonDataArray[_round]);
						_sequence		= BattleSequence.RoundStart;
						break;

					case BattleSequence.Ending:
						// After the scene change is requested, the coroutine yields forever so the
						// switch never runs a case again.
						yield return new BattleWaitForSeconds(vp.BattleEndingWaitTime);

						GotoNextScene();
						Debug.Log("waiting goto next scene.");
						while(true)
						{
							yield return null;
						}
				}
			}
		}

		/// <summary>
		/// Shows one dragon's entrance: the appear animation starts, the dragon is shown three
		/// scheduler steps later, and after 0.5 s the race's voice plays. When the animation ends,
		/// the landing sound and effect depend on the race class, Ground or other, and callback
		/// then reports that it is done.
		/// </summary>
		private IEnumerator CoUpdate_Appear(int index, System.Action callback)
		{
			_dragonCtrls[index].PlayAppearAnim();

			yield return null;
			yield return null;
			yield return null;
			_dragonCtrls[index].SetVisibility(true);
			yield return new BattleWaitForSeconds(0.5f);

			var	race		= _dragonCtrls[index].dragonData.race;
			var	raceData	= MasterData.DragonRace.Select(race);

			SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(raceData.voice1);

			while (!_dragonCtrls[index].CheckEndOfAppearAnim()) { yield return null; }

			if	( raceData.klass == MasterEnum.DragonClass.Ground )
			{
				SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.DragonLanding);
				EffectManager.instance.Play(MasterEnum.Effect.DragonLanding, _dragonCtrls[index].footPos);
			}
			else
			{
				SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.DragonLandingWing);
				EffectManager.instance.Play(MasterEnum.Effect.DragonLandingWing, _dragonCtrls[index].footPos);
			}

			callback();
		}


		/// <summary>
		/// いずれかのドラゴン が死亡しているかどうか
		/// </summary>
		/// <returns> いずれか ドラゴン が死亡しているか </returns>
		public bool IsAnyDragonDead()
		{
			// True when either side's dragon is no longer alive.
			for (int i = 0; i < TeamMaxNum; i++)
			{
				if (!_dragonCtrls[i].isAlive)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// True while either dragon has an action still running.
		/// </summary>
		public bool IsAnyDragonActioning()
		{
			for (int i = 0; i < TeamMaxNum; i++)
			{
				if (!_dragonCtrls[i].IsActionDone()) { return true; }
			}

			return false;
		}

		/// <summary>
		/// Skips sides with no breeder and is true while any breeder skill is in the Processing
		/// state.
		/// </summary>
		public bool IsAnyBreederSkillProcessing()
		{
			for (int i = 0; i < TeamMaxNum; i++)
			{
				if (_breederCtrls[i] == null) { continue; }
				if (_breederCtrls[i].skillStatus == BreederSkillStatus.Processing) { return true; }
			}
			return false;
		}

		/// <summary>
		/// バトル の進行を監視し、終了条件を満たしているかを判定し
		/// バトルを終了するか、定期処理を実行してバトルを進める
		/// </summary>
		private void Tick(float scaledDeltaTime, float timeScale)
		{
			// The fixed tick length is kept for deltaTime readers and passed to the breeders and
			// dragons.
			_deltaTime	= scaledDeltaTime;

			// Unscaled time is scaled time divided by timeScale, so a 0.016 s tick at timeScale 2
			// gives 0.008 s; a timeScale near 0 gives 0 to avoid dividing by it.
			float	unscaledDeltaTime	= Mathf.Approximately(timeScale, 0.0f) ? 0.0f : (scaledDeltaTime / timeScale);

			// ---[NOTE] 定期処理---
			_coroutineScheduler.UpdateAllCoroutines(unscaledDeltaTime, timeScale);

			for (int i = 0; i < _breederCtrls.Length; i++)
			{
				if (_breederCtrls[i] == null) { continue; }
				_breederCtrls[i].Tick(_deltaTime);
			}

			for (int i = 0; i < _dragonCtrls.Length; i++)
			{ 
				_dragonCtrls[i].Tick(_deltaTime);
			}

			CheckBattleEnd();
		}

		/// <summary>
		/// バトル の終了を判定します。
		/// 終了条件を満たしている場合は敗者の死亡演出とファンファーレを開始させます
		/// </summary>
		private void CheckBattleEnd()
		{
			// Ends the round at most once, since the first result moves _sequence off InCombat and
			// later calls return here.
			if (_sequence != BattleSequence.InCombat) { return; }
			{
				// [NOTE] 勝利遷移を起こす。
				System.Action<int, int>	winnerLoserAction	= (winnerIndex, loserIndex) =>
				{
					// The lambda stops the loser's action and sets the result: in PvP a winner of
					// -1 is a draw, and otherwise the result depends on whether the winner is the
					// local side; outside PvP only index 0 counts as a win, so any other index,
					// including -1, gives Lose.
					if (loserIndex >= 0) { _dragonCtrls[loserIndex].StopActionCoroutine(); }
					if(startParam._sceneCaller == BattleSceneCaller.PvP)
					{
						if(winnerIndex < 0)
						{
							_result	= CombatResult.Draw;
						}
						else
						{
							_result = (winnerIndex == (int)startParam._localPlayerSide) ? CombatResult.Win : CombatResult.Lose;
						}
					}
					else
					{
						_result	= (winnerIndex == 0) ? CombatResult.Win : CombatResult.Lose;
					}
					_roundWinnerIndex		= winnerIndex;
					_roundLooserIndex		= loserIndex;
					_sequence				= BattleSequence.FinishEffect;
				};

				// A retire, set by the pause dialog, always gives the round to the right side.
				if (_roundFinishCause == RoundFinishCause.Retire)
				{
					Debug.Log("[CheckBattleEnd] Player Retired");
					winnerLoserAction(1, 0);
					return;
				}

				var		player	= _dragonCtrls[0].status;
				var		enemy	= _dragonCtrls[1].status;
				// The player's HP is checked first, so if both reach 0 on the same tick the player
				// loses; the cause is set to Defeat after the result.
				if (player.HP == 0.0f)
				{
					Debug.Log("[CheckBattleEnd] Player Dead");
					winnerLoserAction(1, 0);
					_roundFinishCause	= RoundFinishCause.Defeat;
				}
				else if (enemy.HP == 0.0f)
				{
					Debug.Log("[CheckBattleEnd] Enemy Dead");
					winnerLoserAction(0, 1);
					_roundFinishCause	= RoundFinishCause.Defeat;
				}
				else if (!TimeProgressStopped)		// バトル中は時間が0にならない =TimeProgressStoppedを紐付け
				{
					// The round timer only runs on combat ticks while time progress is not
					// stopped, so it is paused during effects, revives and other states.
					_roundTime.Update(_deltaTime);
					if (_roundTime.time <= 0.0f)
					{
						_roundFinishCause	= RoundFinishCause.Timeup;
						// On time-up the player loses, except for PvP and AutoBattlePrepare, which
						// compare floored HP percentages.
						switch (startParam._sceneCaller)
						{
						default:
							Debug.Log("[CheckBattleEnd] Time is up. Even and Player Lose");
							winnerLoserAction(1, 0);
							break;
						case BattleSceneCaller.PvP:
						case BattleSceneCaller.AutoBattlePrepare:
							// The floor makes near-equal HP a draw: 0.456 and 0.459 both give 45.
							var		playerHPRate	= Mathf.FloorToInt(player.HPRate * 100.0f);		// [NOTE] 切り捨て切り上げの関係上この式
							var		enemyHPRate		= Mathf.FloorToInt(enemy.HPRate * 100.0f);
							if (playerHPRate > enemyHPRate)
							{
								Debug.Log("[CheckBattleEnd] Time is up. Left Win");
								winnerLoserAction(0, 1);
							}
							else if (playerHPRate < enemyHPRate)
							{
								Debug.Log("[CheckBattleEnd] Time is up. Right Win");
								winnerLoserAction(1, 0);
							}
							else
							{
								Debug.Log("[CheckBattleEnd] Time is up. Even and Draw");
								winnerLoserAction(-1, -1);
							}
							break;
						}
					}
				}
			}
		}

		#region	---Event---
		/// <summary>
		/// Pausing works only during combat and only once; timeScale 0 stops Update from adding
		/// ticks, so the scheduler's coroutines freeze, while the dialog coroutine runs on Unity's
		/// own coroutine.
		/// </summary>
		private void OnClickPauseButton()
		{
			if (_sequence != BattleSequence.InCombat) { return; }	// [NOTE] 戦闘中以外でポーズボタンを押下できないように（ポーズボタンを押下することでリザルト表示がおかしくなるため）ガード
			if (pause) { return; }

			SetPause(PauseFlag.PauseButton, true);
			Time.timeScale	= 0.0f;
			StartCoroutine(CoOnClickPauseButton());
		}

		/// <summary>
		/// Loops until the player resumes or retires: "No" in the pause dialog asks for a retire
		/// confirmation, a refusal opens the pause dialog again, and tutorials show a message and
		/// resume instead of retiring. The referee is hidden while the dialog is open.
		/// </summary>
		private IEnumerator CoOnClickPauseButton()
		{
			if (_refereeModel != null) { _refereeModel.spriteCtrl.SetVisibility(false); }

			while	( true )
			{
				PauseDialogWindow.OpenYesNo
				( LTX.Battle_PauseDialogYouName, LTX.Battle_PauseDialogOpponentName
				, _dragonCtrls[0], _dragonCtrls[1]
				, _breederCtrls[0].rodData, _breederCtrls[1] != null ? _breederCtrls[1].rodData : null
				);
				yield return new WaitWhile(() => PauseDialogWindow.result == PauseDialogWindow.Result.None);

				if	( PauseDialogWindow.result == PauseDialogWindow.Result.Yes )
				{
					break;
				}
				else
				{
					if	( GameData.current.IsInTutorial() )
					{
						yield return DialogWindow.CoOpenYes(LTX.Battle_RefuseRetireInTutorial);
						break;
					}
					yield return DialogWindow.CoOpenYesNo(LTX.Battle_ConfirmRetire);
					if	( DialogWindow.result == DialogWindow.Result.No ) { continue; }

					// Sets the cause before calling CheckBattleEnd so that it takes the retire
					// branch at once, while the state is still InCombat.
					_roundFinishCause	= RoundFinishCause.Retire;
					CheckBattleEnd();
					break;
				}
			}

			// Unpausing restores the chosen speed and zeroes the accumulator so the paused time
			// does not turn into ticks.
			SetPause(PauseFlag.PauseButton, false);
			UpdateTimeScaleByGameSpeed();

			if (_refereeModel != null) { _refereeModel.spriteCtrl.SetVisibility(true); }
		}
		#endregion

		#region バトルシーンから次のシーンへ
		/// <summary>
		/// Routes by caller: ADV writes a cave win or loss into the adventure result and returns to
		/// World, PvP reports the local side's dragon and whether it differs from the current
		/// dragon, and AutoBattlePrepare stores a CRC of the result and both final HP values.
		/// </summary>
		private void GotoNextScene()
		{
			ResultCtrl.startParam._dragonRace	= GetDragonCtrl(0).dragonData.race;

			switch (startParam._sceneCaller)
			{
				default:
					ResultCtrl.startParam._won	= (_result == CombatResult.Win);
					ResultCtrl.startParam._mstWrapper	= startParam._mstWrapper;
					SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(SceneName.Result);
					break;

				case BattleSceneCaller.ADV:
					startParam._caveADVResult.caveBattleResult	= (_result == CombatResult.Win) ? ADVResult.CaveBattleResult.Win : ADVResult.CaveBattleResult.Lose;
					SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(SceneName.World);
					break;

				case BattleSceneCaller.PvP:
					ResultCtrl.startParam._fromPvP	= true;
					int			dragonIndex			= (startParam._localPlayerSide == Side.Left) ? 0 : 1;
					DragonData	dragonData			= GetDragonCtrl(dragonIndex).dragonData;
					ResultCtrl.startParam._dragonRace	= dragonData.race;
					ResultCtrl.startParam._won			= (_result == CombatResult.Win);
					ResultCtrl.startParam._pvpMemberDragon	= (GameData.current.currentDragon != dragonData);
					SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(SceneName.Result);
					break;

				case BattleSceneCaller.BattlePrepare:
					SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(SceneName.BattlePrepare);
					break;

				case BattleSceneCaller.AutoBattlePrepare:
					AutoBattlePrepare.AutoBattlePrepareCtrl.previousBattleCRC	= BattleRandom.CalcCRC((int)_result, _dragonCtrls[0].status.HP, _dragonCtrls[1].status.HP);
					SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(SceneName.AutoBattlePrepare);
					break;
			}
		}
		#endregion


		#region	---Event---

		// [NOTE] バトル速度ボタンを押した際のイベント処理
		private void OnClickGameSpeedButton()
		{
			// Cycles through the speed table and wraps to index 0 after the last entry.
			_selectedGameSpeed				= (_selectedGameSpeed + 1) % (VarietyParam.instance.BattleGameSpeedArray.Length);
			Debug.Log("GameSpeed Changed -> " + VarietyParam.instance.BattleGameSpeedArray[_selectedGameSpeed]);

			UpdateTimeScaleByGameSpeed();
			UpdateBattleSpeedButtonLabel();
		}

		// [NOTE] バトル速度を設定値に反映する
		private void UpdateTimeScaleByGameSpeed()
		{
			// Also zeroes the tick accumulator, so ticks already owed at the old speed are
			// dropped.
			Time.timeScale	= VarietyParam.instance.BattleGameSpeedArray[_selectedGameSpeed];
			ResetUpdateTime();
		}

		// [NOTE] バトル速度ボタンの文言を設定値に反映する
		private void UpdateBattleSpeedButtonLabel()
		{
			// Index 0 hides the multiplier label; any other index shows timeScale rounded, for
			// example "2" for 2.0.
			if (_selectedGameSpeed == 0)
			{
				_uiSpeedButtonLabelX.enabled	= false;
				_uiSpeedButtonLabelV.enabled	= false;
			}
			else
			{
				_uiSpeedButtonLabelX.enabled	= true;
				_uiSpeedButtonLabelV.enabled	= true;

				_uiSpeedButtonLabelV.text		= Mathf.RoundToInt(Time.timeScale).ToString();
			}
		}
		#endregion


		#region	---Method---
		/// <summary>
		/// Each flag is one bit, so several pause reasons can be set at once, and pause stays true
		/// until all of them are cleared.
		/// </summary>
		private void SetPause(PauseFlag flag, bool on)
		{
			if (on)
			{
				_pauseFlag	|= flag;
			}
			else
			{
				_pauseFlag	&= ~flag;
			}
		}

		/// <summary>
		/// Rounds are shown starting at 1, so _round 0 with _roundOfFinal 2 reads "Round 1/3".
		/// </summary>
		private void UpdateRoundInfoText()
		{
			_uiRoundInfoText.text	= string.Format("Round {0}/{1}", _round + 1, _roundOfFinal + 1);
		}
		#endregion
	}
}
