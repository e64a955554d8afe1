/*
 * Shows a floating damage or heal number made of up to six sprite renderers that are created in
 * Start. Appear fills the renderers with digit sprites from right to left and adds a hyphen in
 * front for damage. It then lines up the visible characters from a precomputed position table and
 * pops the whole object upward, scaled by hit count, while every visible character fades in, holds
 * and fades out. Start must run before Appear, because it builds the renderers, loads the sprites
 * and fills the position table.
 */
using UnityEngine;
using DG.Tweening;

namespace App.Battle
{
	public class DamageUICtrl : MonoBehaviour
	{
		const int RedNumberIndex = 0;
		const int GreenNumberIndex = 1;
		const int MaxFigure = 5;
		/// <summary>
		/// One slot more than MaxFigure, so a five-digit damage number still has room for its
		/// leading hyphen.
		/// </summary>
		const int MaxChara = 6;
		const float SpriteWidth = 56f;

		public void SetVisibility(bool visible)
		{
			for (int i = 0; i < _renderers.Length; i++)
				 _renderers[i].enabled = visible;
		}
		
		public void Appear(int value, bool heal = false, int hitCount = 1)
		{
			// Hides every slot first, so slots used by a longer earlier number do not stay
			// visible.
			SetVisibility(false);
			
			int numberIndex = heal ? GreenNumberIndex : RedNumberIndex;
			// The magnitude is capped at DisplayableDamage (99999): for example, -123456 displays
			// as 99999.
			int remainder = Mathf.Min( DisplayableDamage, Mathf.Abs(value) );
			
			int   figure         = 0;
			Color spriteColor    = Color.white;
			bool  initialFinding = true;
			// Worked trace for 305 as damage: slot 5 gets 5, slot 4 gets 0, slot 3 gets 3, the
			// remainder reaches 0, slot 2 gets the hyphen, and figure ends at 4. A value of 0
			// still draws one "0" because the digit is written before the remainder is tested.
			for (int i = _renderers.Length - 1; 0 <= i; i--)
			{
				_renderers[i].enabled = true;
				_renderers[i].sprite = _numberSprites[numberIndex, remainder % 10];		// 0. 1. 2. 3. 4. 5. 6. 7. 8. 9
				figure++;
				
				remainder /= 10;
				if (remainder == 0)
				{
					if(!heal)
					{
						// The hyphen takes the slot just left of the highest digit, and the loop
						// ends right after it.
						i--;
						_renderers[i].enabled = true;
						_renderers[i].sprite = _hyphenSprite;	// -
						figure++;
					}
					break;
				}
			}
			
			// Stops any fade sequence still running from an earlier hit before a new one is built.
			if (_sequence != null) {
				_sequence.Kill();
				_sequence = null;
			}
			
			// The pop-up scale is picked from a tuning array indexed by hitCount.
			float scale = Utility.SafeGetArrayElem(VarietyParam.instance.DamageUIScaleArray, hitCount);
			// Resetting position and scale first makes each pop start from rest, even when a
			// previous pop was cut short.
			transform.localPosition = _initialLocalPos;
			transform.DOLocalMoveY(100f, 0.30f).SetEase(Ease.OutElastic, overshoot:3f);
			transform.localScale = _initialLocalScale;
	 		transform.DOScale(scale, 0.30f).SetEase(Ease.OutElastic, overshoot:2f);
			
	 		_sequence = DOTween.Sequence();
			for (int i=0; i<_renderers.Length; i++)
			{
				if(_renderers[i].enabled)
				{
	 				// Row figure-1 holds the layout for a number that is figure characters wide.
	 				_renderers[i].transform.localPosition = _initialLocalPositions[(figure-1), i];
	 				_renderers[i].color = new Color(1f,1f,1f,0f);
					
					var seq = DOTween.Sequence();
					seq.Append(		_renderers[i].DOFade(1f, 0.20f));
					seq.AppendInterval(VarietyParam.instance.DamageUIDisplayTime);
					seq.Append(		_renderers[i].DOFade(0f, 0.10f));
	 				// Join runs the fade sequences of all characters in parallel.
	 				_sequence.Join(seq);
				}
			}
		}

		
		void Start()
		{
			_initialLocalPos   = transform.localPosition;
			_initialLocalScale = transform.localScale;
			
			// Fills the red and green digit rows from the Numbers atlas, in the same [colour,
			// digit] order that Appear reads.
			var SpriteAtlas = SpriteManager.GetOrLoadAtlas( SpriteAtlasID.Numbers );
			for (int i = 0; i < NumberSpriteNames.GetLength(0); i++)
			for (int j = 0; j < NumberSpriteNames.GetLength(1); j++)
				_numberSprites[i, j] = SpriteAtlas.GetSprite( NumberSpriteNames[i, j] );
			
			_hyphenSprite = SpriteAtlas.GetSprite( HyphenSpriteName );
			
			for (int i=0; i<_renderers.Length; i++)
			{
				var no = new GameObject("sprite"+i);
				no.transform.SetParent(transform, true);
				_renderers[i] = no.AddComponent<SpriteRenderer>();
				no.transform.localPosition = Vector3.zero;
			}
			
			// For each width, the last `figure` slots are laid out 56 units apart, starting at
			// half the total width to the left. For example, figure 3 gives la 168, so slots 3, 4
			// and 5 sit at x -84, -28 and 28.
			for (int figure = 1; figure <= MaxChara; figure++)
			{
				float la = figure * SpriteWidth;
				var pos = new Vector3(-la * 0.5f, 0f, 0f);
				for (int j = MaxChara - figure; j < MaxChara; j++)
				{
					_initialLocalPositions[(figure - 1), j] = pos;
					_renderers[j].transform.localPosition = pos;
					pos.x += SpriteWidth;
				}
			}
			
			SetVisibility(false);
		}
		
		/// <summary>
		/// Row 0 is read for damage and row 1 for heals; the column index is the digit value.
		/// </summary>
		readonly string[,] NumberSpriteNames =
		{
			{ "font_0101", "font_0102", "font_0103", "font_0104", "font_0105", "font_0106", "font_0107", "font_0108", "font_0109", "font_0110" }, // red
			{ "font_0201", "font_0202", "font_0203", "font_0204", "font_0205", "font_0206", "font_0207", "font_0208", "font_0209", "font_0210" }, // green
		};
		Sprite[,] _numberSprites = new Sprite[2, 10];
		readonly string HyphenSpriteName = "font_0111";
		Sprite _hyphenSprite;
		
		/// <summary>
		/// Slots are filled from the highest index downward, so short numbers use the right-hand
		/// end of the array.
		/// </summary>
		SpriteRenderer[] _renderers = new SpriteRenderer[MaxChara];
		Vector3[,] _initialLocalPositions = new Vector3[MaxChara, MaxChara];
		Vector3 _initialLocalPos   = Vector3.zero;
		Vector3 _initialLocalScale = Vector3.one;
		Sequence _sequence;
		
		/// <summary>
		/// 10^5 - 1 = 99999, the largest value that fits in MaxFigure digits.
		/// </summary>
		static readonly int DisplayableDamage = (int)Mathf.Pow(10, MaxFigure) - 1;
	}
}
