/*
 * Moves this object left every frame while an ADVCtrl scene is current, jumping back to the right
 * edge once it passes the left bound.
 */
using UnityEngine;

namespace App.ADV
{
	public class ADVScrollCtrl : MonoBehaviour
	{
		ADVCtrl _advCtrl;

		[SerializeField]
		float _speed = 10f;

		[SerializeField]
		float _extraSpeedRate = 3;

		void Start()
		{
			_advCtrl = gameObject.GetComponentInParent<ADVCtrl>();
		}

		void Update()
		{
			var advference = SceneSystem.GetCurrent<ADVCtrl>();
			if (advference == null)
				return;

			var pos = transform.position;
			if (pos.x < _advCtrl.scrollLeftSideX)
				pos.x = _advCtrl.scrollRightSideX;
			else
				pos.x += (-_speed + (-_speed * _extraSpeedRate * advference.animationSpeedRate)) * Time.deltaTime;
			transform.position = pos;
		}

	}
}
