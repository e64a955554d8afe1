/*
 * Drives the dragon special-skill panel, which has three slots plus a separate window for a newly
 * offered skill. Initialize binds the widgets by child path and must run before any display
 * coroutine. CoUpdateShow only draws the current skills, and CoUpdateLevelUP swaps slots for
 * upgraded skills of the same kind. CoUpdateLearning either places a new skill or runs a loop
 * where the player forgets one slot or gives the new skill up, leaving the outcome in
 * learningResult. Every select button goes through SetCursorAndInfoMessage, which moves the cursor
 * and shows the skill help.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using App.MasterData;

namespace App
{
	public class UIModule_LearningSpecial
	{
		/// <summary>
		/// Number of slot widgets, Item0 to Item2. The dragon's special list is indexed by the same
		/// positions in both directions, so its length must equal this count.
		/// </summary>
		private const int ItemNum = 3;
		/// <summary>
		/// Cursor value for the new-skill window; it matches none of the slot indexes 0 to 2, so
		/// passing it clears every slot cursor.
		/// </summary>
		private const int NewWinCursorIndex = 4; // 从记忆中消除表示时的光标位置

		public enum LeanringResult
		{
			Learned,
			NotLearned,
		}
		
		/// <summary>
		/// Widget set for one skill slot: its forget button drops that slot's skill, and its select
		/// button shows the skill's help.
		/// </summary>
		private class SpecialItem
		{
			public GameObject _root;
			public Image _icon;
			public Text _text;
			public UIButton _forgetButton;
			public UIButton _selectButton;

			public Image _cursor;

			public void ActivateAllButtons()
			{
				_forgetButton.gameObject.SetActive(true);
				_selectButton.gameObject.SetActive(true);
			}
			
			public void DisableAllButtons()
			{
				// Listeners are cleared before hiding, so closures from an earlier mode cannot
				// fire when the buttons are shown again.
				RemoveButtonListeners();	// ボタンのリスナー消去
				_forgetButton.gameObject.SetActive(false);
				_selectButton.gameObject.SetActive(false);
			}
			
			/// <summary>
			/// 设置光标显示
			/// </summary>
			/// <param name="select"></param>
			public void SetCursor(bool select)
			{
				_cursor.enabled = select;
			}

			public void RemoveButtonListeners()
			{
				_forgetButton.onClick.RemoveAllListeners();
				_selectButton.onClick.RemoveAllListeners();
			}
		}

		/// <summary>
		/// Same widget shape as a slot, used for the incoming skill when every slot is full; its
		/// forget button means declining the new skill.
		/// </summary>
		private class NewWindow
		{
			public GameObject _root;
			public Image _icon;
			public Text _text;
			public UIButton _forgetButton;
			public UIButton _selectButton;

			public Image _cursor;
			
			public void ActivateAllButtons()
			{
				_forgetButton.gameObject.SetActive(true);
				_selectButton.gameObject.SetActive(true);
			}
			
			public void DisableAllButtons()
			{
				RemoveButtonsListeners();	// ボタンのリスナー消去
				_forgetButton.gameObject.SetActive(false);
				_selectButton.gameObject.SetActive(false);
			}
			
			public void RemoveButtonsListeners()
			{
				_forgetButton.onClick.RemoveAllListeners();
				_selectButton.onClick.RemoveAllListeners();
			}
			
			/// <summary>
			/// 设置光标显示
			/// </summary>
			/// <param name="select"></param>
			public void SetCursor(bool select)
			{
				_cursor.enabled = select;
			}
		}
		
		// -------------------------------------------------
		
		/// <summary>
		/// ボタン取得
		/// </summary>
		public UIButton nextButton { get { return _nextButton; } }

		/// <summary>
		/// Meaningful only after CoUpdateLearning: it is reset to Learned at the start and set to
		/// NotLearned only after a confirmed give-up.
		/// </summary>
		public LeanringResult learningResult { get { return _learningResult; } }
		
		// -------------------------------------------------

		private GameObject _root;
		private SpecialItem[] _items;
		private UIButton _nextButton;
		/// <summary>
		/// Created here so Initialize can fill its fields, whereas the slot array is built in
		/// Initialize itself.
		/// </summary>
		private NewWindow _newWin = new NewWindow();
		private LeanringResult _learningResult;

		private UIAnimator _uiAnimator;
		
		// -------------------------------------------------

		/// <summary>
		/// 表示/非表示の設定
		/// アクティブにする場合、開く動きで表示させる
		/// </summary>
		public void SetActive(bool active)
		{
			_root.SetActive(active);
			if ( active )
			{
				// The opening animation plays only when showing, not when hiding.
				_uiAnimator.Open();
			}
		}

		/// <summary>
		/// 初期化
		/// </summary>
		public void Initialize(Transform rootTrans)
		{
			// Transform.Find returns null for a missing path, so a prefab lacking any of these
			// children fails here with a null reference.
			Transform newWin = rootTrans.Find("NewWindow");
			_newWin._root = newWin.gameObject;
			_newWin._icon = newWin.Find("Item/Icon").GetComponent<Image>();
			_newWin._text = newWin.Find("Item/Text").GetComponent<Text>();
			_newWin._forgetButton = newWin.Find("Item/ForgetButton").GetComponent<UIButton>();
			_newWin._forgetButton.GetComponentInChildren<Text>().text = LTX.LeanSpecial_DontLean;
			_newWin._selectButton = newWin.Find("Item/SelectButton").GetComponent<UIButton>();
			_newWin._cursor = newWin.Find("Item/Cursor").GetComponent<Image>();

			List<SpecialItem> itemList = new List<SpecialItem>();
			for ( int i = 0; i < ItemNum; ++i )
			{
				Transform rootItem = rootTrans.Find(string.Format("Item{0}", i));
				SpecialItem item = new SpecialItem();
				item._root = rootItem.gameObject;
				item._icon = rootItem.Find("Icon").GetComponent<Image>();
				item._text = rootItem.Find("Text").GetComponent<Text>();
				item._forgetButton = rootItem.Find("ForgetButton").GetComponent<UIButton>();
				item._forgetButton.GetComponentInChildren<Text>().text = LTX.LeanSpecial_Forget;
				item._selectButton = rootItem.Find("SelectButton").GetComponent<UIButton>();
				item._cursor = rootItem.Find("Cursor").GetComponent<Image>();
				itemList.Add(item);
			}
			_root = rootTrans.gameObject;
			_items = itemList.ToArray();
			_nextButton = rootTrans.Find("NextButton").GetComponent<UIButton>();
			_nextButton.GetComponentInChildren<Text>().text = LTX.Common_Next;

			// 開く際の演出アニメーション用
			_uiAnimator = rootTrans.GetComponent<UIAnimator>();
		}

		/// <summary>
		/// 表示の更新
		/// </summary>
		public IEnumerator CoUpdateShow( Special mstHighlight, Color highlightColor )
		{
			yield return new WaitForEndOfFrame();
			
			this.SetActive(true);

			_newWin._root.SetActive(false);
			
			SpriteAtlas atlas = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB);
			DragonData.Specials specials = GameData.current.currentDragon.specials;
			for ( int i = 0; i < _items.Length; ++i )
			{
				SpecialItem item = _items[i];
				// Empty slots are hidden; filled ones get an icon and a name but no buttons or
				// cursor, so this view is read-only.
				if ( specials[i] == MasterEnum.Special.None )
				{
					item._root.SetActive(false);
				}
				else
				{
					Special master = Special.Select(specials[i]);
					item._root.SetActive(true);
					item._icon.sprite = atlas.GetSprite(master.iconName);
					item._text.text = master.name;
					// mstHighlight must not be null, because its id is read for every filled slot.
					item._text.color = mstHighlight.id == master.id ? highlightColor : Color.white;
					item.DisableAllButtons();
					item.SetCursor(false);
				}
			}
			// Returns after one more frame without waiting for the Next button, unlike the other
			// display coroutines.
			yield return null;
		}
		
		/// <summary>
		/// 表示の更新
		/// </summary>
		public IEnumerator CoUpdateLevelUP( Special mstLevelupSP )
		{
			// Wraps the single skill in an array and waits on the list overload.
			yield return CoUpdateLevelUP(new Special[]{mstLevelupSP});
		}
		
		/// <summary>
		/// 表示の更新
		/// </summary>
		public IEnumerator CoUpdateLevelUP( IList<Special> mstLevelupSPs )
		{
			yield return new WaitForEndOfFrame();
			
			this.SetActive(true);
			
			SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.JingleSpLevelUp);

			_newWin._root.SetActive(false);
			
			SpriteAtlas atlas = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB);
			DragonData.Specials specials = GameData.current.currentDragon.specials;
			for ( int i = 0; i < _items.Length; ++i )
			{
				SpecialItem item = _items[i];
				if ( specials[i] == MasterEnum.Special.None )
				{
					item._root.SetActive(false);
				}
				else
				{
					Special mstLevelupSP = null;
					// The first upgraded skill of the same kind as this slot wins. Example: if
					// slot 1 holds a skill of kind X and the list has an entry of kind X, slot 1
					// is changed to that entry's id and its name turns yellow.
					for (int j = 0; j < mstLevelupSPs.Count; j++)
					{
						if ( specials.mstAry[i].kind == mstLevelupSPs[j].kind )
						{
							mstLevelupSP = mstLevelupSPs[j];
							break;
						}
					}
					if ( mstLevelupSP != null )
					{
						// The slot is changed before drawing, so the icon and name below come from
						// the upgraded skill.
						specials.Change(mstLevelupSP.id, i);
					}
					
					Special master = Special.Select(specials[i]);
					item._root.SetActive(true);
					item._icon.sprite = atlas.GetSprite(master.iconName);
					item._text.text = master.name;
					item._text.color = mstLevelupSP != null ? Color.yellow : Color.white;
					item.DisableAllButtons();
					item.SetCursor(false);
					item._selectButton.gameObject.SetActive(true);

					// A C# for loop shares one variable across iterations, so each listener
					// captures its own copy of the index.
					var indexForCapture = i;
					item._selectButton.onClick.SetListener( () =>
					{
						SetCursorAndInfoMessage(indexForCapture, specials.mstAry[indexForCapture].help);
					});
				}
			}
			
			// 「次へ」が押されるまで待つ
			yield return new WaitForClickButton(_nextButton);
		}

		/// <summary>
		/// 表示の更新
		/// </summary>
		public IEnumerator CoUpdateLearning( Special mstLean )
		{
			yield return new WaitForEndOfFrame();
			
			this.SetActive(true);

			SpriteAtlas atlas = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB);

			_learningResult = LeanringResult.Learned;
			_newWin._root.SetActive(false);
			
			var infoWinItems = _items;
			int slot = -1;
			{
				DragonData.Specials specials = GameData.current.currentDragon.specials;
				for ( int i = 0; i < specials.Length; ++i )
				{
					// Chooses the target slot: a slot of the same kind overrides any earlier pick,
					// and an empty slot counts only if nothing has been chosen yet. Example: with
					// no slot of the new kind and slot 2 empty, slot 2 is chosen; with all three
					// slots filled by other kinds, slot stays -1 and the forget sequence runs.
					if ( specials.mstAry[i].kind == mstLean.kind )
					{
						slot = i;
					}
					
					if ( slot < 0 && specials[i] == MasterEnum.Special.None )
					{
						slot = i;
					}
					
					SpecialItem item = infoWinItems[i];
					
					if ( specials[i] == MasterEnum.Special.None )
					{
						item._root.SetActive(false);
					}
					else
					{
						item._root.SetActive(true);
						item._icon.SetSpriteAndAdjustSize( atlas.GetSprite(specials.mstAry[i].iconName) );
						item._text.text = specials.mstAry[i].name;
						item._text.color = Color.white;
						item.DisableAllButtons();
						item.SetCursor(false);

						var indexForCapture = i;
						item._selectButton.gameObject.SetActive(true);
						item._selectButton.onClick.SetListener( () =>
						{
							SetCursorAndInfoMessage(indexForCapture, specials.mstAry[indexForCapture].help);
						});
					}
				}
			}
			
			SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.JingleSpLearn);
			SetInfoMessage(string.Format(LTX.LeanSpecial_Lean,mstLean.name));

			if ( slot >= 0 )
			{
				Debug.Log("Not enter forget sequence");
				// The chosen slot may have been hidden as empty above, so it is shown again with
				// the new skill in yellow.
				SpecialItem item = infoWinItems[slot];
				// 習得
				item._root.SetActive(true);
				item._icon.SetSpriteAndAdjustSize( atlas.GetSprite(mstLean.iconName) );
				item._text.text = mstLean.name;
				item._text.color = Color.yellow;
				item.DisableAllButtons();
				item.SetCursor(false);
				item._selectButton.gameObject.SetActive(true);
				item._selectButton.onClick.SetListener( () =>
				{
					SetCursorAndInfoMessage(slot, mstLean.help);
				});

				// The new skill is written straight into the slot, replacing the same-kind skill
				// or filling the empty one.
				GameData.current.currentDragon.specials.Change(mstLean.id, slot);
			}
			else
			{
				// Every slot is full with other kinds, so the new skill appears in its own window
				// and the player must press Next before choosing.
				Debug.Log("Enter forget sequence");
				// 別のスキルを忘れさせる必要がある
				_newWin._root.SetActive(true);
				_newWin._icon.SetSpriteAndAdjustSize( atlas.GetSprite(mstLean.iconName) );
				_newWin._text.text = mstLean.name;
				_newWin._text.color = Color.yellow;
				_newWin.DisableAllButtons();			// ボタン
				_newWin.SetCursor(false);				// カーソル
				
				_newWin._selectButton.gameObject.SetActive(true);
				_newWin._selectButton.onClick.SetListener( () =>
				{
					SetCursorAndInfoMessage(NewWinCursorIndex, mstLean.help);
				});
				
				// 「次へ」が押されるまで待つ
				yield return new WaitForClickButton(_nextButton);
				
				// -------------------------------------------------
				
				while(true)
				{
					SetInfoMessage(LTX.LeanSpecial_NeedForget);
					
					// Buttons and listeners are rebuilt on every pass of the loop, so a No answer
					// returns to a fresh selection with clickIndex back at -1.
					DragonData.Specials specials = GameData.current.currentDragon.specials;
					// 忘れるスロットのインデックス
					int clickIndex = -1;
					_newWin.ActivateAllButtons();
					_newWin._forgetButton.onClick.SetListener( () =>
					{
						// Declining the new skill and pressing Next both report the slot count, 3,
						// which stands for giving up.
						clickIndex = infoWinItems.Length; // 新しい
					});
					_nextButton.onClick.SetListener( () =>
					{
						clickIndex = infoWinItems.Length;
					});
					for ( int i = 0; i < infoWinItems.Length; ++i )
					{
						SpecialItem item = infoWinItems[i];
						// Hidden slots get no buttons, so only filled slots can be forgotten.
						if ( !item._root.activeSelf )
						{
							continue;
						}
						int indexForCapture = i;
						item.ActivateAllButtons();
						item._forgetButton.onClick.SetListener( () =>
						{
							clickIndex = indexForCapture;
						});
						item._selectButton.onClick.SetListener( () =>
						{
							SetCursorAndInfoMessage(indexForCapture, specials.mstAry[indexForCapture].help);
						});
					}
					
					// -------------------------------------------------

					// 忘却ボタンが押されるまで待つ
					while(clickIndex < 0)
					{
						// Polls every frame until a button listener writes a choice.
						yield return null;
					}
					
					// -------------------------------------------------

					// インデックスが　テンポラリの配列長さより下だったら、新規取得
					// そうではない場合は、忘却が選ばれているものとする
					bool learnNew = clickIndex < infoWinItems.Length;

					// -------------------------------------------------

					// 忘れさせられるモノが選ばれたら「本当に忘れさせて良いか？」の確認ダイアログを出す
					string dialogMessage = learnNew ? String.Format(LTX.LeanSpecial_ConfirmForget,specials.mstAry[clickIndex].name) 	// 取得する場合の文言
						:String.Format(LTX.LeanSpecial_ConfirmGiveup,mstLean.name);  // 取得しない場合の文言

					// Index 0 to 2 means forgetting that slot's skill, and the prompt names it;
					// index 3 gives a give-up prompt naming the new skill.
					yield return DialogWindow.CoOpenYesNo(dialogMessage);
					// 「NO」が選ばれたのなら、選択画面に戻る
					if(DialogWindow.result == DialogWindow.Result.No)
					{
						// No restarts the loop and rebuilds the selection.
						continue;
					}

					// -------------------------------------------------

					// 閉じる際などにボタン操作させないようにする
					_newWin._root.SetActive(false);
					// Every button is disabled before the result is applied, so nothing can be
					// pressed while the panel closes.
					_newWin.DisableAllButtons();
					for ( int i = 0; i < infoWinItems.Length; ++i )
					{
						infoWinItems[i].DisableAllButtons();
					} // 閉じる際などにボタン操作させないようにする

					if(learnNew)
					{
						// The old name is read before Change, so the done message can name both
						// skills.
						string oldName = specials.mstAry[clickIndex].name;
						specials.Change(mstLean.id, clickIndex);

						SpecialItem item = infoWinItems[clickIndex];
						item._icon.SetSpriteAndAdjustSize( atlas.GetSprite(mstLean.iconName) );
						item._text.text = mstLean.name;
						item._text.color = Color.yellow;
						
						SetInfoMessage(string.Format( LTX.LeanSpecial_DoneForget,oldName,mstLean.name ));
					}
					else
					{
						SetInfoMessage(string.Format( LTX.LeanSpecial_DoneGiveup,mstLean.name ));
						_learningResult = LeanringResult.NotLearned;
					}
					
					// -------------------------------------------------
					
					break;
				} // while
			} // if else
			
			// Runs after both the direct placement and the forget loop, whether or not the skill
			// was learned.
			AchievementUtil.SpecialNum();
			
			// 「次へ」が押されるまで待つ
			yield return new WaitForClickButton(_nextButton);
		}

		private void SetInfoMessage( string message )
		{
			// Every message goes to the default info window with the same speaker.
			SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, message, InfoMessageSpeeker.Nav01);
		}
		
		/// <summary>
		/// 更改指针位置并显示说明文本
		/// </summary>
		/// <param name="cursor">cursor为4代表记忆中消除发表操作</param>
		/// <param name="message"></param>
		private void SetCursorAndInfoMessage(int cursor, string message)
		{
			SetInfoMessage(message);
			// Example: cursor 1 lights only slot 1, cursor 4 lights only the new-skill window, and
			// any other value clears every cursor.
			for ( int i = 0; i < _items.Length; ++i )
			{
				_items[i].SetCursor( i == cursor );
			}
			_newWin.SetCursor(cursor==NewWinCursorIndex);
		}
	}
}
