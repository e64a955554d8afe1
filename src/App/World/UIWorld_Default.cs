/*
 * Builds the world map screen where the player picks a destination. On initialize it binds each
 * destination icon in the scene to a UIItem slot and wires the four menu buttons. On open it runs
 * either the tutorial flow or the normal flow as a coroutine. The normal flow shows icons by each
 * location's open status and plays an appear effect and dialog for each location in OpenEffect,
 * then moves those locations and their ADVs to NewMark. It also announces ADVs that the
 * destination skill has unlocked. Statuses live in GameData.current.advOpenData, which the detail
 * dialog also reads and clears. A click hands the chosen location to UIWorld_DetailDialog through
 * a static property before switching layers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;
using App;
using App.MasterData;
using App.MasterEnum;

using DG.Tweening;

namespace App.World {
	internal class UIWorld_Default : UILayer {
		/// <summary>
		/// Loaded once from the IconsB atlas on the first initialize and kept in a static field for
		/// every later instance.
		/// </summary>
		private static Sprite _unopendLocationSprite = null;
		/// <summary>
		/// ADV records grouped by location, built once from MasterData.ADV.recoards on the first
		/// initialize and shared across instances; a location with no ADV records gets no key.
		/// </summary>
		private static Dictionary<MasterEnum.ADVLocation, List<MasterData.ADV>> _advListByLocation = null;
		/// <summary>
		/// Filled in MasterData.ADVLocation.recoards order, with a null slot for the None record,
		/// but read by location enum value elsewhere, so record i must carry id i.
		/// </summary>
		private UIItem[] _uiItems;
		private ButtonProxy _multiADVButton;
		private ButtonProxy _mapUseButton;
		private ButtonProxy _mapGetButton;
		private ButtonProxy _mapShareButton;
		private GameObject _mapUseButtonNewMark;
		private GameObject _mapGetButtonNewMark;
		
		public override bool CanChangeToDefault()
		{
			return false;
		}
		
		public override bool OnPushBackKey()
		{
			// 戻るボタンでアプリ終了ダイアログを表示
			ShowAppQuitDialog();
			return true;
		}
		
		protected override void OnInitialize(GameObject root)
		{ 
			if (_advListByLocation == null) {
				_advListByLocation = new Dictionary<MasterEnum.ADVLocation, List<MasterData.ADV>>();
				foreach (MasterData.ADV itr in MasterData.ADV.recoards) {
					if (!_advListByLocation.ContainsKey(itr.location)) {
						_advListByLocation[itr.location] = new List<MasterData.ADV>();
					}
					_advListByLocation[itr.location].Add(itr);
				}
			}

			if (_unopendLocationSprite == null) {
				_unopendLocationSprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB).GetSprite("icon_dest_10");
			}

			var uiItemList = new List<UIItem>();
			
			// One entry per location record, so _uiItems ends up with exactly recoards.Length
			// slots.
			for (int i = 0;i < MasterData.ADVLocation.recoards.Length; ++i) {
				MasterData.ADVLocation advLocMst;
                advLocMst = MasterData.ADVLocation.recoards[i];

				MasterEnum.ADVLocation locID = advLocMst.id;
				
				// idが0のマスタはguiIndexもid1の0指定となってしまいいプレイエリアアイコンなどをいじってしまうため除く
				if (locID == MasterEnum.ADVLocation.None) {
					uiItemList.Add(null);
					continue;
				}

				UIItem item = new UIItem();
				
				// Icons are found by the zero-padded id, e.g. id 3 looks up DestIcon_03; the
				// result is used without a null check, so each non-None location needs a matching
				// object.
				Transform transfBase = _rootTrans.FindRecursive(string.Format("DestIcon_{0:D2}", (int)locID));
				item._root = transfBase.gameObject;
				item._icon = transfBase.GetComponent<Image>();
				item._label = transfBase.GetComponentInChildren<Text>();
				item._button = transfBase.GetComponent<UIButton>();
				item._newMarkRoot = transfBase.Find("NewMark").gameObject;
				item._recommendRoot = transfBase.Find("Recommend").gameObject;
				item._recommendRoot.GetComponentInChildren<Text>().text = LTX.World_Recommend;

				// The icon sprite is set once here, while label text, listeners and marks are set
				// again on every open.
				item._icon.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB).GetSprite(advLocMst.iconName);

				uiItemList.Add(item);
			}
			
			_uiItems = uiItemList.ToArray();

			Transform transButtons = _rootTrans.FindRecursive("Buttons");
		    
 			Transform transMulti = transButtons.Find("Multi");
			_multiADVButton = new ButtonProxy(transMulti, OnClickMulti, LTX.World_MenuButton_Multi);

            Transform transButtonUse = transButtons.Find("Use");
			_mapUseButton = new ButtonProxy(transButtonUse, OnClickUseMap, LTX.World_MenuButton_UseMap);
			// The NewMark child is kept apart from the button proxy because OnOpen toggles it on
			// its own.
			_mapUseButtonNewMark = transButtons.Find("Use/NewMark").gameObject;

            Transform transButtonGet = transButtons.Find("Get");
			_mapGetButton = new ButtonProxy(transButtonGet, OnClickGetMap, LTX.World_MenuButton_GetMap);
			_mapGetButtonNewMark = transButtons.Find("Get/NewMark").gameObject;

			Transform transButton = transButtons.Find("Share");
			_mapShareButton = new ButtonProxy(transButton, OnClickShareMap, LTX.World_MenuButton_ShareMap);
		}

		protected override void OnOpen()
		{
			HeaderUICtrl.instance.SetVisibilityMenuWin(false);

			// ADV終了時にストーリー進行状況をアドベンチャー中からADV先選択へ戻す
			if (GameData.current.storyProgress == StoryProgress.GotoAdvScene) {
				GameData.current.storyProgress = StoryProgress.SelectAdvCourse;
			}

			// Because GotoAdvScene was just turned into SelectAdvCourse, both states take the
			// tutorial path below.
			bool isTutorialEvent = GameData.current.storyProgress == StoryProgress.SelectAdvCourse;
			HeaderUICtrl.instance.SetVisibilityButtons(true);

			// In the tutorial the map buttons are hidden, and each NewMark is only shown on an
			// active button, so the marks stay off too.
			_mapUseButton.SetActive(!isTutorialEvent);
			_mapUseButtonNewMark.SetActive(_mapUseButton.IsActive() && GameData.current.inventory.ExistsNewMap());
			
			_mapGetButton.SetActive(!isTutorialEvent);
			_mapGetButtonNewMark.SetActive(_mapGetButton.IsActive() && MapHistoryData.current.ExistsNew());

			_mapShareButton.SetActive(!isTutorialEvent);
			// Multi needs both the non-tutorial case and the learned MultiADV breeder skill.
			_multiADVButton.SetActive(!isTutorialEvent && GameData.current.breederData.IsSkillLearned(MasterEnum.BSkillKind.BSkillKind_MultiADV));

			if (isTutorialEvent) {
				StartCoroutine(CoOpenTutorial(), false);
			}
			else {
				StartCoroutine(CoOpen(), false);
			}
		}
		
		/// <summary>
		/// Runs in order: lay out icons by status, show tutorial 020 once if MultiADV is learned,
		/// play the reveal sequence for newly opened locations, then announce skill-unlocked ADVs.
		/// </summary>
		private IEnumerator CoOpen()
		{
			ADVData advData = GameData.current.advData;
			ADVOpenData advOpenData = GameData.current.advOpenData;
			
			var appearLocationIDList = new List<MasterEnum.ADVLocation>();
			
			// Indexed by location enum value, like statusOfLocations.
			bool[] recommendStats = MakeRecommendLocationStats();
			
			for (int i = 0; i < MasterData.ADVLocation.recoards.Length; ++i) {
				MasterData.ADVLocation mstADVLoc;
				mstADVLoc = MasterData.ADVLocation.recoards[i];

				if (mstADVLoc.id == MasterEnum.ADVLocation.None) {
					continue;
				}
			
				MasterEnum.ADVLocation locID = mstADVLoc.id;
				// Looked up by enum value, which relies on the slot order set up in OnInitialize.
				UIItem item = _uiItems[(int)mstADVLoc.id];

				// チュートリアル用マスタと未対応マスタは表示しない
				if (mstADVLoc == null || mstADVLoc.id == MasterEnum.ADVLocation.Tutorial) {
					item._root.SetActive(false);
					continue;
				}

				// このリリースバージョンのApkに含まれていないデータを除外
				if (mstADVLoc.releaseVer > 0) {
					item._root.SetActive(false);
					continue;
				}
				
				// Status array is indexed by location enum value.
				ADVOpenData.Status status = advOpenData.statusOfLocations[(int)locID];

				switch(status) {
					case ADVOpenData.Status.Unopen:
					{
						item._root.SetActive(false);
					}
					break;
					
					case ADVOpenData.Status.OpenEffect:
					{
						item._root.SetActive(false);	// 開くエフェクト中は表示しない
						
						{ // ボタンはエフェクト待ち後に表示するのでここでラベルやらイベントやらを設定
							item._label.text = mstADVLoc.name;
							item._label.color = Color.white;
							item._button.onClick.SetListener(() => OnClickLocation(mstADVLoc));
							
							item._newMarkRoot.SetActive(false);
							item._recommendRoot.SetActive(false);
							// Queued for the reveal sequence; the icon stays hidden until the
							// effect has played.
							appearLocationIDList.Add(mstADVLoc.id);
						}
					}
					break;
					
					case ADVOpenData.Status.Open:
					case ADVOpenData.Status.NewMark:
					// Unknown statuses fall through to the open display; only NewMark turns on the
					// new mark, and the recommend badge follows MakeRecommendLocationStats.
					default:
					{
						item._root.SetActive(true);
						item._label.text = mstADVLoc.name;
						item._label.color = Color.white;
						item._button.onClick.SetListener(() => OnClickLocation(mstADVLoc));
						item._newMarkRoot.SetActive(status == ADVOpenData.Status.NewMark);
						item._recommendRoot.SetActive(recommendStats[(int)locID]);
					}
					break;
				}
			}

			// Waits for the tutorial window to close so it does not overlap the reveal effects
			// below.
			if (GameData.current.breederData.IsSkillLearned(MasterEnum.BSkillKind.BSkillKind_MultiADV)) {
				if (StoryUICtrl.instance.ShowTutorialIfNeverShow(MasterEnum.Tutorial.Tutorial_020)) {
					while (StoryUICtrl.instance.showingTutorial) {
						yield return null;
					}
				}
			}

			// Input is disabled from here until the scale tweens finish, so no icon can be tapped
			// mid-reveal.
			if (appearLocationIDList.Count > 0) {
				Utility.SetEventSystemEanble(false);
				yield return new WaitForSeconds(0.5f);
				
				int effHash = 0;
				for (int i = 0; i < appearLocationIDList.Count; ++i) {
					MasterEnum.ADVLocation locID = appearLocationIDList[i];
					UIItem item = _uiItems[(int)locID];
					// effHash is overwritten each pass, so the wait below tracks only the last
					// effect started.
					effHash = EffectManager.instance.Play(MasterEnum.Effect.WorldDestinationOpen, item._root.transform.position);
				}
								
				while(EffectManager.instance.IsPlaying(effHash)) {
					yield return null;
				}
				
				yield return new WaitForSeconds(0.1f);
				
				AudioManager.instance.PlaySE(MasterEnum.SoundEffect.OpenRareADVDest);

				for (int i = 0; i < appearLocationIDList.Count; ++i) {
					MasterEnum.ADVLocation locID = appearLocationIDList[i];
					UIItem item = _uiItems[(int)locID];
					
					item._root.SetActive(true);
					// The icon's own scale is captured, set to zero and tweened back over 0.75s;
					// the 0.85s wait covers that tween before input is enabled again.
					Vector3 scl = item._root.transform.localScale;
					item._root.transform.localScale = Vector3.zero;
					item._root.transform.DOScale(scl, 0.75f).SetEase(Ease.OutElastic);
				}			
				
				yield return new WaitForSeconds(0.85f);
				
				Utility.SetEventSystemEanble(true);
				
				// One dialog per new location; each waits for the player before the next one
				// opens.
				for (int i = 0; i < appearLocationIDList.Count; ++i) {
					MasterData.ADVLocation mstADVLoc = MasterData.ADVLocation.Select(appearLocationIDList[i]);
					
					AudioManager.instance.PlaySE(MasterEnum.SoundEffect.JingleNewDestDialog);
					yield return DialogWindow.CoOpenYes(mstADVLoc.appearMsg);
				}
				
				// Moving each revealed location and all its ADVs from OpenEffect to NewMark keeps
				// the reveal from replaying on the next open; the recommend badge stays off for
				// them this time.
				for (int i = 0; i < appearLocationIDList.Count; ++i) {
					MasterData.ADVLocation mstADVLoc = MasterData.ADVLocation.Select(appearLocationIDList[i]);
					UIItem item = _uiItems[(int)mstADVLoc.id];
					item._newMarkRoot.SetActive(true);
					item._recommendRoot.SetActive(false);
					
					MasterEnum.ADVLocation locID = mstADVLoc.id;
					advOpenData.statusOfLocations[(int)locID] = ADVOpenData.Status.NewMark;
					
					List<MasterData.ADV> mstList = MasterData.ADV.Select(locID);
					
					for (int j = 0; j < mstList.Count; ++j) {
						advOpenData.statusOfADVs[(int)mstList[j].id] = ADVOpenData.Status.NewMark;
					}
				}
			}
			
			// 行き先実装スキルチェック
			int destSkillLevel = GameData.current.breederData.GetSkillLevel(MasterEnum.BSkillKind.BSkillKind_ADVDest);

			// With skill level 0 nothing is announced; otherwise each ADV still in OpenEffect gets
			// one dialog with the skill title and ADV name and is then set to NewMark, so it is
			// announced only once.
			if (destSkillLevel > 0) {

				MasterData.BSkill mstBSkill = MasterData.BSkill.Select(MasterEnum.BSkillKind.BSkillKind_ADVDest, destSkillLevel);

                for (int i = 0; i < MasterData.ADV.recoards.Length; ++i)
                {
                    MasterEnum.ADV advID = MasterData.ADV.recoards[i].id;

					if (advID == MasterEnum.ADV.None) {
						continue;
					}

					if (advOpenData.statusOfADVs[(int)advID] != ADVOpenData.Status.OpenEffect) {
						continue;
					}

					MasterData.ADV mstADV = MasterData.ADV.Select(advID);
				
					string msg = string.Format(LTX.World_AddDest, mstBSkill.title, mstADV.name);
				
					AudioManager.instance.PlaySE(MasterEnum.SoundEffect.JingleNewDestDialog);
					yield return DialogWindow.CoOpenYesNo(msg, LTX.Common_OK, null);
					
					advOpenData.statusOfADVs[(int)advID] = ADVOpenData.Status.NewMark;
				}
			}
			
			yield return null;
		}
		
		/// <summary>
		/// Shows only the Tutorial location, with new mark, recommend badge and tap arrow, then
		/// marks the location open and its ADVs new so the detail dialog shows them as new.
		/// </summary>
		private IEnumerator CoOpenTutorial()
		{
			// Walks the fixed slots 1 through 10 by enum value rather than by record count.
			for (int i = 1; i < 11; ++i) {
				UIItem item = _uiItems[i];
				MasterData.ADVLocation mstADVLoc = MasterData.ADVLocation.Select((MasterEnum.ADVLocation)i);
				
				// チュートリアル用マスタ以外は表示しない
				if (mstADVLoc == null || mstADVLoc.id != MasterEnum.ADVLocation.Tutorial) {
					item._root.SetActive(false);
					continue;
				}

				// ラベルのリセットが必要(前は選択できないロケーションだった場合)
				item._label.text = mstADVLoc.name;
				item._label.color = Color.white;

				// クリックイベント登録
				item._button.onClick.SetListener(() => OnClickLocation(mstADVLoc));

				// NewMark表示:見た目でタップさせる
				item._newMarkRoot.SetActive(true);

				// おすすめ表示
				item._recommendRoot.SetActive(true);

				// タップアイコン設定
				item._button.SetTapArrow();
			}

			// ADV行き先オープン確認用データ作成
			ADVOpenData advOpenData = GameData.current.advOpenData;
			advOpenData.statusOfLocations[(int)MasterEnum.ADVLocation.Tutorial] = ADVOpenData.Status.Open;
			// Tutorial ADVs are marked by their position in MasterData.ADV.recoards.
			for (int i = 0; i < MasterData.ADV.recoards.Length; ++i) {
				if(MasterData.ADV.recoards[i].location != MasterEnum.ADVLocation.Tutorial)
				{
					continue;
				}
                advOpenData.statusOfADVs[i] = ADVOpenData.Status.NewMark;
			}

			yield return null;
		}

		protected override void OnClose()
		{
			HeaderUICtrl.instance.SetVisibilityButtons(false);
		}
		
		// true のステータスインデックスでおすすめ表示
		private bool[] MakeRecommendLocationStats()
		{
			// Eleven flags indexed by location enum value; the first two checks each return a
			// single flag, and only the last check can set several.
			var res = new bool[11];
			
			DragonData drg = GameData.current.currentDragon;
			
			// 熱血　体力型
			int maxStatusExceptHP = Mathf.Max(drg.POW, drg.HIT, drg.DEF, drg.AVO, drg.SPD);
			// E.g. with POW 100 as the highest non-HP stat and HP 60, 100 × 0.6 = 60 ≥ 60, so only
			// slot 1 is set.
			if (maxStatusExceptHP * 0.6f >= drg.HP) {
				res[1] = true;
				return res;
			}
			
			// パワー型
			int maxStatusExceptPow = Mathf.Max(drg.HIT, drg.DEF, drg.AVO, drg.SPD);
			// E.g. with HIT 100 as the highest other stat and POW 30, 100 × 0.3 = 30 ≥ 30, so only
			// slot 2 is set.
			if (maxStatusExceptPow * 0.3f >= drg.POW) {
				res[2] = true;
				return res;
			}
			
			// よく伸びているステータスがあるか
            int index = 0;
			// Slots 1 to 6 map to status elements 0 to 5; each flag is true when the race's growth
			// rate for that element reaches its well-grow threshold.
			for (int i = 1; i <= 6; ++i) {
				res[i] = drg.raceData.statusRates[index] >= AppConst.StatusWellGrowArray[index];
				index++;
			}

			return res;
		}

		class UIItem {
			public GameObject _root;
			public Image _icon;
			public Text _label;
			public UIButton _button;
			public GameObject _newMarkRoot;
			public GameObject _recommendRoot;
		}

		private void OnClickLocation(MasterData.ADVLocation mstADVLoc)
		{
			// Set before the layer change so that the detail dialog's OnOpen reads this location.
			UIWorld_DetailDialog.choosedADVLocMaster = mstADVLoc;
        GetParentScene<WorldCtrl>().uiCtrl.Change("DetailDialog", false);
		}
		
		private void OnClickMulti()
		{
			ChangeUI("Multi", false);
		}
		
		private void OnClickUseMap()
		{
			// With an empty map list an OK dialog is shown instead of the map screen; Share below
			// does the same check but sets forShare to true.
			if (GameData.current.inventory._mapList.Count > 0) {
				UIWorld_UseMap.startParam = new UIWorld_UseMap.StartParam();
				UIWorld_UseMap.startParam.forShare = false;
				ChangeUI("UseMap", false);
			}
			else {
				DialogWindow.OpenYesNo(LTX.World_DontHaveMap, LTX.Common_OK);
			}
		}
		
		private void OnClickGetMap()
		{
			ChangeUI("GetMap", false);
		}
		
        private void OnClickShareMap()
        {
			if (GameData.current.inventory._mapList.Count > 0) {
				UIWorld_UseMap.startParam = new UIWorld_UseMap.StartParam();
            	UIWorld_UseMap.startParam.forShare = true;
            	ChangeUI("UseMap", false);
			}
			else {
				DialogWindow.OpenYesNo(LTX.World_DontHaveMap, LTX.Common_OK);
			}
        }
	}	
}
