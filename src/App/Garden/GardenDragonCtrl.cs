/*
 * Moves and animates the garden dragon, exposed as a scene singleton. Awake builds a DragonModel
 * in battle mode on this transform, caches its position root and keeps the starting position as
 * the centre; Update advances the model each frame. Every movement method kills the running tweens
 * on the position root first, so only the newest move drives it. StartFlyaway combines an
 * animation, an eased tween toward the serialized target, an effect chosen by dragon class and a
 * sound.
 */
using System.Collections;
using DG.Tweening;
using App;
using App.SpriteAnim;
using UnityEngine;
using App.MasterData;

namespace App.Garden
{
	public class GardenDragonCtrl : SingletoneMonoBehaviour<GardenDragonCtrl>
	{
		private DragonModel _dragonModel;
		public DragonModel dragonModel
		{
			get { return _dragonModel; }
		}

		private Transform _posRoot;
		[SerializeField]
		private Transform _flyawayTarget;
		private TouchRect _touchRect;
		private Vector3 _centerPos = Vector3.zero;

		protected override void Awake()
		{
			base.Awake();

			_dragonModel = new DragonModel(transform, DragonModel.Mode.Battle);
			_posRoot = _dragonModel.posRootTransform;
			// The object's position at Awake becomes the target of MoveToCenterPos.
			_centerPos = transform.position;
		}

		protected override void OnSystemReady ()
		{
			base.OnSystemReady ();
		}

		public void SetTouchEnable(bool enable)
		{
			// The TouchRect is looked up on first use and then cached.
			if ( _touchRect == null )
			{
				_touchRect = GetComponentInChildren<TouchRect>();
			}
			
			// The old action is always cleared, so false leaves the touch area doing nothing and
			// true replaces the action rather than stacking a second one.
			_touchRect.SetAction(null);
			if ( enable )
			{
				_touchRect.SetAction(
					() =>
					{
						SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(dragonModel.raceData.voice1);
					}
				);
			}
		}

		public Vector3 GetEffectPlayPos()
		{
			return _posRoot.position + dragonModel.varietyParam.gardenBodyOffset;
		}

		//----------- 退場 -----------

		public void BeginToContract(Vector3 stayPosition)
		{
			_posRoot.DOKill();
			_posRoot.position = stayPosition;
		}

		public void MoveToCenterPos()
		{
			_posRoot.DOKill();
			// Half-second tween; if a later move call kills it, the root stops wherever it is at
			// that moment.
			_posRoot.DOMove(_centerPos,0.5f);
		}

		public void MoveTo(Vector3 pos)
		{
			_posRoot.DOKill();
			_posRoot.DOMove(pos,0.5f);
		}

		public IEnumerator CoMoveTo(Vector3 pos)
		{
			_posRoot.DOKill();
			yield return _posRoot.DOMove(pos,0.5f).WaitForCompletion();
		}

		public void StartFlyaway(float duration)
		{
			_dragonModel.Play(AnimationName.Battle_Appear);
			
			_posRoot.DOKill();
			// The offset is applied at once before the tween, so the flight starts from the
			// shifted position.
			_posRoot.Translate(_dragonModel.varietyParam.farewellFlyawayOffset);
			// InCirc starts slowly and accelerates toward the target.
			_posRoot.DOMove(_flyawayTarget.position,duration).SetEase( Ease.InCirc );

			// Ground-class dragons get the landing effect and every other class gets the wing
			// effect, both played at the shadow's position.
			if (dragonModel.raceData.klass == MasterEnum.DragonClass.Ground)
			{
				SingletoneMonoBehaviour<EffectManager>.instance.Play(MasterEnum.Effect.DragonLanding, _dragonModel.shadowTransform.position);
			}
			else
			{
				SingletoneMonoBehaviour<EffectManager>.instance.Play(MasterEnum.Effect.GardenDragonFlyawayWing, _dragonModel.shadowTransform.position);
			}
			
			SingletoneMonoBehaviour<AudioManager>.instance.PlaySE( MasterEnum.SoundEffect.DragonLandingWing );
		}
		
		void Update()
		{
			if ( _dragonModel != null )
			{
				_dragonModel.OnUpdate();
			}
		}
	}
}
