/*
 * A Unity ScriptableObject asset that holds tuning values for UI timing, battle, farewell rewards,
 * adventure, map effects, purchases and grow events, all as public serialized fields. Each field
 * carries a nested private attribute with a Japanese label. Callers reach one shared copy through
 * the static instance property. That property loads the asset from resources on first use and
 * caches it. Values stored in the asset replace the field initializers when it is deserialized, so
 * the defaults here only seed a newly created asset.
 */
using UnityEngine;
using System;

namespace App {
	/// <summary>
	/// Adds an entry to the editor's Assets/Create menu so a new asset can be made with these
	/// defaults. It must be saved under the resources path that instance loads, or the getter finds
	/// nothing.
	/// </summary>
	[CreateAssetMenu (menuName = "App/VarietyParam", order = 1000)]
	public class VarietyParam : ScriptableObject {

		// ========= EDITOR用の定義 ==================

		[FriendlyText("UI：レア度のテキストカラーコード")]
		public string[] RareLevelTextColorCodes;
		/// <summary>
		/// Has no default in code, so its contents come only from the saved asset, as do the colour
		/// codes above it.
		/// </summary>
		[FriendlyText("UI：レア度のテキスト")]
		public string[] RareLevelTexts;

		/// <summary>
		/// 各ランクのナッツ使用可能数
		/// </summary>
		[FriendlyText ("各ランクのナッツ使用可能数")]
		public App.Garden.FoodConsumeLimit[] FoodConsumeLimits;

		[FriendlyText("UI：デフォルトのフェードIN/OUT時間")]
		public float DefaultScreenFadeDuration = 0.3f;
		/// <summary>
		/// The label gives seconds per character: at 0.01, a 100-character message takes 1 second
		/// to appear.
		/// </summary>
		[FriendlyText("UI：メッセージテキスト送りSpeed（1文字あたり）")]
		public float MessageTextDuration = 0.01f;
		[FriendlyText ("UI：Scroll左右矢印のアニメーション距離")]
		public float ScrollArrowAnimationDist = 15f;
		[FriendlyText("UI：Scroll左右矢印のアニメーション時間")]
		public float ScrollArrowAnimationDuration = 0.3f;

		[FriendlyText("UI：BreederLevelアップSE再生時のディレイ")]
		public float BreederLevelUpSEDelay = 0.3f;
		[FriendlyText("UI：得意ステータスカラー")]
		public Color GoodStatusColor = Color.white;
		[FriendlyText("UI：不得意ステータスカラー")]
		public Color NotGoodStatusColor = Color.white;


		[FriendlyText ("バトル：制限時間")]
		public float RoundTimeLimit = 60f;

		/// <summary>
		/// Range only bounds the inspector slider to 0.01 to 10. Values assigned from code, or
		/// already saved in the asset, are not clamped by it.
		/// </summary>
		[FriendlyText ("バトル：攻撃までの待ち時間")]
		[Range (0.01f, 10f)]
		public float AttackWaitTime = 3f;

		[FriendlyText ("バトル：基本クリティカル発生率")]
		[Range (0f, 1f)]
		public float CriticalRate = 0.03f;
		/// <summary>
		/// Multiplier for critical hits: with the default of 3, a 100-damage hit becomes 300.
		/// </summary>
		[FriendlyText ("バトル：クリティカル時ダメージ補正値")]
		[Range (0f, 10f)]
		public float CriticalDamageRate = 3f;
		[FriendlyText("バトル：クリティカルFlashカラー")]
		public Color CriticalFlashColor = Color.white;

		[FriendlyText ("バトル：基本回避率")]
		[Range (0f, 1f)]
		public float AvoidRate = 0.01f;

		[Range (0f, 1f)]
		[FriendlyText ("バトル：攻撃補正値")]
		public float AttackAdjustRate = 0.25f;
		[FriendlyText ("バトル：通常攻撃（弱）ダメージ補正")]
		[Range (0f, 1f)]
		public float LowAttackDamageRate = 0.6f;
		[FriendlyText ("バトル：通常攻撃（強）ダメージ補正")]
		[Range (0f, 1f)]
		public float HighAttackDamageRate = 0.8f;
		[Range (0f, 1f)]
		[FriendlyText ("バトル：連撃時攻撃ダメージ補正")]
		public float RengekiAttackDamageRate = 0.6f;

		/// <summary>
		/// This value and RandomDamageRateMax bound the labelled damage fluctuation. With the
		/// defaults 0.9 and 1.1, a base of 100 spans 90 to 110, so keep Min at or below Max.
		/// </summary>
		[FriendlyText ("バトル：ダメージ補正の揺らぎ（最小）")]
		[Range (0f, 3f)]
		public float RandomDamageRateMin = 0.9f;
		[Range (0f, 3f)]
		[FriendlyText ("バトル：ダメージ補正の揺らぎ（最大）")]
		public float RandomDamageRateMax = 1.1f;

		[Range (0.1f, 3f)]
		[FriendlyText ("バトル：ダメージ表示時間")]
		public float DamageUIDisplayTime = 0.75f;

		/// <summary>
		/// Seven default entries. Per the label, the first three keep scale 1, and the scale then
		/// grows to 1.8 as hits pile up.
		/// </summary>
		[FriendlyText ("バトル：HIT数ごとのダメージスケール")]
		public float[] DamageUIScaleArray = new float[]{
			1f, 1f, 1f, 1.25f, 1.4f, 1.6f, 1.8f
		};

		[Range (0.1f, 5f)]
		[FriendlyText ("バトル：Regenの時間間隔")]
		public float RegenTimespan = 1f;

		[FriendlyText ("バトル：HPゲージ点滅のHP割合しきい値")]
		public float HPGuageBlinkStartThreshold = 0.2f;

		[FriendlyText ("バトル：HPゲージアニメーション時間")]
		[Range (0.01f, 1f)]
		public float HPGuageAnimDuration = 0.5f;

		/// <summary>
		/// Per the labels, the finishing blow runs the game at 0.3 speed for the time set in
		/// BattleTodomeTime below.
		/// </summary>
		[Range (0.01f, 1f)]
		[FriendlyText ("バトル：トドメ時のTimeScale")]
		public float BattleTodomeTimeScale = 0.3f;

		[FriendlyText ("バトル：トドメのスローモー時間")]
		[Range (0.01f, 3f)]
		public float BattleTodomeTime = 1f;

		[FriendlyText ("バトル：Opening待ち時間")]
		[Range (0.01f, 5f)]
		public float BattleOpeningWaitTime = 0.5f;

		[FriendlyText ("バトル：Ending待ち時間")]
		[Range (0.01f, 5f)]
		public float BattleEndingWaitTime = 0.5f;

		[Range (0.01f, 1f)]
		[FriendlyText ("バトル：RoundBreak時のHP回復率")]
		public float BattleRoundBreakHPHealRate = 0.5f;

		[Range (0.01f, 1f)]
		[FriendlyText ("バトル：死亡モーション時の待ち時間")]
		public float BattleDeadMotionWaitTime = 1.5f;

		/// <summary>
		/// The Min and Max delays have different slider ranges (up to 1 and up to 3). The inspector
		/// alone therefore does not keep Min at or below Max.
		/// </summary>
		[Range (0.05f, 1f)]
		[FriendlyText ("バトル：ドラゴン入場ディレイMin")]
		public float BattleDragonAppearDelayMin = 0.5f;
		[FriendlyText ("バトル：ドラゴン入場ディレイMax")]
		[Range (0.05f, 3f)]
		public float BattleDragonAppearDelayMax = 1.5f;

		[Range (0.05f, 5f)]
		[FriendlyText ("バトル：ClearBGM開始までのディレイ時間")]
		public float BattleClearBGMPlayDelay = 0.7f;

		[FriendlyText ("バトル：Clear表示開始までのディレイ時間")]
		[Range (0.05f, 5f)]
		public float BattleClearEffectPlayDelay = 0.7f;

		[FriendlyText ("バトル：必殺技ボタンが使用可能になった直後のフェードイン時間")]
		[Range (0.05f, 5f)]
		public float BattleSpecialButtonBlinkTime1 = 0.5f;
		[Range (0.05f, 5f)]
		[FriendlyText ("バトル：必殺技ボタン使用可能時のフェードアルファ下限")]
		public float BattleSpecialButtonBlinkTime2 = 0.4f;
		[Range (0.05f, 5f)]
		[FriendlyText ("バトル：必殺技ボタン使用可能時のフェード時間")]
		public float BattleSpecialButtonBlinkTime3 = 1.3f;

		[Range (0.05f, 10f)]
		[FriendlyText ("バトル：光の玉の出待ち時間")]
		public float BattleDeathLightBallParam1 = 1f;
		[Range (0.05f, 5f)]
		[FriendlyText ("バトル：光の玉に包まれるの待ち時間")]
		public float BattleDeathLightBallParam2 = 3f;
		[FriendlyText ("バトル：光の玉の移動時間")]
		[Range (0.05f, 5f)]
		public float BattleDeathLightBallParam3 = 0.5f;
		[Range (0.05f, 5f)]
		[FriendlyText ("バトル：光の玉退場待ち時間")]
		public float BattleDeathLightBallParam4 = 3f;

		[FriendlyText ("バトル：必殺技使用時の演出開始ディレイ")]
		public float BattleSpecialStartDelay = 0.5f;

		/// <summary>
		/// Orthographic size for the special-move zoom, bounded by the slider to 200 to 500. A
		/// smaller size shows a tighter view.
		/// </summary>
		[FriendlyText ("バトル：必殺技CameraZoom OrthographicSize")]
		[Range (200f, 500f)]
		public float BattleCameraZoomOrthoGraphicSize = 300f;

		[FriendlyText ("バトル：必殺技CameraZoom位置（自分と敵の間を割合指定）")]
		[Range (0f, 1f)]
		public float BattleCameraLookAtPos = 0.6f;

		[FriendlyText ("バトル：必殺技CameraZoomIN時間")]
		public float BattleCameraZoomInDuration = 0.5f;
		[FriendlyText ("バトル：必殺技CameraZoomOUT時間")]
		public float BattleCameraZoomOutDuration = 0.5f;
		/// <summary>
		/// The label treats this as a per-step move fraction, where 1 reaches the target at once
		/// and 0.2 eases toward it.
		/// </summary>
		[FriendlyText ("バトル：必殺技CameraZoomIN移動速度（1で一瞬）")]
		[Range (0.01f, 1f)]
		public float BattleCameraZoomInPosMoveRate = 0.2f;
		[Range (0.01f, 1f)]
		[FriendlyText ("バトル：必殺技CameraZoomOUT移動速度（1で一瞬）")]
		public float BattleCameraZoomOutPosMoveRate = 0.2f;

		[FriendlyText ("バトル：HIT数表示フェードイン時間")]
		[Range (0.01f, 2f)]
		public float BattleHitCountFadeInTime = 0.25f;

		[FriendlyText ("バトル：HIT数表示スライドイン距離")]
		public float BattleHitCountSlideInLength = 35f;
		[Range (0.01f, 5f)]
		[FriendlyText ("バトル：HIT数表示 表示時間")]
		public float BattleHitCountDisplayTime = 1f;

		[Range (0.01f, 2f)]
		[FriendlyText ("バトル：HIT数 継続時間")]
		public float BattleHitCountContinuesTime = 1f;

		[FriendlyText ("バトル：HITエフェクトの座標ランダム範囲")]
		public float BattleHitEffectRandomRange = 60f;


		[FriendlyText ("バトル：アビリティUIの出現アニメーション時間")]
		[Range (0.01f, 10f)]
		public float AbilityAppearAnimationDuration = 0.5f;

		[FriendlyText ("バトル：アビリティUIの非表示アニメーション時間")]
		[Range (0.01f, 10f)]
		public float AbilityDisappearAnimationDuration = 0.5f;
		[Range (0.01f, 10f)]
		[FriendlyText ("バトル：アビリティUIの表示持続時間")]
		public float AbilityDisplayDuration = 3f;


		/// <summary>
		/// Three default speed multipliers, 1, 2 and 3, one per entry.
		/// </summary>
		[FriendlyText ("バトル：ゲームスピード配列")]
		public float[] BattleGameSpeedArray = new float[] {
			1, 2, 3
		};

		/// <summary>
		/// Five entries rising from 1 to 1.4. The label ties them to the hit count.
		/// </summary>
		[FriendlyText ("バトル：HIT数に応じたダメージ倍率")]
		public float[] BattleHitCountDamgeCoefs = new float[]{
			1f,
			1.05f,
			1.15f,
			1.25f,
			1.4f
		};

		[FriendlyText ("バトル：ステータス変化アイコンの表示フェードIN時間")]
		[Range (0.01f, 2f)]
		public float StatusEffectIconFadeInDuration = 0.5f;

		[FriendlyText ("バトル：ステータス変化アイコンの表示フェードOUT時間")]
		[Range (0.01f, 2f)]
		public float StatusEffectIconFadeOutDuration = 0.5f;

		[FriendlyText ("バトル：ステータス変化テキスト表示ディレイ")]
		[Range (0.01f, 2f)]
		public float StatusEffectTextDelay = 0.1f;

		[FriendlyText ("バトル：ステータス変化テキスト表示フェードIN時間")]
		[Range (0.01f, 2f)]
		public float StatusEffectTextFadeInDuration = 0.5f;

		[Range (0.01f, 4f)]
		[FriendlyText ("バトル：ステータス変化テキスト表示時間")]
		public float StatusEffectTextDisplayDuration = 0.5f;

		[FriendlyText ("バトル：ステータス変化テキスト表示フェードOUT時間")]
		[Range (0.01f, 2f)]
		public float StatusEffectTextFadeOutDuration = 0.5f;

		[FriendlyText ("バトル：ステータス変化テキスト表示色（ポジティブ）")]
		public Color PositiveStatusEffectTextColor = Color.white;

		[FriendlyText ("バトル：ステータス変化テキストOutline表示色（ポジティブ）")]
		public Color PositiveStatusEffectTextOutlineColor = Color.white;

		[FriendlyText ("バトル：ステータス変化テキスト表示色（ネガティブ）")]
		public Color NegativeStatusEffectTextColor = Color.white;

		[FriendlyText ("バトル：ステータス変化テキストOutline表示色（ネガティブ）")]
		public Color NegativeStatusEffectTextOutlineColor = Color.white;

		[FriendlyText ("バトル：ステータス変化アイコン点滅開始残り時間")]
		public float StatusEffectIconBlinkRemainTime = 10f;

		/// <summary>
		/// Stored as an int, unlike most values here, with a default maximum of 100.
		/// </summary>
		[FriendlyText ("バトル：Rodゲージ最大値")]
		public int BreederSkillGuageMax = 100;

		/// <summary>
		/// Starts as a curve with no keys, so any usable shape must come from the saved asset. The
		/// same holds for the other AnimationCurve fields.
		/// </summary>
		[FriendlyText ("バトル：Rodゲージ加算倍率（攻撃時）")]
		public AnimationCurve BreederSkillRate_Attack = new AnimationCurve ();
		[FriendlyText ("バトル：Rodゲージ加算倍率（ダメージ時）")]
		public AnimationCurve BreederSkillRate_Damage = new AnimationCurve ();


		[FriendlyText ("バトル：BreederSkill演出開始ディレイ")]
		public float BreederSkillStartDelay = 0.5f;
		[FriendlyText ("バトル：BreederSkill開始エフェクト直後からロッド名表示までのディレイ")]
		public float BreederSkillStartDelay2 = 0.2f;
		[FriendlyText ("バトル：BreederSkillロッド名表示からゲージ消費開始までのディレイ")]
		public float BreederSkillStartDelay3 = 0.4f;

		[FriendlyText ("バトル：Breeder吹き出し表示時間")]
		public float BreederBalloonDisplayDuration = 2f;
		[FriendlyText ("バトル：Breeder吹き出しShakeStrength")]
		public float BreederBalloonShakeStrength = 5f;
		[FriendlyText ("バトル：Breeder吹き出しShakeVibrato")]
		public int BreederBalloonShakeVibrato = 15;

		[FriendlyText("バトル：敗北時ロッド投げ。重力")]
		public float LoserRodThrowGravity = 15f;
		/// <summary>
		/// The default (0, 1) already has unit length. The label describes it for a right-facing
		/// thrower.
		/// </summary>
		[FriendlyText("バトル：敗北時ロッド投げ。角度（右向き）")]
		public Vector2 LoserRodThrowAngle = new Vector2(0, 1);
		[FriendlyText("バトル：敗北時ロッド投げ。初期フォース")]
		public float LoserRodThrowForce = 500;
		[FriendlyText("バトル：敗北時ロッド投げ。初期角速度")]
		public float LoserRodThrowAnglurVelocity = 500;


		/// <summary>
		/// This array and the next three farewell arrays each hold six entries. By their labels
		/// they line up as one table keyed by rank. Changing the length of one without the others
		/// breaks that pairing.
		/// </summary>
		[FriendlyText ("お別れ：各ランクのプレゼント最大個数")]
		public int[] FarewellGoodsMaxNumEachRank = new int[] { 0, 2, 3, 5, 7, 9 };
		[FriendlyText ("お別れ：各ランクの動画広告リワード倍率")]
		public float[] FarewellAdMovieRewardRate = new float[] { 0, 1, 2, 3, 6, 10 };
		[FriendlyText ("お別れ：各ランクの増加契約ターン数")]
		public int[] FarewellIncreaseTurnEachRank = new int[] { 0, 0, 0, 1, 2, 5 };
		[FriendlyText ("お別れ：各ランクのブリーダー経験値")]
		public int[] FarewellBreederExpEachRank = new int[] { 200, 300, 400, 500, 600, 700 };
		[FriendlyText ("お別れ：宝箱バウンドカーブ")]
		public AnimationCurve FarewellBoxBoundCurve = new AnimationCurve();

		/// <summary>
		/// Six ascending entries from 0.05 to 0.8. The label ties them to the adventure clear
		/// count.
		/// </summary>
		[FriendlyText("冒険：冒険クリア数に応じたプレゼントアイテム抽選率テーブル")]
		public float[] ADVPresentLotteryRateTable = new float[] { 0.05f,0.1f,0.15f,0.2f,0.4f,0.8f };

		
		/// <summary>
		/// Integer durations for the three adventure boosters: 1, 3 and 2 by default.
		/// </summary>
		[FriendlyText("冒険：ガブリミートの効果時間")]
		public int ADVClickBooster1Effect = 1;
		[FriendlyText("冒険：ガブリミートDXの効果時間")]
		public int ADVClickBooster2Effect = 3;
		[FriendlyText("冒険：ハリーペッパーの効果時間")]
		public int ADVFastTimeSpendnerEffect = 2;
		[FriendlyText("冒険：風船君の落下スピード")]
		public float ADVBalloonFalloutSpeed = 50;
		[FriendlyText("冒険：風船君の上昇スピード")]
		public float ADVBalloonFlyAwaySpeed = 50;
		[FriendlyText("冒険：風船君の落下距離最小")]
		public float ADVBalloonFalloutDistMin = 300;
		[FriendlyText("冒険：風船君の落下距離最大")]
		public float ADVBalloonFalloutDistMax = 500;
		[FriendlyText("冒険：風船君のフワフワ範囲")]
		public float ADVBalloonFloatRange = 100;
		[FriendlyText("冒険：風船君のタップ可能半径N")]
		public float ADVBalloonTapRadiusN = 80;
		[FriendlyText("冒険：風船君のタップ可能半径R")]
		public float ADVBalloonTapRadiusR = 120;
		[FriendlyText("冒険：風船君のゴールド表示持続時間")]
		public float ADVBalloonMoneyTextDuration = 3;
		/// <summary>
		/// At the default of 100 per minute, skipping 30 minutes would be worth 3000 by this label.
		/// </summary>
		[FriendlyText("冒険：SKIP時の1分あたりの金額")]
		public int ADVSkipMoneyForMinute = 100;

		/// <summary>
		/// The start value of 2 sits above the stop value of 1, leaving a gap between the two
		/// tap-rate levels.
		/// </summary>
		[FriendlyText("冒険：wind2表示開始TapPerSeconds")]
		public float ADVWind2EffectStartTPS = 2;
		[FriendlyText("冒険：wind2表示停止TapPerSeconds")]
		public float ADVWind2EffectStopTPS = 1;

		[FriendlyText("冒険：ブリーダー経験値の係数")]
		public float ADVBreederExpCoef = 5f;
		
		[FriendlyText("冒険：ブリダニア ブリーダー経験値の係数")]
		public float ADVBreederExpCoefRare1 = 10f;

		[FriendlyText("冒険：洞窟バトルに負けた時にステータス上昇係数")]
		public float ADVCaveStatusGrowCoef = 0.5f;

		[FriendlyText("冒険：洞窟バトル開始演出での敵シルエットカラー")]
		public Color ADVCaveEnemySilhouetteColor = Color.black;

		[FriendlyText("地図：基本シェア回数")]
		public int MapShareLimitNum = 5;

		/// <summary>
		/// The four thresholds descend: 1.8, 1.2, 0.8, 0.5. There are five colours, one more than
		/// the thresholds, so the last colour is labelled for amounts below all four.
		/// </summary>
		[FriendlyText("地図：効果表示が超特大になる基準")]
		public float MapEffectAmountText1 = 1.8f;
		[FriendlyText("地図：効果表示が特大になる基準")]
		public float MapEffectAmountText2 = 1.2f;
		[FriendlyText("地図：効果表示が大になる基準")]
		public float MapEffectAmountText3 = 0.8f;
		[FriendlyText("地図：効果表示が中になる基準")]
		public float MapEffectAmountText4 = 0.5f;
		[FriendlyText("地図：効果表示が超特大の色")]
		public Color MapEffectAmountColor1 = Color.white;
		[FriendlyText("地図：効果表示が特大の色")]
		public Color MapEffectAmountColor2 = Color.white;
		[FriendlyText("地図：効果表示が大の色")]
		public Color MapEffectAmountColor3 = Color.white;
		[FriendlyText("地図：効果表示が中の色")]
		public Color MapEffectAmountColor4 = Color.white;
		[FriendlyText("地図：効果表示が小の色")]
		public Color MapEffectAmountColor5 = Color.white;

		[FriendlyText("地図：必殺技・アビリティの２個修得確率")]
		public float MapDoubleLearningRate = 0.5f;

		[FriendlyText("地図：モーシマイデスの大事な物取得確率")]
		public float MapCaveMorshmydeathContractItemRate = 0.5f;

		[FriendlyText("UI：UIOpen時のアニメーション秒数")]
		public float UiOpenAnimationDuration = 0.5f;

		[FriendlyText("UI：UIOpen時のスライド距離")]
		public float UIOpenSlidePixel = 100f;

		[FriendlyText("UI：UIOpen時のPunchカーブ")]
		public AnimationCurve WindowOpenPunchCurve = new AnimationCurve();

		[FriendlyText("バトルリザルト：ドラゴン勝利ポーズ時間")]
		public float BattleResultDragonPoseDuration = 2f;

		[FriendlyText("バトルリザルト：みんなでバトル勝利時のBP")]
		public int BattleResultBattlePointWin = 100;

		[FriendlyText("バトルリザルト：みんなでバトル敗北時のBP")]
		public int BattleResultBattlePointLose = 5;

		/// <summary>
		/// Five default gold amounts, rising from 10000 to 400000, one per entry.
		/// </summary>
		[FriendlyText("課金：各商品のゴールド")]
		public int[] PurchaseProductGold = new int[]{
			10000,
			30000,
			70000,
			150000,
			400000
		};

		[FriendlyText("BlinkCurvePreset：ListItemCursor")]
		public AnimationCurve BlinkCurvePresetListItemCursor = new AnimationCurve();

		[FriendlyText("BlinkCurvePreset：Exclamation")]
		public AnimationCurve BlinkCurvePresetExclamation = new AnimationCurve();

		[FriendlyText("イベント：ケンジャールの確率")]
		public int GrowEventHighDrugRate = 50;

		/// <summary>
		/// Integer weights whose entries differ in count across the four drug tables: 4, 3, 5 and
		/// 1. This one gives weight 0 to its first entry and 33 to each of the rest.
		/// </summary>
		[FriendlyText("イベント：新作の薬良い効果個数確率")]
		public int[] GrowEventNormalDrugGoodEffectRates = new int[]{
			0,
			33,
			33,
			33
		};
		[FriendlyText("イベント：新作の薬悪い効果個数確率")]
		public int[] GrowEventNormalDrugBadEffectRates = new int[]{
			33,
			33,
			33
		};
		/// <summary>
		/// Puts all 100 of its weight on the fifth entry. The bad-effect table below has a single
		/// entry of 100.
		/// </summary>
		[FriendlyText("イベント：ケンジャール良い効果個数確率")]
		public int[] GrowEventHighDrugGoodEffectRates = new int[]{
			0,
			0,
			0,
			0,
			100
		};
		[FriendlyText("イベント：ケンジャール悪い効果個数確率")]
		public int[] GrowEventHighDrugBadEffectRates = new int[]{
			100
		};

		//フレンドリーテキスト表示属性
		private class FriendlyTextAttribute : Attribute {

			/// <summary>
			/// Starts empty, but the constructor always overwrites it with the value passed in.
			/// </summary>
			private string _text = string.Empty;

			/// <summary>
			/// Stores the label given in each attribute usage on the fields above.
			/// </summary>
			public FriendlyTextAttribute(string text) {
				_text = text;
			}

			/// <summary>
			/// Read-only access to the stored label. Nothing in this class sets it after
			/// construction.
			/// </summary>
			public string text{
				get{ return _text; }
			}
		}


		// ========= パブリックI/F ==================

		/// <summary>
		/// インスタンスを取得（リソースからロード）
		/// </summary>
		public static VarietyParam instance {
			// Lazy accessor shared by every caller. The asset is loaded once and then served from
			// the static cache.
			get{
				// UnityEngine.Object overloads ==, so a destroyed or unloaded asset also compares
				// equal to null and triggers a reload. If the load yields null, the cache stays
				// empty and the next access tries again.
				if (_instance == null) {
					_instance = ResourceLoader.Load<VarietyParam>("Data/VarietyParam");
				}
				return _instance;
			}
		}
		/// <summary>
		/// Static cache behind instance. It is filled only by the getter.
		/// </summary>
		private static VarietyParam _instance = null;

	}
}
