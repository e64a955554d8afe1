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

			var button = rootTrans.GetComponentInChildren<UIButton>();
			if(onClick!=null)
			{
				button.onClick.SetListener(onClick);
			}
			_button = button;

			_text = _button.GetComponentInChildren<Text>();
			_graphics = _button.GetComponentsInChildren<Graphic>();

			if(text!=null && _text!=null)
			{
				_text.text = text;
			}
		}

		public void SetColor(Boolean available)
		{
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

}
