/*
 * Fades the alpha of every CanvasRenderer on this object and its children along a looping curve.
 * With Preset.None the component runs its own _blinkCurve. Other presets read a shared static
 * PresetWork, built once and advanced by a callback added to AppTicker, so every object with the
 * same preset blinks in step.
 */
using UnityEngine;

namespace App
{

/// <summary>
/// UIを周期的に点滅させるアニメーション
/// </summary>
public class UIBlinkAnimation : MonoBehaviour 
{
	public enum Preset
	{
		None = 0,
		ListItemCursor = 1,
		Exclamation = 2,

		MaxNum,
	}

	[SerializeField] private AnimationCurve _blinkCurve = new AnimationCurve();
	[SerializeField] private UIBlinkAnimation.Preset _curvePreset;

	private CanvasRenderer[] _renderers;

	private float _time = 0f;

	private class PresetWork
	{
		private float _time = 0f;
		private float _alpha = 0f;
		private AnimationCurve _curve;

		public PresetWork(AnimationCurve curve)
		{
			_curve = curve;
		}

		public float alpha {
			get { return _alpha; }
		}

		public void Update()
		{
			// Wraps time by the last key's time: with the last key at 1.0, a time of 1.2 becomes
			// 0.2.
			float endTime = _curve[_curve.length - 1].time;
			// Unscaled time keeps blinking while the game's timeScale is paused.
			_time += Time.unscaledDeltaTime;
			if (_time > endTime)
			{
				_time -= endTime;
			}
			_alpha = _curve.Evaluate(_time);
		}
	};
	private static bool _updateFundRegistered = false;
	private static PresetWork[] _presetWorks = new PresetWork[(int)Preset.MaxNum];

	private void Awake()
	{
		_renderers = gameObject.GetComponentsInChildrenWithThis<CanvasRenderer>(true);
	}

	private void Start()
	{
		InitializePreset();
	}

	private static void InitializePreset()
	{
		// The static flag makes the preset setup and the ticker callback happen only once for the
		// whole app.
		if (_updateFundRegistered) { return; }

		_updateFundRegistered = true;
		_presetWorks[(int)Preset.ListItemCursor] = new PresetWork(VarietyParam.instance.BlinkCurvePresetListItemCursor);
		_presetWorks[(int)Preset.Exclamation] = new PresetWork(VarietyParam.instance.BlinkCurvePresetExclamation);

		AppTicker.instance.Add(()=>{
			for (int i=0; i<(int)Preset.MaxNum; i++)
			{
				if (i == (int)Preset.None) //Preset.Noneは更新不要
				{
					continue;
				}
				_presetWorks[i].Update();
			}
		});
	}

	//LateUpdate内で呼び出した時と、Update内で呼び出した時で挙動が異なるのでその対策用。
	public static float GetPresetAlpha(int preset)
	{
		InitializePreset();
		// Reads the shared alpha that was last computed by the ticker, so it does not depend on
		// whether the caller runs in Update or LateUpdate.
		return _presetWorks[preset].alpha;
	}

	private void OnDisable()
	{
		// Restarting the time at zero means a re-enabled object begins its own curve from the
		// start.
		_time = 0f;
		UpdateAlpha();
	}

	private void Update()
	{
		if (!gameObject.activeInHierarchy) { return; }
		UpdateAlpha();
	}

	private void UpdateAlpha()
	{
		float alpha = 0f;

		switch (_curvePreset)
		{
			case Preset.None:
			{
				// An empty curve has no keys to read an end time from, so nothing is changed.
				if (_blinkCurve.length == 0)
				{
					return;
				}
				float endTime = _blinkCurve[_blinkCurve.length - 1].time;
				_time += Time.unscaledDeltaTime;
				if (_time > endTime)
				{
					_time -= endTime;
				}
				alpha = _blinkCurve.Evaluate(_time);
				break;
			}
			default:
			{
				alpha = GetPresetAlpha((int)_curvePreset);
				break;
			}
		}

		foreach (var renderer in _renderers)
		{
			renderer.SetAlpha(alpha);
		}
	}
}

}
