/*
 * Shows the detail window for the location chosen on the world map: three course slots, a six-bar
 * status growth preview and a Next button that starts an adventure. OnOpen reads the static
 * choosedADVLocMaster, fills course slots from the location's ADV records and selects one.
 * SetSelectedItem moves the cursor, animates the growth bars and tints Next by affordability.
 * Viewing clears NewMark on the location and on the selected ADV in GameData.current.advOpenData.
 * OnClickNext checks the skill level and money again, then on confirmation records the
 * destination, charges the cost and switches to the ADV scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

using App;
using App.MasterData;
using App.MasterEnum;

using DG.Tweening;

namespace App.World {
	internal class UIWorld_DetailDialog : UILayer {
		/// <summary>
		/// Set by the world map before switching here, and read without a null check in OnOpen.
		/// </summary>
		public static MasterData.ADVLocation choosedADVLocMaster { get; set; }

		/// <summary>
		/// コース
		/// </summary>
		class Course {
			public GameObject _root;
			public Image _baseImage;	
			public Text _levelText;
			public Text _timeText;
			public Text _priceText;
			public UIButton _button;
			public GameObject _newMarkRoot;
			public Image _cursor;
			public int _index;
			public MasterData.ADV _mstAdv;				// adv master cache
		}
		
		/// ステータスの成長値表示制御UI
		class StatusGrowUI	{
			/// <summary>
			/// Expects children Item0 to Item5, one per status element, each with Guage, Label and
			/// Value; sprites and labels are set once here.
			/// </summary>
			public void Initialize(Transform rootTrans) 
			{
				var sa = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.Common);
				var items = new List<Item>();
				for (int i = 0; i < 6; ++i) {
					Transform elemTrans = rootTrans.Find(string.Format("Item{0}", i));
					Item item = new Item();
					item._root = elemTrans.gameObject;
					item._guage = elemTrans.Find("Guage").GetComponent<Image>();
					item._guage.sprite = sa.GetSprite(string.Format("st_gauge_bar_{0:D2}", i + 1));
					item._label = elemTrans.Find("Label").GetComponent<Text>();
					item._value = elemTrans.Find("Value").GetComponent<Text>();
					items.Add(item);

					// ラベルを設定してしまう
					item._label.text = AppConst.StatusLabelArray[i];
				}
				
				_items = items.ToArray();
			}

			/// <summary>
			/// Label colour comes from the dragon's race growth rate, not from growRates. Fill is
			/// the rate divided by ADVStatusGrowRateMax, clamped to 0..1, so a rate of half the max
			/// tweens to 0.5 over 0.3s. A zero rate starts no tween, so the bar keeps its fill
			/// unless resetGuageRate cleared it.
			/// </summary>
			public void Open(float[] growRates, bool resetGuageRate)
			{				
				var drg = GameData.current.currentDragon;
				
				for (int i = 0; i < _items.Length; ++i) {
					Item item = _items[i];

					item._label.color = Utility.GetStatusColorByGrowRate((AppConst.StatusElement)i, drg.raceData.statusRates[i]);

					// ゲージの初期化
					item._guage.DOKill();

					if (resetGuageRate) {
						item._guage.fillAmount = 0f;
					}
					
					if (!Mathf.Approximately(0f, growRates[i])) {
						float val = Mathf.Clamp01(growRates[i] / AppConst.ADVStatusGrowRateMax);
						item._guage.DOFillAmount(val, 0.3f).SetEase(Ease.OutExpo);
					}
					
					item._value.text = Utility.MakeStatusGrowIndicateText(growRates[i]);
				}
			}
			
			class Item {
				public GameObject _root;
				public Image _guage;
				public Text _label;
				public Text _value;
			}
			
			Item[] _items;
		}

		ButtonProxy _nextButton;
		Course[] _courses = new Course[3];
        StatusGrowUI _statusGrowUI = new StatusGrowUI();
		/// <summary>
		/// -1 means nothing has been selected since the last open; SetSelectedItem uses it to show
		/// help and reset the gauges once.
		/// </summary>
		int _selectedItem = -1;
		
		public override bool CanChangeToDefault()
		{
			return true;
		}
		
		public override bool OnPushBackKey()
		{
			OnClickClose();
			return true;
		}
		
		protected override void OnInitialize(GameObject root)
		{
			_rootTrans.Find("win/separator/Text").GetComponent<Text>().text = LTX.World_DestDetail_WinTitle;
				
			// コース
			for (int i = 0; i < _courses.Length; ++i) {
				var course = new Course();
				Transform courseTrans = _rootTrans.Find(string.Format("win/Courses/Course_{0}", i));
				course._root = courseTrans.gameObject;
				course._baseImage = courseTrans.GetComponent<Image>();
				course._levelText = courseTrans.Find("Text_lv").GetComponent<Text>();
				course._timeText = courseTrans.Find("Text_time").GetComponent<Text>();
				course._priceText = courseTrans.Find("Text_price").GetComponent<Text>();
				course._button = courseTrans.GetComponent<UIButton>();
				course._newMarkRoot = courseTrans.Find("NewMark").gameObject;
				course._cursor = courseTrans.Find("Cursor").GetComponent<Image>();
				course._index = i;

				_courses[i] = course;
			}
			
			// ステータス成長値
			_statusGrowUI.Initialize(_rootTrans.Find("win/StatusGrow"));

			// クローズボタン
			UIButton closeBtn = _rootTrans.Find("win/CloseButton").GetComponent<UIButton>();
			closeBtn.onClick.SetListener(() => OnClickClose());
			
			Transform nextButtonTrans = _rootTrans.Find("win/NextButton");
            _nextButton = new ButtonProxy(nextButtonTrans, () => OnClickNext(), LTX.Common_Decide);
		}

		protected override void OnOpen()
		{
			HeaderUICtrl.instance.SetMenuWinText(choosedADVLocMaster.name);
			// ヘルプメッセージの表示順をBGより上に。DestDetailOpenDialogの下 
			InfoMessageUICtrl.instance.SetSortOrder(2);
			
			// Reset so the first SetSelectedItem call below counts as the initial selection.
			_selectedItem = -1;
		
			MasterData.ADV[] mstADVList = MasterData.ADV.Select(choosedADVLocMaster.id).ToArray();
			
			// 処理のためにただ消してしまう
			for (int i = 0; i < _courses.Length; ++i) {
				_courses[i]._root.SetActive(false);
			}

			int selectCourse = 0;
			// A single course goes into the middle slot. Otherwise slot i gets record i, and
			// selectCourse ends as the last unlocked slot, or 0 if none is unlocked; e.g.
			// requirements 1, 2, 3 with skill level 2 select slot 1.
			if (mstADVList.Length == 1) {
				SetupCourseButton(mstADVList[0], _courses[1]);
				SetSelectedItem(_courses[1]);
			}
			else {
				// UIを初期化してイベントを作り直す
				for (int i = 0; i < mstADVList.Length; ++i) {			
					if (SetupCourseButton(mstADVList[i], _courses[i])) {
						selectCourse = i;
					}
				}
				
				// 一番最初に表示コース選択イベント実行
				SetSelectedItem(_courses[selectCourse]);	
			}
			
			// 行き先情報更新
			ADVOpenData advOpenData = GameData.current.advOpenData;
			// The location's NewMark is cleared as soon as its details are viewed.
			if (advOpenData.statusOfLocations[(int)choosedADVLocMaster.id] == ADVOpenData.Status.NewMark) {
				advOpenData.statusOfLocations[(int)choosedADVLocMaster.id] = ADVOpenData.Status.Open;
			}
			
			if (GameData.current.storyProgress == StoryProgress.SelectAdvCourse) {
				_nextButton._button.SetTapArrow();
			}
		}
		
		protected override void OnClose()
		{
			InfoMessageUICtrl.instance.SetSortOrderToDefault();
		}

		// 何処にだすか
		bool SetupCourseButton(MasterData.ADV mstADV, Course course)
		{
			course._root.SetActive(true);
			
			course._button.onClick.RemoveAllListeners();
			course._mstAdv = mstADV;
			
			// レベルが0ならダッシュ文字表示
			if (course._mstAdv.level > 0)  {
				course._levelText.text = string.Format("Lv.{0}", course._mstAdv.level);
			}
			else {
				course._levelText.text = "---";
			}

			if (GameData.current.breederData.GetSkillLevel(MasterEnum.BSkillKind.BSkillKind_ADVDest) >= course._mstAdv.BSkillLevel) {
				
				course._baseImage.color = Color.white;
                course._timeText.text = string.Format(LTX.World_DestDetail_Time, course._mstAdv.takeTime);
				
				if (course._mstAdv.cost == 0) {
					course._priceText.text = LTX.World_DestDetail_CostFree;
				}
				else {
					course._priceText.text = string.Format("{0}", course._mstAdv.cost);
				}
				
				course._button.onClick.AddListener(() => {
					SetSelectedItem(course);
				});
			
				// NewMarkはNewの時に表示する
				course._newMarkRoot.SetActive(GameData.current.advOpenData.statusOfADVs[(int)course._mstAdv.id] == ADVOpenData.Status.NewMark);
			
				return true;
			}
			else {
				course._baseImage.color = new Color(0.4f, 0.4f, 0.4f, 1f);
				course._timeText.text = LTX.World_DestDetail_BlvNotEnough;
				course._priceText.text = LTX.World_DestDetail_BlvNotEnough;

				// NewMarkは表示しない
				course._newMarkRoot.SetActive(false);

				return false;
			}
		}

		void SetSelectedItem(Course course)
		{				
			// InfoMessageはここから出す
			if (_selectedItem < 0) {
				InfoMessageUICtrl.instance.Display(InfoMessageWindowType.Default, 
				                                   choosedADVLocMaster.helpText, 
				                                   InfoMessageSpeeker.Nav02);
			}
			
			for (int i = 0; i < _courses.Length; ++i) {
				_courses[i]._cursor.enabled = false;
			}
			
			// Guageアニメーションの有無指定
			var resetGuage = _selectedItem < 0;
			
			// 一回同じ要素を選んだ時の為	
			if (_selectedItem != course._index) {
				_selectedItem = course._index;
			}			
			
			course._cursor.enabled = true;
			
			_statusGrowUI.Open(course._mstAdv.AdjustRates, resetGuage);
			
			// 行き先更新
			ADVOpenData advOpenData = GameData.current.advOpenData;
			if (advOpenData.statusOfADVs[(int)course._mstAdv.id] == ADVOpenData.Status.NewMark) {
				advOpenData.statusOfADVs[(int)course._mstAdv.id] = ADVOpenData.Status.Open;
				course._newMarkRoot.SetActive(false);
			}
			
			// Next is only tinted here; the money check that blocks the action is in OnClickNext.
			_nextButton.SetColor(GameData.current.IsMoneyEnought(course._mstAdv.cost));
		}
		
		void OnClickNext()
		{
			if (_selectedItem < 0) {
				return;
			}

			MasterData.ADV mstADV = _courses[_selectedItem]._mstAdv;

			// A locked course can be selected when no course is unlocked, because slot 0 is
			// selected by default, so the skill check is repeated and the click does nothing.
			if (GameData.current.breederData.GetSkillLevel(MasterEnum.BSkillKind.BSkillKind_ADVDest) < mstADV.BSkillLevel) {
				return;
			}

			if (GameData.current.IsMoneyEnought(mstADV.cost) == false) {
				DialogWindow.OpenYesNo(LTX.World_DestDetail_GoldNotEnough, LTX.Common_OK, null);
                return;
			}

			// Yes advances the tutorial progress, builds one Destination starting now with status
			// Going, starts the ADV with it, charges any positive cost and changes scene; No puts
			// back the tutorial tap arrow.
			DialogWindow.OpenYesNo(string.Format(LTX.World_DestDetail_Confirm , mstADV.name),LTX.Common_Yes, LTX.Common_No,
			() => {
				if (GameData.current.storyProgress == StoryProgress.SelectAdvCourse) {
					GameData.current.storyProgress = StoryProgress.PlayAdv;
				}
								
				var dest = new ADVData.Destination();
				dest.advID = mstADV.id;
				dest.takeTime = mstADV.takeTime;
				
				// 吹き出し初期化
				dest.InitializeBalloon(mstADV);
				
				// ADV開始用に前持って値を初期化しておく
				dest.startTime = GameClock.Now;
				dest.status = ADVData.DestStatus.Going;
				GameData.current.advData.StartADV(new ADVData.Destination[]{dest});
				
				// 料金発生
				if (mstADV.cost > 0) {
					GameData.current.ConsumeMoney(mstADV.cost);
				}
				
				// ADVを開始
				SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(SceneName.ADV, true);
			},() => {
				if (GameData.current.storyProgress == StoryProgress.SelectAdvCourse) {
					_nextButton._button.SetTapArrow();
				}
			},false);
		}

		void OnClickClose()
		{
			// Closing returns to the Default world map layer.
			GetParentScene<WorldCtrl>().uiCtrl.Change("Default", false);
		}
	}
}
