/*
 * Battle operator that reports itself as human; Initialize ignores its owner.
 */
using UnityEngine;

namespace App.Battle
{
	public class HumanOperator : IBattleOperator
	{
		public HumanOperator(){}

		public bool isHuman { get { return true; } }

		public void Initialize(DragonCtrl owner) { }
	}
}
