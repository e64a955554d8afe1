/*
 * Holds a default sprite and a blank sprite assigned in the inspector, and exposes both read-only.
 */
using UnityEngine;

namespace App.Battle
{
	public class SkillButton : MonoBehaviour
	{
		[SerializeField]
		private Sprite _defaultSprite;
		[SerializeField]
		private Sprite _blankSprite;
		
		public Sprite defaultSprite{
			get{ return _defaultSprite; }
		}
		
		public Sprite blankSprite{
			get{ return _blankSprite; }
		}
	}
}
