/*
 * Sprite animation names whose integer values also appear in master data, plus AnimationDriver's
 * play states.
 */
namespace App.SpriteAnim
{
	/// <summary>
	/// SPAのアニメーション名（値はマスタのSetCharaAnim.spaAnimIDでも使う: 13 立ち, 14 座り, 15 座り2）
	/// </summary>
	public enum AnimationName
	{
		/// <summary>
		/// Values are implicit after 0 and 13. Battle_SpecialBuff is 22, Battle_Defeat is 25 and
		/// MaxNum is 26, so new names belong just before MaxNum.
		/// </summary>
		Battle_Idle = 0,
		Battle_Appear,
		Battle_Win,
		Battle_Dead,
		Battle_Damage,
		Battle_DyingDamage,
		Battle_Beat0,
		Battle_Beat1,
		Battle_HAttack,
		Battle_LAttack,
		Battle_Guard,
		Battle_Special,
		Battle_SpecialLoop,

		Garden_Idle = 13,
		Garden_Relax,
		Garden_Nervous,
		Garden_Yawn,
		Garden_Lucky1,
		Garden_Lucky2,
		Garden_Lucky3,
		Garden_Lucky4,
		Garden_Sleep,

		Battle_SpecialBuff,
		Battle_SpecialMySelf,
		Battle_Victory,
		Battle_Defeat,

		/// <summary>
		/// SpriteCtrl also uses MaxNum to mean that nothing has been played.
		/// </summary>
		MaxNum,
	}

	/// AnimationDriverの再生状態
	public enum AnimationState
	{
		Stop,
		Play,
		Pause,
		End,
	}
}
