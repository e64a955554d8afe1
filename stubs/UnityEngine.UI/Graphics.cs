// Stands in for UnityEngine.UI's graphics: Graphic, Text, Image, RawImage and the Shadow/Outline effects.
// They keep their values only; nothing is drawn.
using System.Collections;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class Graphic : UIBehaviour
	{
		public virtual Color color { get; set; } = Color.white;
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
		public CanvasRenderer canvasRenderer { get { return GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>(); } }

		public virtual void SetNativeSize() { }

		// Fades the canvas renderer's alpha to alpha over duration (at once when the graphic is not active).
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			if (!isActiveAndEnabled || duration <= 0f) canvasRenderer.SetAlpha(alpha);
			else StartCoroutine(CoFadeAlpha(alpha, duration, ignoreTimeScale));
		}

		IEnumerator CoFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			var from = canvasRenderer.GetAlpha();
			for (var t = 0f; t < duration; t += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime)
			{
				canvasRenderer.SetAlpha(from + (alpha - from) * (t / duration));
				yield return null;
			}
			canvasRenderer.SetAlpha(alpha);
		}
	}

	public class Text : Graphic
	{
		string value = "";

		public virtual string text { get { return value; } set { this.value = value ?? ""; } }
		public int fontSize { get; set; } = 14;

		// The height the text needs: its lines at the font size.
		public float preferredHeight { get { return text.Split('\n').Length * fontSize; } }
	}

	public class Image : Graphic
	{
		public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }

		float fill = 1f;

		public Sprite sprite { get; set; }
		public FillMethod fillMethod { get; set; } = FillMethod.Radial360;
		public int fillOrigin { get; set; }
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }

		// The native size of the sprite (its rect), as Unity sets it.
		public override void SetNativeSize()
		{
			if (sprite != null) rectTransform.sizeDelta = new Vector2(sprite.rect.width, sprite.rect.height);
		}
	}

	public class RawImage : Graphic
	{
	}

	public class Shadow : UIBehaviour
	{
		public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f);
	}

	public class Outline : Shadow
	{
	}
}
