/*
 * Tracks the countdown before a dragon's next normal attack. Reset sets the countdown to the base
 * wait scaled by the rate of the first speed record whose value exceeds the dragon's SPD, and
 * Update lowers it toward zero.
 */
using UnityEngine;
using App.MasterData;
using App.MasterEnum;

namespace App.Battle
{
	public partial class DragonCtrl
	{
		class WaitTime
		{
			private DragonCtrl	_owner;
			private float		_time;


			public WaitTime( DragonCtrl owner )
			{
				_owner = owner;
			}


			public float remain
			{
				get { return _time; }
			}


			public void Update( float deltaTime )
			{
				_time = Mathf.Max( 0.0f, _time - deltaTime );
			}


			public void Reset()
			{
				float		waitTime	= VarietyParam.instance.AttackWaitTime;
				float		rate		= 1.0f;
				int			speedInt	= (int)_owner.status.SPD;
				foreach( var record in BattleParamSpeedRate.recoards )
				{
					if( speedInt < record.value )
					{
						rate = record.rate;
						break;
					}
				}
				// For example, a base of 2.0 and a rate of 0.8 give 1.6 seconds; an SPD at or
				// above every record keeps the rate at 1.
				waitTime *= rate;
				_time = waitTime;
			}
		}
	}
}
