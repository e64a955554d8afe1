/*
 * Shows a short caption that slides in from its side while fading in, holds for one second, then
 * slides back out while fading. SetSide sets the direction.
 */
using App;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace App.Battle
{
    public class SupportWordCtrl : MonoBehaviour
    {
        private CanvasGroup _canvasGroup;
        private Text _text;
        private Transform _anchor;

        private Sequence _tweenSeq;
        private float _sign = 1.0f;

        private void Awake()
        {
            _canvasGroup = GetComponent<CanvasGroup>();

            _anchor = transform.Find("Text");
            _text = _anchor.GetComponent<Text>();

            // The caption starts invisible until Appear is called.
            _canvasGroup.alpha = 0f;
        }

        public void SetSide(Side side)
        {
            _sign = side == Side.Left ? 1f : -1f;
        }

        public void Appear(string text)
        {
            _text.text = text;

            var vp = VarietyParam.instance;
            float slideInLength = vp.BattleHitCountSlideInLength * _sign;
            // The text starts offset against its side's direction. With a slide length of 100, it
            // starts at x = -100 on the left and +100 on the right.
            _anchor.localPosition = new Vector3(-slideInLength, 0f, 0f);
            _canvasGroup.alpha = 0f;

            if (_tweenSeq != null)
            {
                // A running sequence is stopped without completing, so the new caption restarts
                // from the offset position.
                _tweenSeq.Kill(false);
            }
            var tweenSeq = DOTween.Sequence();
            tweenSeq.Append(_canvasGroup.DOFade(1f, vp.BattleHitCountFadeInTime));
            tweenSeq.Join(_anchor.DOLocalMoveX(0f, vp.BattleHitCountFadeInTime));
            tweenSeq.AppendInterval(1f);
            tweenSeq.Append(_anchor.DOLocalMoveX(-slideInLength, vp.BattleHitCountFadeInTime));
            tweenSeq.Join(_canvasGroup.DOFade(0f, vp.BattleHitCountFadeInTime));

            _tweenSeq = tweenSeq;
        }
    }
}
