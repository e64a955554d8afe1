/*
 * Adds an extension that looks up a status effect's kind record through StatusEffectKind.Select,
 * using the effect's kind field.
 */
namespace App.Battle
{
	static class MasterDataStatusEffect_Extend
	{
		public static MasterData.StatusEffectKind GetKindData(this MasterData.StatusEffect This)
		{
			return MasterData.StatusEffectKind.Select(This.kind);
		}
	}
}
