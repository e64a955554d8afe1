/*
 * Moves this object left every frame and jumps it to the right marker's x once it passes the left
 * marker, so the background scrolls in a loop.
 */
using UnityEngine;

namespace App
{

/// <summary>
/// 背景がループしながらスクロールするギミック処理
/// </summary>
public class TransformLoopMover : MonoBehaviour
{
	[SerializeField] private Transform _leftSideTransform;
	[SerializeField] private Transform _rightSideTransform;
	[SerializeField] private float _speed = 10f;
	[SerializeField] private float _extraSpeedRate = 3f; //左方向の速度を早める

	private void Update()
	{
		Vector3 position = transform.position;
		if (position.x < _leftSideTransform.position.x)
		{
			position.x = _rightSideTransform.position.x;
		}
		else
		{
			// The speed works out to _speed times (1 + _extraSpeedRate): 10 and 3 give 40 units
			// per second.
			position.x += (-_speed + -_speed * _extraSpeedRate) * Time.deltaTime;
		}
		transform.position = position;
	}
}

}
