// Stands in for UnityEngine.UI's controls: Selectable, Button, Toggle, InputField, ScrollRect and CanvasScaler.
// A click (the Player's tap calls OnPointerClick) reaches a control only while an EventSystem accepts input,
// no CanvasGroup above lets it through, and the control is active in the hierarchy and interactable.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour
	{
		Graphic graphic;

		public bool interactable { get; set; } = true;

		// The Image (else another graphic) on the control's own object, as a scene sets it; a blank placeholder gets an Image.
		public Graphic targetGraphic
		{
			get { return graphic ?? (graphic = GetComponent<Image>() ?? GetComponent<Graphic>()); }
			set { graphic = value; }
		}
		public Image image { get { return targetGraphic as Image; } set { targetGraphic = value; } }

		public virtual void OnPointerDown(PointerEventData eventData) { }

		public virtual bool IsInteractable()
		{
			for (var t = transform; t != null; t = t.parent)
				foreach (var group in t.GetComponents<CanvasGroup>())
					if (group.enabled && !group.interactable) return false;
			return interactable;
		}

		// A pointer reaches the control when an EventSystem takes input and no CanvasGroup above lets it through.
		protected bool Clickable()
		{
			if (!EventSystem.acceptsInput || !IsActive()) return false;
			for (var t = transform; t != null; t = t.parent)
				foreach (var group in t.GetComponents<CanvasGroup>())
					if (group.enabled && !group.blocksRaycasts) return false;
			return IsInteractable();
		}
	}

	public class Button : Selectable, IPointerClickHandler
	{
		[Serializable]
		public class ButtonClickedEvent : UnityEvent { }

		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (Clickable()) onClick.Invoke();
		}
	}

	public class Toggle : Selectable, IPointerClickHandler
	{
		[Serializable]
		public class ToggleEvent : UnityEvent<bool> { }

		bool on;

		public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();

		public bool isOn
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				onValueChanged.Invoke(value);
			}
		}

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (Clickable()) isOn = !isOn;
		}
	}

	public class InputField : Selectable
	{
		[Serializable]
		public class SubmitEvent : UnityEvent<string> { }

		string value = "";
		[SerializeField] Text m_Placeholder;

		public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
		/// <summary>
		/// A placeholder that is not a Text is stored as null here, while UnityEngine.UI keeps any
		/// Graphic.
		/// </summary>
		public Graphic placeholder { get { return m_Placeholder; } set { m_Placeholder = value as Text; } }
		public bool wasCanceled { get; private set; }
		// A new edit begins (the Player's `type` line fills the field and ends it).
		public void ActivateInputField() { wasCanceled = false; }

		public string text { get { return value; } set { this.value = value ?? ""; } }
	}

	public class ScrollRect : UIBehaviour, IBeginDragHandler, IEndDragHandler
	{
		[SerializeField] RectTransform m_Content;

		public RectTransform content { get { return m_Content; } set { m_Content = value; } }
		public Vector2 velocity { get; set; }

		/// <summary>
		/// Drags do nothing here, while UnityEngine.UI's ScrollRect moves its content.
		/// </summary>
		public virtual void OnBeginDrag(PointerEventData eventData) { }
		public virtual void OnEndDrag(PointerEventData eventData) { }
	}

	public class CanvasScaler : UIBehaviour
	{
		public float matchWidthOrHeight { get; set; }
	}
}
