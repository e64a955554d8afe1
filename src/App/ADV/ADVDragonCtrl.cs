using UnityEngine;

namespace App.ADV
{
	/// <summary>
	/// 冒険中に飛んでいるドラゴン（羽ばたきの速さはタップの速さに合わせる）
	/// </summary>
	public class ADVDragonCtrl : SingletoneMonoBehaviour<ADVDragonCtrl>
	{
		private DragonModel _dragonModel;
		private float _speedRate;

		protected override void Awake()
		{
			base.Awake();
			_dragonModel = new DragonModel(transform, DragonModel.Mode.ADV);
		}

		public void OnStartScene()
		{
			_dragonModel.ChangeRace(GameData.current.currentDragon.race);
			// Reset to the base rate so Update compares against the speed this Play call used.
			_speedRate = 1f;
			_dragonModel.Play(SpriteAnim.AnimationName.Battle_Idle, _speedRate);
		}

		public Vector3 GetEffectPlayPos()
		{
			return _dragonModel.posRootTransform.position + _dragonModel.varietyParam.advBodyOffset;
		}

		void Update()
		{
			var advCtrl = SceneSystem.GetCurrent<ADVCtrl>();
			if (advCtrl == null || _dragonModel.varietyParam == null) { return; }

			// 羽ばたきの速さを0.5刻みで切り替える
			var speedRate = 1f + Mathf.Round(advCtrl.animationSpeedRate * 2f) / 2f;
			// With animationSpeedRate 0.3 the rate is 1 + Round(0.6) / 2 = 1.5. Play restarts the
			// idle animation, so it is called only when the 0.5 step changes, not every frame.
			if (speedRate != _speedRate)
			{
				_speedRate = speedRate;
				_dragonModel.Play(SpriteAnim.AnimationName.Battle_Idle, _speedRate);
			}
			_dragonModel.OnUpdate();
		}
	}
}
