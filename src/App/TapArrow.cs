/*
 * Moves a looping hint arrow onto a UI button and shows its input guard unless the static flag is
 * set.
 */
using UnityEngine;
using DG.Tweening;

namespace App
{
	public class TapArrow : MonoBehaviour
	{
		public static bool disableTapArrowGuard
		{
			get;
			set;
		}

		[SerializeField]
		GameObject _guard;	// 矢印のボタン以外への入力を遮る（ダイアログ表示中は外す）

		void Update()
		{
			_guard.SetActive(!disableTapArrowGuard);
		}

		public void OnSetButtonChild(UIButton button)
		{
			RectTransform component = button.GetComponent<RectTransform>();
			Rect rect = component.rect;
			Vector2 center = rect.center;
			// Kills the previous tween so calls don't stack; the arrow then swings between the
			// centre and 30 units up-right, 0.75 s each way, without end.
			ShortcutExtensions.DOKill(base.transform, false);
			base.transform.localPosition = center;
			Vector2 vector = center + new Vector2(30f, 30f);
			TweenSettingsExtensions.SetLoops(ShortcutExtensions.DOLocalMove(base.transform, vector, 0.75f, false), -1, LoopType.Yoyo);
			base.transform.localScale = Vector3.one;
		}
	}
}
