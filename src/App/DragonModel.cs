/*
 * Wraps a dragon sprite rig and uses its mode to set how the shadow and animation offsets are
 * adjusted, with a trail of sprite copies for blur effects. ChangeRace loads the race's tuning
 * parameters, master data and sprite data, then plays the idle animation. Until a race is set,
 * _param stays null and OnUpdate skips both the mode adjustments and the blur. Each OnUpdate lets
 * the base class place and scale the shadow, applies the mode's offset and scale on top, then
 * advances the blur by the battle controller's delta time.
 */
using UnityEngine;

namespace App
{
	/// <summary>
	/// ドラゴン汎用モデルクラス
	/// </summary>
	public class DragonModel : HasShadowModel
	{
		//============================================================
		// constants
		//============================================================
		public enum Mode
		{
			Battle,
			Result,
			/// <summary>
			/// ADV gets no shadow adjustment in OnUpdate and no offset in Play.
			/// </summary>
			ADV
		}

		//============================================================
		// variables
		//============================================================
		//----------------------------------------------------------
		protected DragonVarietyParam _param;
		public DragonVarietyParam varietyParam { get { return _param; } }

		//----------------------------------------------------------
		protected MasterEnum.DragonRace _race;
		public MasterEnum.DragonRace race { get { return _race; } }

		//----------------------------------------------------------
		private MasterData.DragonRace _raceData;
		public MasterData.DragonRace raceData { get { return _raceData; } }

		/// <summary>
		/// Collected after the blur copies are created under the same root, so it includes them and
		/// SetVisibility also hides or shows the trail.
		/// </summary>
		protected Renderer[] _renderers;

		protected Mode _mode;

		private Blur _blur;

		//============================================================
		// functions
		//============================================================
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DragonModel(Transform rootTrans, Mode mode) : base(rootTrans)
		{
			// Runs after the base constructor has found the SpriteCtrl that Blur reads. Creating
			// it before GetComponentsInChildren is what puts its renderers into _renderers.
			_blur = new Blur(this);
			_renderers = _root.GetComponentsInChildren<Renderer>(true);
			_mode = mode;
		}

		/// <summary>
		/// If the sprite renderer was missing at construction, Blur built nothing and every blur
		/// call here does nothing.
		/// </summary>
		public void StartVelocityBlur()
		{
			if(!_blur.available)
			{
				return;
			}

			_blur.StartBlur(Blur.BlurType.Velocity);
		}

		public void StartRaidalBlur()
		{
			if (!_blur.available)
			{
				return;
			}

			_blur.StartBlur(Blur.BlurType.Radial);
		}

		public void StopBlur()
		{
			if (!_blur.available)
			{
				return;
			}

			_blur.StopBlur();
		}

		private void UpdateBlur(float deltaTime)
		{
			if (!_blur.available)
			{
				return;
			}

			_blur.Update(deltaTime);
		}

		public override void OnUpdate()
		{
			// The base call resets the shadow's position and recomputes its scale every frame, so
			// the += and *= below work on fresh values and never accumulate across frames.
			base.OnUpdate();

			if (_shadowTransform == null)
			{
				return;
			}

			if (_param == null)
			{
				return;
			}

			switch(_mode)
			{
				case Mode.Battle:
					_shadowTransform.localPosition += _param.battleShadowOffset;
					// Example: a base scale of 0.5 with battleShadowScale 1.2 gives 0.6 for this
					// frame.
					_shadowTransform.localScale *= _param.battleShadowScale;
					break;

				case Mode.Result:
					_shadowTransform.localPosition += _param.battleResultShadowOffset;
					_shadowTransform.localScale *= _param.battleResultShadowScale;
					break;
			}

			// Only reached when _param is set, which the velocity blur needs for its colour. With
			// no battle controller the trail does not advance.
			if (Battle.BattleCtrl.instance != null)
			{
				UpdateBlur(Battle.BattleCtrl.instance.deltaTime);
			}
		}
		
		/// <summary>
		/// 種族切り替え
		/// </summary>
		public void ChangeRace(MasterEnum.DragonRace race)
		{
			// 0は無効化
			if(race == MasterEnum.DragonRace.None)
			{
				return;
			}
			
			_race = race;
			// Parameters come from a per-race cache, so switching to the same race again does not
			// reload its asset.
			_param = DragonVarietyParam.GetOrLoad(race);
			_raceData = MasterData.DragonRace.Select(race);

			// If loading fails, the previous sprite data stays in place and Garden_Idle still
			// plays on it.
			LoadSprite(race);
			Play(SpriteAnim.AnimationName.Garden_Idle);
		}

		public void SetVisibility(bool visible)
		{
			for(int i = 0; i < _renderers.Length; ++i)
			{
				_renderers[i].enabled = visible;
			}
		}

		public bool GetVisibility()
		{
			// Returns true as soon as any renderer is enabled, blur copies included; an empty
			// array gives false.
			for (int i = 0; i < _renderers.Length; ++i)
			{
				if (_renderers[i].enabled)
				{
					return true;
				}
			}

			return false;
		}

		public void Play(SpriteAnim.AnimationName animationName)
		{
			Play(animationName, 1.0f);
		}

		public void Play(SpriteAnim.AnimationName animationName, float speedRate)
		{
			//--------------------------------------------------------------------------------
			// 個別対応
			Vector2 offset = Vector2.zero;

			if (_param != null)
			{
				switch (_mode)
				{
					case Mode.Battle:
						break;

					case Mode.Result:
						// default(...) is the enum's zero value. In Result mode only it and
						// Battle_Win get battleResultOffset; every other animation, mode, or state
						// with no race set plays at zero offset.
						if(animationName == default(SpriteAnim.AnimationName) ||
						   animationName == SpriteAnim.AnimationName.Battle_Win)
						{
							offset = _param.battleResultOffset;
						}
						break;
				}
			}
			//--------------------------------------------------------------------------------

			_spriteCtrl.Play(animationName, offset, speedRate);
		}

		private void LoadSprite(MasterEnum.DragonRace race)
		{
			var spriteData = FetchSpriteData(race);
			if (spriteData != null)
			{
				_spriteCtrl.SetData(spriteData);
			}
		}

		//============================================================
		// static functions
		//============================================================
		public static SpriteAnim.SpriteData FetchSpriteData(MasterEnum.DragonRace race)
		{
			// SpriteData読み込み
			string path = AppPath.LoadPath_DragonSPA(race);
			// On a missing asset this logs a warning and returns null, so callers must check the
			// result.
			var spriteData = ResourceLoader.Load<SpriteAnim.SpriteData>(path);
			
			// 読み込まれていない場合
			if(spriteData == null)
			{
				Debug.LogWarning("SPA Data未能找到 => " + path);
			}

			return spriteData;
		}

		public static void UnloadSpriteData(MasterEnum.DragonRace race)
		{
			string path = AppPath.LoadPath_DragonSPA(race);
			// Builds the same path as FetchSpriteData, so this releases what that call loaded.
			ResourceLoader.Unload(path);
		}

		/// <summary>
		/// Keeps a ring of BlurNum sprite copies. _blurIndex is the slot the next snapshot writes;
		/// older snapshots are reached by stepping backward from it with wraparound.
		/// </summary>
		class Blur
		{
			public enum BlurType
			{
				Velocity,
				Radial
			}

			private const int BlurNum = 4;
			/// <summary>
			/// At most one snapshot is taken per Update, even when a frame is longer than the
			/// interval.
			/// </summary>
			private const float VelocityBlurInterval = 1.0f / 60.0f;
			private const float RadialBlurInterval = 0.1f;

			struct RadialWork
			{
				public float _time;
			}

			BlurType _type;
			DragonModel _owner;
			GameObject _blurRoot;
			SpriteRenderer[] _blurRenderers;
			/// <summary>
			/// Each slot's _time is the age of its radial snapshot and is reset when the slot is
			/// overwritten.
			/// </summary>
			RadialWork[] _radialWorks = new RadialWork[BlurNum];

			bool _blurEnable;
			int _blurIndex;
			float _blurTimer;

			public Blur(DragonModel owner)
			{
				SpriteRenderer spriteRenderer = owner.spriteCtrl.GetSpriteRenderer();
				if(spriteRenderer == null)
				{
					return;
				}
				
				_owner = owner;
				_blurRoot = new GameObject("Blur");
				// The sprite's parent is PosRoot, so the copies hang off the model root beside it
				// and keep their captured world pose when PosRoot moves.
				_blurRoot.transform.SetParent(_owner.spriteCtrl.transform.parent.parent, false);
				_blurRenderers = new SpriteRenderer[BlurNum];
				for (int i = 0; i < _blurRenderers.Length; ++i)
				{
					GameObject go = new GameObject("B" + i);
					go.transform.SetParent(_blurRoot.transform);
					_blurRenderers[i] = go.AddComponent<SpriteRenderer>();
					_blurRenderers[i].enabled = false;
					_blurRenderers[i].flipX = spriteRenderer.flipX;
					_blurRenderers[i].sortingLayerID = spriteRenderer.sortingLayerID;
					_blurRenderers[i].sortingOrder = spriteRenderer.sortingOrder;
				}
			}

			public bool available
			{
				get { return _blurRoot != null; }
			}

			public void StartBlur(BlurType type)
			{
				if(_blurRoot == null)
				{
					return;
				}

				// Restarting mid-blur hides the old trail first, so no copies from the previous
				// type remain.
				if(_blurEnable)
				{
					StopBlur();
				}

				_type = type;
				_blurEnable = true;
				_blurRoot.SetActive(true);
				_blurIndex = 0;
				_blurTimer = 0.0f;

				for (int i = 0; i < _blurRenderers.Length; ++i)
				{
					_blurRenderers[i].enabled = false;
				}
			}

			public void StopBlur()
			{
				if (_blurRoot == null)
				{
					return;
				}

				_blurEnable = false;
				_blurRoot.SetActive(false);

				for (int i = 0; i < _blurRenderers.Length; ++i)
				{
					_blurRenderers[i].enabled = false;
				}
			}

			public void Update(float deltaTime)
			{
				if (!_blurEnable) {

					return;

				}

				_blurTimer += deltaTime;

				float blurInterval = _type == BlurType.Velocity ? VelocityBlurInterval : RadialBlurInterval;

				// インターバルに達した
				if (_blurTimer >= blurInterval)
				{
					SpriteCtrl owner = _owner.spriteCtrl;
					SpriteRenderer ownerRenderer = owner.GetSpriteRenderer();

					SpriteRenderer targetRenderer = _blurRenderers[_blurIndex];
					targetRenderer.enabled = true;
					// Copies the current frame, the SpriteCtrl transform's world position and
					// rotation, and its local scale.
					targetRenderer.sprite = ownerRenderer.sprite;
					targetRenderer.transform.localScale = owner.transform.localScale;
					targetRenderer.transform.SetPositionAndRotation(owner.transform.position, owner.transform.rotation);

					if (_type == BlurType.Velocity)
					{
						// 次のマススタートを設定
						int nextBlurIndex = _blurIndex;
						Color blurColor = _owner._param.blurColor;

						// Walks backward from the newest snapshot and stops at the first unfilled
						// slot. Each older copy sorts one lower and is 0.1 darker per channel; the
						// default blurColor (0.5,0.5,1) gives (0.5,0.5,1), (0.4,0.4,0.9),
						// (0.3,0.3,0.8) and (0.2,0.2,0.7).
						for (int j = 0; j < BlurNum; ++j)
						{
							if (!targetRenderer.enabled)
							{
								break;
							}

							targetRenderer.sortingOrder = ownerRenderer.sortingOrder - j - 1;
							targetRenderer.color = blurColor;
							blurColor.r -= RadialBlurInterval;
							blurColor.g -= RadialBlurInterval;
							blurColor.b -= RadialBlurInterval;

							// オフセット加算
							nextBlurIndex--;

							if (nextBlurIndex < 0)
							{
								nextBlurIndex = _blurRenderers.Length - 1;
							}

							targetRenderer = _blurRenderers[nextBlurIndex];
						}
					}
					else if (_type == BlurType.Radial)
					{
						// タイマーを初期化
						_radialWorks[_blurIndex]._time = 0.0f;

						// 次のマススタートを設定
						int nextBlurIndex = _blurIndex;
						Color blurColor = Color.white;
						blurColor.a = 0.5f;

						for (int j = 0; j < BlurNum; ++j)
						{
							if (!targetRenderer.enabled)
							{
								break;
							}

							targetRenderer.sortingOrder = ownerRenderer.sortingOrder - j - 1;
							targetRenderer.color = blurColor;

							// オフセット加算
							nextBlurIndex--;

							if (nextBlurIndex < 0)
							{
								nextBlurIndex = _blurRenderers.Length - 1;
							}

							targetRenderer = _blurRenderers[nextBlurIndex];

						}
					}

					_blurTimer = 0.0f;
					// Indices advance 0,1,2,3,0, so the fifth snapshot overwrites the first.
					_blurIndex = (_blurIndex + 1) % _blurRenderers.Length;
				}

				// 放射
				if (_type == BlurType.Radial)
				{
					// Starts at _blurIndex, walks backward with wraparound, and stops at the first
					// disabled slot.
					int nextBlurIndex = _blurIndex;

					for (int i = 0; i < BlurNum; ++i)
					{
						SpriteRenderer targetRenderer = _blurRenderers[nextBlurIndex];

						if (!targetRenderer.enabled)
						{
							break;
						}

						_radialWorks[nextBlurIndex]._time += deltaTime;

						const float EndTime = 0.5f;

						// Mathf.Lerp clamps rate to 1. At 0.25 s a copy has scale 2 and alpha
						// 0.25; from 0.5 s on it stays at scale 3 and alpha 0, replacing the scale
						// copied at snapshot time.
						float rate = _radialWorks[nextBlurIndex]._time / EndTime;
						float scale = Mathf.Lerp(1.0f, 3.0f, rate);
						Vector3 scaleVec = new Vector3(scale, scale, scale);
						targetRenderer.transform.localScale = scaleVec;

						float a = Mathf.Lerp(0.5f, 0.0f, rate);
						targetRenderer.color = new Color(1.0f, 1.0f, 1.0f, a);

						// オフセット加算
						nextBlurIndex--;

						if (nextBlurIndex < 0)
						{
							nextBlurIndex = _blurRenderers.Length - 1;
						}
					}
				}
			}
		}
	}
}
