/*
 * Defines one ability-name slot. Item moves between a hidden state, 40 units left with its image
 * and text off, and a displayed state at its original position. Appear slides and fades the slot
 * in with DOTween and starts a display timer only when the slide ends. Tick counts that timer down
 * and then calls Disappear, which slides and fades out and hides the slot on completion. The queue
 * logic reads status and displayedAbility to pick slots.
 */
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

using UnityDebugLabel = System.Diagnostics.ConditionalAttribute;

using Debug = UnityEngine.Debug;


namespace App.Battle
{
	public partial class AbilityUICtrl : MonoBehaviour
	{
		class Item
		{
			private Transform			_root;
			private Image				_bgImage;
			private Text				_text;

			private Vector3				_initialRootLocalPos = Vector3.zero;
			private Vector3				_hiddenRootLocalPos = Vector3.zero;
			private float				_displayTimer;

			
			public Item( Transform root )
			{
				_root		= root;
				_bgImage	= root.Find( "bg" ).GetComponent<Image>();
				_text		= root.Find( "bg/Text" ).GetComponent<Text>();

				_initialRootLocalPos	= _root.localPosition;
				// The hidden spot is the authored position shifted 40 units along negative X;
				// Appear and Disappear slide only on X between the two.
				_hiddenRootLocalPos		= _initialRootLocalPos + new Vector3( -40.0f, 0.0f, 0.0f );

				// Starting Hidden makes every slot available to the first Appear.
				this.Hide();
			}

			public ItemStatus				status			{ get; private set; }
			public App.MasterEnum.Ability	displayedAbility{ get; private set; }


			public void Tick( float deltaTime )
			{
				// The timer is positive only after the appear slide has finished, so slides in and
				// out are not counted as display time.
				if( _displayTimer > 0.0f )
				{
					_displayTimer = Mathf.Max( 0.0f, _displayTimer - deltaTime );

					// Max clamps the timer at exactly zero, so this test fires once per display.
					if( _displayTimer == 0.0f )
					{
						this.Disappear();
					}
				}
			}


			private void Hide()
			{
				_root.localPosition	= _hiddenRootLocalPos;
				_bgImage.enabled	= false;
				_text.enabled		= false;
				this.displayedAbility = App.MasterEnum.Ability.None;

				this.status			= ItemStatus.Hidden;
			}

			public void Appear( App.MasterData.Ability ability )
			{
				float appearDur = VarietyParam.instance.AbilityAppearAnimationDuration;

				this.status			= ItemStatus.Displayed;
				_bgImage.enabled	= true;
				_text.enabled		= true;
				_text.text			= ability.name;
				this.displayedAbility	= ability.id;

				Debug.LogFormat( "Ability appear: item{0}, {1}", _root.name, ability.id );

				// 移動
				_root.DOKill();
				// Killing running tweens before snapping back lets Appear restart a slot even
				// mid-disappear; the killed slide-out's Hide callback does not fire.
				_root.localPosition	= _hiddenRootLocalPos;
				_root.DOLocalMoveX( _initialRootLocalPos.x, appearDur ).OnComplete( () =>
					{
						// The display countdown starts here, so the total time shown is the appear
						// duration plus this value.
						_displayTimer = VarietyParam.instance.AbilityDisplayDuration;
					} );

				// 背景フェード
				_bgImage.DOKill();
				_bgImage.color = new Color( 1, 1, 1, 0 );
				_bgImage.DOFade( 1.0f, appearDur );

				// テキストフェード
				_text.DOKill();
				_text.color = new Color( 1, 1, 1, 0 );
				_text.DOFade( 1.0f, appearDur );
			}


			public void Disappear()
			{
				float disappearDur = VarietyParam.instance.AbilityDisappearAnimationDuration;

				// Zeroing the timer stops Tick from calling Disappear again while the slot fades
				// out.
				_displayTimer = 0.0f;

				// 移動
				_root.DOKill();
				// Status stays Displayed until this slide completes, so the slot is not reused
				// while fading.
				_root.DOLocalMoveX( _hiddenRootLocalPos.x, disappearDur ).OnComplete( () =>
					{
						this.Hide();
					} );

				// 背景フェード
				_bgImage.DOKill();
				_bgImage.DOFade( 0.0f, disappearDur );

				// テキストフェード
				_text.DOKill();
				_text.DOFade( 0.0f, disappearDur );
			}
		}


		private enum ItemStatus
		{
			Hidden,
			Displayed,
		}
	}
}
