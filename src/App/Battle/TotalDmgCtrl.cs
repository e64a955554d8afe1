/*
 * Slides a total-damage label in from one side while fading it in. Unlike the hit count, it queues
 * its own Disappear one second after the slide-in ends. SetSide picks the direction through a
 * sign.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace App.Battle
{
	public class TotalDmgCtrl : MonoBehaviour
	{
		private CanvasGroup  _canvasGroup;
		private Text         _damage;
		private Vector3      _initialLocalPos = Vector3.zero;
		private float        _sign = 1;
		private Sequence     _tweenSeq;
		
		
		private void Awake()
		{
			_canvasGroup   = this.GetComponent<CanvasGroup>();
			_damage        = this.transform.Find ("Text1").GetComponent<Text>();
			_canvasGroup.alpha = 0f;
		}
		
		
		private void Start()
		{
			_initialLocalPos = this.transform.localPosition;
		}
		
		
		public void SetSide(Side side)
		{
			_sign = (side == Side.Left) ? 1f : -1f;
		}
		
		
		public void Appear(int totalDamage)
		{
			// Rich text puts a smaller "TOTAL" above the minus-prefixed total, so 1234 shows as
			// "-1234". The text updates even when the label is already visible.
			_damage.text = string.Format("<size=30>TOTAL</size>\n-{0}", totalDamage);
			if (_tweenSeq != null)
				return;
			
			VarietyParam varietyParam = VarietyParam.instance;
			float offsetLength = varietyParam.BattleHitCountSlideInLength * _sign;
			this.transform.Translate(-offsetLength, 0f, 0f, Space.Self);
			
			_canvasGroup.alpha = 0f;
			_tweenSeq = DOTween.Sequence();
			_tweenSeq.Append(   _canvasGroup.DOFade                   (1f, duration:varietyParam.BattleHitCountFadeInTime));
			_tweenSeq.Join(          this.transform.DOLocalMoveX      (_initialLocalPos.x, duration:varietyParam.BattleHitCountFadeInTime));
			_tweenSeq.AppendInterval(1.0f);
			// Runs one second after the fade-in time.
			_tweenSeq.AppendCallback(() => Disappear());
		}
		
		public void Disappear()
		{
			// Clearing _tweenSeq below lets the next Appear start a new slide-in.
			if (_tweenSeq == null)
				return;
			
			VarietyParam varietyParam = VarietyParam.instance;
			float offsetLength = varietyParam.BattleHitCountSlideInLength * _sign;
			
			_tweenSeq.Kill(false);
			_tweenSeq.Append( _canvasGroup.DOFade                   (  0f, duration:varietyParam.BattleHitCountFadeInTime));
			_tweenSeq.Join(          this.transform.DOLocalMoveX    (_initialLocalPos.x - offsetLength, duration:varietyParam.BattleHitCountFadeInTime));
			_tweenSeq = null;
		}
	}
}
