/*
 * Plays _fadeCurve once per Play call, or repeatedly when _loop is set, and writes the result to
 * every CanvasRenderer on this object and its children.
 */
using UnityEngine;
using UnityEngine.UI;

namespace App
{
/// <summary>
/// UIをフェードイン・アウトさせるアニメーション
/// </summary>
public class UIFadeAnimation : MonoBehaviour
{
	[SerializeField] private AnimationCurve _fadeCurve = new AnimationCurve();
	[SerializeField] private bool _loop;

	private CanvasRenderer[] _renderers;

	private float _time = 0f;
	private bool _playing = false;

	public bool isPlaying
	{
		get { return _playing; }
	}

	public void Play()
	{
		_playing = true;
		_time = 0f;
	}

	private void Awake()
	{
		_renderers = gameObject.GetComponentsInChildrenWithThis<CanvasRenderer>(true);
	}

	private void Update()
	{
		if (!_playing)
		{
			return;
		}

		if (_fadeCurve.length == 0)
		{
			return;
		}
		float endTime = _fadeCurve[_fadeCurve.length - 1].time;
		// Scaled deltaTime is used, so the fade stops while timeScale is 0.
		_time += Time.deltaTime;
		if (_time > endTime)
		{
			if (_loop)
			{
				_time = 0f;
			}
			else
			{
				_playing = false;
			}
		}
		// On the frame that passes the end, the curve is still read past its last key before
		// playing stops.
		float alpha = _fadeCurve.Evaluate(_time);
		foreach (var renderer in _renderers)
		{
			renderer.SetAlpha(alpha);
		}
	}
}

}
