/*
 * Extends Unity's ScrollRect so that a released drag glides the content to an item boundary, or
 * back inside the ends, along the axis the child InfiniteScroll reports. OnEndDrag chooses the
 * target and sets snap. Update eases toward that target each frame while no drag is active.
 * OnBeginDrag cancels the glide.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace App
{
	public class FixedScrollRect : ScrollRect
	{
		/// <summary>
		/// At about 60 frames per second, step × 1/60 × 30 moves half the remaining gap each frame.
		/// </summary>
		private const float POWER = 30.0f;
		private InfiniteScroll _infinityScroll;
		private InfiniteScroll infinityScroll { get
		{
			if(_infinityScroll == null)
			{
				_infinityScroll = base.GetComponentInChildren<InfiniteScroll>();
			}
			return _infinityScroll;
		}}
		public bool isDrag { get; private set; } = false;
		private const float VelocityThreshold = 500.0f;

		private float Velocity { get
		{
			// y is negated so that a positive value means AnchoredPosition is rising.
			return infinityScroll.direction == InfiniteScroll.Direction.Vertical ? - base.velocity.y : base.velocity.x;
		}}

		private RectTransform _rectTransform;
		private RectTransform rectTransform { get
		{
			if(_rectTransform == null)
			{
				_rectTransform = this.content.GetComponent<RectTransform>();
			}
			return _rectTransform;
		}}
		private float AnchoredPosition
		{
			get
			{
				{
					// Vertical reads -y so both axes share one sign convention; the setter zeroes
					// the other axis.
					return infinityScroll.direction == InfiniteScroll.Direction.Vertical ? -rectTransform.anchoredPosition.y : rectTransform.anchoredPosition.x;
				}
			}
			set
			{
				if(infinityScroll.direction == InfiniteScroll.Direction.Vertical)
				{
					rectTransform.anchoredPosition = new Vector2(0, -value);
				}
				else
				{
					rectTransform.anchoredPosition = new Vector2(value, 0);
				}
					
			}
		}
		public float SizeDelta { get
		{
			return infinityScroll.direction == InfiniteScroll.Direction.Vertical ? rectTransform.sizeDelta.y : rectTransform.sizeDelta.x;
		}}
		private bool snap = false;
		private float _targetAnchorPosition;

		void Update()
		{
			// スナップ処理を行う
			if(snap && !isDrag)
			{
				var step = _targetAnchorPosition - AnchoredPosition;
				if(Mathf.Abs(step) < 10.0f)
				{
					AnchoredPosition = _targetAnchorPosition;
					// Clearing velocity stops ScrollRect's inertia from moving the content after
					// it lands.
					velocity = Vector2.zero;
					snap = false;
				}
				else
				{
					AnchoredPosition = AnchoredPosition + step * Time.smoothDeltaTime * POWER;
				}
			}
		}

		public override void OnBeginDrag(PointerEventData eventData)
		{
			base.OnBeginDrag(eventData);
			isDrag = true;
			snap = false;
		}

		public override void OnEndDrag(PointerEventData eventData)
		{
			base.OnEndDrag(eventData);
			isDrag = false;
			snap = true;

			// The allowed range is -(SizeDelta - itemScale) to 0, for example -800 to 0 when
			// SizeDelta is 1000 and itemScale is 200.
			if(AnchoredPosition > 0)
			{
				_targetAnchorPosition = 0;
			}
			else if(AnchoredPosition < - (SizeDelta - infinityScroll.itemScale))
			{
				_targetAnchorPosition = - (SizeDelta - infinityScroll.itemScale);
			}
			else
			{
				//  慣性が働いているかどうか
				if(Mathf.Abs(Velocity) > VelocityThreshold)
				{
					if(Velocity > 0)
					{
						if(_targetAnchorPosition > 0)
						{
							_targetAnchorPosition = AnchoredPosition + infinityScroll.itemScale;
							_targetAnchorPosition = Mathf.Repeat(_targetAnchorPosition, infinityScroll.itemScale);
						}
						else
						{
							// Goes to the next boundary toward 0: -450 with itemScale 200 becomes
							// -400.
							_targetAnchorPosition = AnchoredPosition + Mathf.Abs(AnchoredPosition) % infinityScroll.itemScale;
						}
					}
					else
					{
						// Goes to the next boundary away from 0: -450 gives -650, plus 650 % 200 =
						// 50, so -600.
						_targetAnchorPosition =  AnchoredPosition - infinityScroll.itemScale;
						_targetAnchorPosition += Mathf.Abs(_targetAnchorPosition) % infinityScroll.itemScale;
					}
				}
				else
				{
					// rem keeps the dividend's sign; past half an item the position rounds away
					// from 0, otherwise toward it: -530 gives -600, and -500 gives -400.
					var rem = AnchoredPosition % infinityScroll.itemScale;
					if(Mathf.Abs(rem) > infinityScroll.itemScale / 2)
					{
						var directionFactor = AnchoredPosition > 0 ? 1 : -1;
						var add = infinityScroll.itemScale * directionFactor;
						_targetAnchorPosition = AnchoredPosition + (add - rem);
					}
					else
					{
						_targetAnchorPosition = AnchoredPosition - rem;
					}
				}
			}
		}
	}

}
