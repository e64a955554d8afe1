/*
 * ButtonProxy wraps the first UIButton under a root transform so callers can set its listener,
 * label, tint, active state and interactability. UIButton extends Button so that a click plays a
 * decide sound unless pressSE is None, removes any tutorial arrow, and then invokes onClick.
 * Pointer-down raises onClickDown, and the back key can trigger the same press through
 * BackKeyObserver. Every one of these paths checks Clickable first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace App
{
	// 
	// WindowController.CreateButtonManage用に作ってあるだけなので
	// 動いていないものが多い
	// 
	internal class ButtonProxy
	{
		public UIButton _button = null;
		Text _text = null;
		GameObject _root = null;
		Graphic[] _graphics = null;
        public ButtonProxy(Transform rootTrans, UnityAction onClick, string text = null)
		{
			_root = rootTrans.gameObject;

			// GetComponentInChildren also checks the root object itself.
			var button = rootTrans.GetComponentInChildren<UIButton>();
			if(onClick!=null)
			{
				// SetListener replaces any earlier runtime listeners rather than adding to them.
				button.onClick.SetListener(onClick);
			}
			_button = button;

			_text = _button.GetComponentInChildren<Text>();
			_graphics = _button.GetComponentsInChildren<Graphic>();

			// The label changes only when text is passed and a Text component was found.
			if(text!=null && _text!=null)
			{
				_text.text = text;
			}
		}

		public void SetColor(Boolean available)
		{
			// Available buttons are tinted white and unavailable ones gray. The target graphic and
			// every Graphic under the button, including the label, get the same tint.
			var color = available ? Color.white : Color.gray;
			_button.targetGraphic.color = color;
			for(var i=0; i<_graphics.Length; ++i)
			{
				_graphics[i].color = color;
			}
		}
		public void SetText(string text)
		{
			_text.text = text;
		}
		public void SetActive(bool active)
		{
			if(_root.activeSelf == active)return;
			_root.SetActive(active);
		}
		public bool IsActive()
		{
			return _root.activeSelf;
		}
		public void SetInteractive(bool interactive)
		{
			_button.interactable = interactive;
		}

		public void SetInteractiveWithColor(bool interactive)
		{
			SetInteractive(interactive);
			SetColor(interactive);
		}
	}


	/// <summary>
	/// アプリ共通のボタン（押下SE、押し始めイベント、チュートリアルの矢印、バックキー）
	/// </summary>
	public class UIButton : Button
	{
		public enum SoundType
		{
			Decide,
			None,
		}

		/// 押したときのSE
		public SoundType pressSE = SoundType.Decide;

		/// 押し始めたときのイベント
		public ButtonClickedEvent onClickDown = new ButtonClickedEvent();

		GameObject _tapArrow;
		BackKeyObserver.Handler _backKeyHandler;

		/// 押し始め（onClickDownを呼ぶ）
		public override void OnPointerDown(PointerEventData eventData)
		{
			base.OnPointerDown(eventData);
			if (Clickable())
			{
				onClickDown.Invoke();
			}
		}

		public override void OnPointerClick(PointerEventData eventData)
		{
			// base.OnPointerClick is not called, so Press is the only click path and the base
			// class does not invoke onClick a second time.
			if (Clickable())
			{
				Press();
			}
		}

		void Press()
		{
			if (pressSE != SoundType.None)
			{
				AudioManager.instance.PlaySE(MasterEnum.SoundEffect.Decide);
			}
			if (_tapArrow != null)
			{
				Destroy(_tapArrow);
				_tapArrow = null;
			}
			onClick.Invoke();
		}

		/// チュートリアルの矢印を付ける（押すと消える）
		public void SetTapArrow()
		{
			// Returns early, so repeated calls never create a second arrow.
			if (_tapArrow != null)
			{
				return;
			}
			var tapArrow = SingletoneMonoBehaviour<StoryUICtrl>.instance.InstantiateTapArrow(this);
			tapArrow.OnSetButtonChild(this);
			_tapArrow = tapArrow.gameObject;
		}

		/// バックキーでこのボタンを押す
		public void ObserveBackKey(BackKeyObserver.Priority priority)
		{
			if (_backKeyHandler == null)
			{
				// The delegate is cached so that UnobserveBackKey removes the same instance that
				// was added.
				_backKeyHandler = OnPushBackKey;
			}
			BackKeyObserver.AddHandler(_backKeyHandler, priority);
		}

		public void UnobserveBackKey()
		{
			if (_backKeyHandler != null)
			{
				BackKeyObserver.RemoveHandler(_backKeyHandler);
			}
		}

		bool OnPushBackKey()
		{
			// Returns false without pressing when the button cannot be clicked, and true after a
			// press.
			if (!Clickable())
			{
				return false;
			}
			Press();
			return true;
		}
	}
}
