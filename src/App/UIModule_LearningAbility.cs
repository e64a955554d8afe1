/*
 * Drives a dragon's ability panel. Initialize binds four ability rows, an extra window for a newly
 * offered ability, and a next button, finding each by its child name. Three coroutines then fill
 * those widgets from GameData.current.currentDragon.abilities: CoUpdateShow only displays them,
 * and CoUpdateLevelUP swaps in levelled-up abilities of the same kind. CoUpdateLearning puts a new
 * ability in a free or same-kind slot, or, when there is none, runs a forget-or-give-up choice
 * confirmed by a yes/no dialog. Select buttons route through SetCursorAndInfoMessage, so one
 * cursor and the info message follow the last tapped entry, and Initialize has to run before
 * SetActive or any coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using App.MasterData;

namespace App
{
	public class UIModule_LearningAbility
	{
        //-------------------------------------------------
        //	定数
        //-------------------------------------------------

        private const int    ItemNum         = 4;
		/// <summary>
		/// Cursor value reserved for the new-ability window; with ItemNum 4 it is 5, outside the
		/// row indices 0 to 3, so passing it to SetCursorAndInfoMessage turns every row cursor off
		/// and lights only the window's.
		/// </summary>
		private const int    NewWinCursorIndex = ItemNum + 1;

		/// <summary>
		/// Outcome of the last CoUpdateLearning; it stays Learned unless the player confirms giving
		/// up the new ability in the forget sequence.
		/// </summary>
		public	enum LeanringResult
		{
			Learned,
			NotLearned,
		}
        //-------------------------------------------------
        //	メンバ変数
        //-------------------------------------------------

        private GameObject   _root;
		/// <summary>
		/// Row widgets in slot order, so _items[i] shows abilities[i] of the current dragon.
		/// </summary>
		private AbilityItem[] _items;
		private UIButton     _nextButton;
		private NewWindow    _newWin = new NewWindow();
		private LeanringResult _learningResult = LeanringResult.Learned;

		private UIAnimator  _uiAnimator;

        //-------------------------------------------------
        //	プロパティ
        //-------------------------------------------------

        public UIButton nextButton { get { return _nextButton; } }
		public LeanringResult learningResult { get { return _learningResult; } }

		//-------------------------------------------------
		//	メソッド
		//-------------------------------------------------

		public void SetActive(bool active)
		{
			_root.SetActive(active);

			// Only activation plays the open animation; deactivating just hides the root.
			if (active) _uiAnimator.Open();
		}
		private void SetInfoMessage(string message)
		{
			SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, message, InfoMessageSpeeker.Nav01);
		}
		/// <summary>
		/// Lights at most one cursor: for cursor 2, row 2 is on while the other rows and the
		/// new-ability window are off; NewWinCursorIndex lights the window instead.
		/// </summary>
		private void SetCursorAndInfoMessage(int cursor, string message)
		{
			SetInfoMessage(message);

			for (int i = 0; i < _items.Length; i++)
			{
				_items[i].SetCursor(i == cursor);
			}
			_newWin.SetCursor(cursor == NewWinCursorIndex);
		}

		/// <summary>
		/// Looks up children by fixed names (NewWindow/Item/..., Item0 to Item3, NextButton), so
		/// renaming them in the hierarchy breaks this binding; button captions are set from LTX
		/// once here rather than on each show.
		/// </summary>
		public void Initialize(Transform rootTrans)
		{
			// NewWindow.
			{
				var newWinTrans             = rootTrans.Find("NewWindow");
				_newWin._root               = newWinTrans.gameObject;
				_newWin._icon               = newWinTrans.Find("Item/Icon"         ).GetComponent<Image>();
				_newWin._text               = newWinTrans.Find("Item/Text"         ).GetComponent<Text> ();
				_newWin._forgetButton       = newWinTrans.Find("Item/ForgetButton" ).GetComponent<UIButton>();
				_newWin._forgetButton.GetComponentInChildren<Text>().text = LTX.LeanAbility_DontLean;
				_newWin._selectButton       = newWinTrans.Find("Item/SelectButton" ).GetComponent<UIButton>();
				_newWin._cursor             = newWinTrans.Find("Item/Cursor"       ).GetComponent<Image>();
			}

			var items = new List<AbilityItem>();
			{
				for (int i = 0; i < ItemNum; i++)
				{
					var abilityTrans            = rootTrans.Find(string.Format("Item{0}", i));
					var ability                 = new AbilityItem();

					ability._root               = abilityTrans.gameObject;
					ability._icon               = abilityTrans.Find("Icon"         ).GetComponent<Image>();
					ability._text               = abilityTrans.Find("Text"         ).GetComponent<Text> ();
					ability._forgetButton       = abilityTrans.Find("ForgetButton" ).GetComponent<UIButton>();
					ability._forgetButton.GetComponentInChildren<Text>().text = LTX.LeanAbility_Forget;
					ability._selectButton       = abilityTrans.Find("SelectButton" ).GetComponent<UIButton>();
					ability._cursor             = abilityTrans.Find("Cursor"       ).GetComponent<Image>();

					items.Add(ability);
				}
			}

			_root       = rootTrans.gameObject;
			_items      = items.ToArray();
			_nextButton = rootTrans.Find("NextButton").GetComponent<UIButton>();
			_nextButton.GetComponentInChildren<Text>().text = LTX.Common_Next;

			_uiAnimator = rootTrans.GetComponent<UIAnimator>();
			_uiAnimator.Initialize();
		}
		/// <summary>
		/// Shows the current abilities read-only: every row's buttons are hidden and their
		/// listeners removed, and the row whose ability id equals mstHighlight's is tinted
		/// highlightColor. mstHighlight is dereferenced for each filled row, so it has to be
		/// non-null whenever any slot is set.
		/// </summary>
		public IEnumerator CoUpdateShow(App.MasterData.Ability mstHighlight, Color highlightColor)
		{
			// Waits until the end of the current frame before changing any widget.
			yield return new WaitForEndOfFrame();
			SetActive(true);
			_newWin._root.SetActive(false);

			var        spriteAtlas  = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB);
			var        abilities    = GameData.current.currentDragon.abilities;
			for (int i = 0; i < _items.Length; i++)
			{
				var     item      = _items[i];
				if ((int)abilities[i].ID == 0)
				{
					// 設定されていない場合
					item._root.SetActive(false);
					continue;
				}
				else
				{
					var  abilityItem = abilities[i].data;
					var  mstIA       = AbilityKind.Select(abilityItem.kind);
					item._root.SetActive(true);
					item._icon.sprite = spriteAtlas.GetSprite(mstIA.iconName);
					item._text.text   = abilityItem.name;
					item._text.color  = (mstHighlight.id == abilityItem.id) ? highlightColor : Color.white;
					item.DisableAllButtons();
					item.SetCursor(false);
				}
			}

			yield return null;
		}
        /// <summary>
        /// Single-ability form; yielding the list overload runs it as a nested coroutine, so the
        /// caller resumes only after the next button is pressed.
        /// </summary>
        public IEnumerator CoUpdateLevelUP(App.MasterData.Ability mstLevelupAbi)
        {
            yield return CoUpdateLevelUP(new App.MasterData.Ability[] { mstLevelupAbi });
        }
		/// <summary>
		/// For each filled slot, the first entry in mstLevelupAbis with the same kind replaces the
		/// slot's ability through Change before the row is drawn, so the row shows the new name in
		/// yellow; unmatched slots stay white. Unlike CoUpdateShow, each row keeps its select
		/// button so the player can read ability texts before pressing next.
		/// </summary>
		public IEnumerator CoUpdateLevelUP(IList<App.MasterData.Ability> mstLevelupAbis)
		{
			yield return new WaitForEndOfFrame();
			SetActive(true);
			SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.JingleAbiLevelUp);

			_newWin._root.SetActive(false);

			var        spriteAtlas  = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB);
			var        abilities    = GameData.current.currentDragon.abilities;
			for (int i = 0; i < _items.Length; i++)
			{
				var     item = _items[i];
				if ((int)abilities[i].ID == 0)
				{
					// 設定されていない場合
					item._root.SetActive(false);
					continue;
				}
				else
				{
                    MasterData.Ability mstNewAbi = null;
					for (int n = 0; n < mstLevelupAbis.Count; n++)
					{
						if (abilities[i].data.kind == mstLevelupAbis[n].kind)
						{
							mstNewAbi = mstLevelupAbis[n];
							break;
						}
					}
					if (mstNewAbi != null)
					{
						abilities[i].Change(mstNewAbi.id, true);
					}

					// Read after Change so the row and the select listener show the replaced
					// ability, not the old one.
					var  mstAbi = abilities[i].data;

                    var mstIA = App.MasterData.AbilityKind.Select(mstAbi.kind);
                    item._root.SetActive(true);
					item._icon.sprite = spriteAtlas.GetSprite(mstIA.iconName);
					item._text.text   = mstAbi.name;
					item._text.color  = (mstNewAbi != null) ? Color.yellow : Color.white;
					item.DisableAllButtons();
					item.SetCursor(false);

					item._selectButton.gameObject.SetActive(true);
					// Copy of the loop variable so each listener keeps its own row index.
					int indexForCapture = i;
					item._selectButton.onClick.SetListener(() => SetCursorAndInfoMessage(indexForCapture, mstAbi.text));
				}
			}

			yield return new WaitForClickButton(_nextButton);
		}
		/// <summary>
		/// Offers mstLean to the current dragon and resets learningResult to Learned. The target
		/// slot is chosen while the rows are drawn; with no slot the player must pick a row to
		/// forget or give up, and only a confirmed choice leaves that loop.
		/// AchievementUtil.AbilityNum runs after either branch, then the coroutine waits for the
		/// next button.
		/// </summary>
		public IEnumerator CoUpdateLearning(App.MasterData.Ability mstLean)
		{
			yield return new WaitForEndOfFrame();
			SetActive(true);

			var        spriteAtlas   = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB);
			_learningResult = LeanringResult.Learned;

			_newWin._root.SetActive(false);
			var        infoWinItems  = _items;//分かりやすさのため
			DragonData.AbilityData[] abilities    = GameData.current.currentDragon.abilities;
			AbilityKind mstLeanKind = AbilityKind.Select(mstLean.kind); 

			int slot = -1;

			// Slot rule: a slot holding the same kind wins, because it is assigned unconditionally
			// and can overwrite an earlier empty slot; otherwise the first empty slot is used.
			// Example: slot 0 empty and slot 2 of mstLean's kind gives slot 2.
			for (int i = 0; i < abilities.Length; i++)
			{
				if (abilities[i].data.kind == mstLean.kind)//習得済み
				{
					slot = i;
				}
				if (slot < 0 && (int)abilities[i].ID == 0)//未習得
				{
					slot = i;
				}
                
				var     item = infoWinItems[i];

				if ((int)abilities[i].ID == 0)
				{
					// 設定されていない場合
					item._root.SetActive(false);
					continue;
				}
				else
				{
					var                   mstIA         = AbilityKind.Select(abilities[i].data.kind);
					item._root.SetActive(true);
					item._icon.SetSpriteAndAdjustSize(spriteAtlas.GetSprite(mstIA.iconName));
					item._text.text                     = abilities[i].data.name;
					item._text.color                    = Color.white;
					item.DisableAllButtons();
					item.SetCursor(false);

					int indexForCapture = i;
					item._selectButton.gameObject.SetActive(true);
					item._selectButton.onClick.SetListener(() =>
					{
						SetCursorAndInfoMessage(indexForCapture, abilities[indexForCapture].data.text);
					});
				}
			}

			SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.JingleAbiLearn);

			SetInfoMessage(string.Format(LTX.LeanAbility_Lean, mstLean.name));

			// A free or same-kind slot exists: that row is redrawn in yellow and the ability is
			// changed at once, with no confirmation.
			if (slot >= 0)
			{
				Debug.Log("Not enter forget sequence");
				var item = infoWinItems[slot];
				item._root.SetActive(true);
				item._icon.SetSpriteAndAdjustSize(spriteAtlas.GetSprite(mstLeanKind.iconName));
				item._text.text                     = mstLean.name;
				item._text.color                    = Color.yellow;
				item.DisableAllButtons();
				item.SetCursor(false);
				item._selectButton.gameObject.SetActive(true);
				// slot is not reassigned after this point, so the captured value stays the chosen
				// index.
				item._selectButton.onClick.SetListener(() => SetCursorAndInfoMessage(slot, mstLean.text));
				
				GameData.current.currentDragon.abilities[slot].Change(mstLean.id, true); 

			}
			else
			{
				Debug.Log("Enter forget sequence");
				_newWin._root.SetActive(true);
				_newWin._icon.SetSpriteAndAdjustSize(spriteAtlas.GetSprite(mstLeanKind.iconName));
				_newWin._text.text                     = mstLean.name;
				_newWin._text.color                    = Color.yellow;
				_newWin.DisableAllButtons();
				_newWin.SetCursor(false);
				_newWin._selectButton.gameObject.SetActive(true);
				_newWin._selectButton.onClick.SetListener(() => SetCursorAndInfoMessage(NewWinCursorIndex, mstLean.text));

				// The player first sees the offered ability in the extra window and presses next
				// before being asked to choose.
				yield return new WaitForClickButton(_nextButton);

				while (true)
				{
					SetInfoMessage(LTX.LeanAbility_NeedForget);

					// -1 means no choice yet; a row index means forget that row, and
					// infoWinItems.Length means give up the new ability, which both the window's
					// forget button and the next button set.
					int clickIndex = -1;

					_newWin.ActivateAllButtons();
					_newWin._forgetButton.onClick.SetListener(() => clickIndex = infoWinItems.Length);
					_nextButton.onClick.SetListener(() => clickIndex = infoWinItems.Length);

					for (int i = 0; i < infoWinItems.Length; i++)
					{
						var     item = infoWinItems[i];
						// Hidden rows are empty slots and get no buttons.
						if (!item._root.activeSelf)    continue;

						int indexForCapture = i;
						item.ActivateAllButtons();
						item._forgetButton.onClick.SetListener(() => clickIndex = indexForCapture);
						item._selectButton.onClick.SetListener(() => SetCursorAndInfoMessage(indexForCapture, abilities[indexForCapture].data.text));
					}

					// Polls once per frame until one of the listeners above sets clickIndex.
					while (clickIndex < 0)
					{
						yield return null;
					}

					bool     learnNew = (clickIndex < infoWinItems.Length);
					string   dialogMessage;
					if (learnNew)
					{
						dialogMessage = string.Format(LTX.LeanAbility_ConfirmForget, abilities[clickIndex].data.name);
					}
					else
					{
						dialogMessage = string.Format(LTX.LeanAbility_ConfirmGiveup, mstLean.name);
					}

					yield return DialogWindow.CoOpenYesNo(dialogMessage);
					if (DialogWindow.result == DialogWindow.Result.No)
					{
						// Answering No restarts the loop, which resets clickIndex and re-registers
						// every listener before waiting again.
						continue;
					}

					// Buttons are hidden and their listeners removed before the change, so no
					// further tap can alter clickIndex or the cursor.
					_newWin._root.SetActive(false);
					_newWin.DisableAllButtons();
					for (int i = 0; i < infoWinItems.Length; i++)
					{
						infoWinItems[i].DisableAllButtons();
					}
					if (learnNew)
					{
						// The old name is read before Change, because afterwards the slot's data
						// refers to the new ability.
						string        oldName = abilities[clickIndex].data.name;
						abilities[clickIndex].Change(mstLean.id, true);
						var           item    = infoWinItems[clickIndex];
						item._icon.SetSpriteAndAdjustSize(spriteAtlas.GetSprite(mstLeanKind.iconName));
						item._text.text       = mstLean.name;
						item._text.color      = Color.yellow;
						SetInfoMessage(string.Format(LTX.LeanAbility_DoneForget, oldName, mstLean.name));
					}
					else
					{
						SetInfoMessage(string.Format(LTX.LeanAbility_DoneGiveup, mstLean.name));
						_learningResult = LeanringResult.NotLearned;
					}
					break;
				}
			}

			AchievementUtil.AbilityNum();

			yield return new WaitForClickButton(_nextButton);
		}

		//-------------------------------------------------
		//	内部クラス
		//-------------------------------------------------

		private class NewWindow
		{
			public GameObject _root;
			public Image      _icon;
			public Text       _text;
			public UIButton   _forgetButton;
			public UIButton   _selectButton;
			public Image      _cursor;

			public void ActivateAllButtons()
			{
				_forgetButton.gameObject.SetActive(true);
				_selectButton.gameObject.SetActive(true);
			}
			/// <summary>
			/// Removes listeners as well as hiding the buttons, so a later ActivateAllButtons shows
			/// buttons that do nothing until new listeners are set.
			/// </summary>
			public void DisableAllButtons()
			{
				RemoveButtonsListeners();	
				_forgetButton.gameObject.SetActive(false);
				_selectButton.gameObject.SetActive(false);
			}
			public void RemoveButtonsListeners()
			{
				_forgetButton.onClick.RemoveAllListeners();
				_selectButton.onClick.RemoveAllListeners();
			}
			public void SetCursor(bool select)
			{
				_cursor.enabled = select;
			}
		}
        
        /// <summary>
        /// Same widgets and behaviour as NewWindow, used for the four slot rows.
        /// </summary>
        private class AbilityItem
		{
			public GameObject _root;
			public Image      _icon;
			public Text       _text;
			public UIButton   _forgetButton;
			public UIButton   _selectButton;
			public Image      _cursor;

			public void ActivateAllButtons()
			{
				_forgetButton.gameObject.SetActive(true);
				_selectButton.gameObject.SetActive(true);
			}
			public void DisableAllButtons()
			{
				RemoveButtonListeners();
				_forgetButton.gameObject.SetActive(false);
				_selectButton.gameObject.SetActive(false);
			}
			public void RemoveButtonListeners()
			{
				_forgetButton.onClick.RemoveAllListeners();
				_selectButton.onClick.RemoveAllListeners();
			}
			public void SetCursor(bool select)
			{
				_cursor.enabled = select;
			}
		}
	}
}
