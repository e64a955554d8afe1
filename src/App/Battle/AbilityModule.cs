/*
 * Wraps one ability master record and exposes its id, kind, level and effect value. It also
 * carries two flags that other code sets and clears: whether the ability may still activate, and
 * whether a UI display has been requested but not yet handled.
 */
using UnityEngine;

namespace App.Battle
{
	public class AbilityModule
	{
		private App.MasterData.Ability	_abilityData;


		public App.MasterData.Ability	abilityData	{ get { return _abilityData; } }
		public App.MasterEnum.Ability	ability		{ get { return _abilityData.id; } }
		public App.MasterEnum.AbilityKind kind		{ get { return _abilityData.kind; } }
		public int						level		{ get { return _abilityData.level; } }
		public bool						activatable	{ get; set; }
		public bool						displayRequest	{ get; private set; }



		public void Initialize( App.MasterData.Ability abilityData )
		{
			// Later getters read through this record, so Initialize must run before any of them.
			_abilityData	= abilityData;
			this.activatable= true;
		}
		public void RequireDisplay()
		{
			displayRequest = true;
		}
		public void ProccessedDisplayRequest()
		{
			displayRequest = false;
		}


		public int		GetValueInt()			{ return _abilityData.effValue; }
		/// <summary>
		/// effValue is read as a percent, so 25 gives 0.25.
		/// </summary>
		public float	GetValuePercentage()	{ return this.GetValueInt() / 100.0f; }
	}
}
