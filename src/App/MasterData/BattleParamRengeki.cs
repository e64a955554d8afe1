/*
 * Five fixed records, in ascending hpRate order from 0.1 to 1.0. Each has an incidence of 0.01 and
 * a hitCountRate array.
 */
namespace App.MasterData
{
	public class BattleParamRengeki
	{
		public static BattleParamRengeki[] recoards { get { return _recoards; } }
		
		public float   hpRate        { get; private set; }
		public float   incidence     { get; private set; }
		/// <summary>
		/// Arrays of 3, 3, 4, 4 and 5 entries in table order, and each array sums to 1.0 (for
		/// example 0.1 + 0.2 + 0.3 + 0.4).
		/// </summary>
		public float[] hitCountRate  { get; private set; }

		public BattleParamRengeki(float hpRate_, float incidence_, float[] hitCountRate_)
		{
			hpRate = hpRate_;
			incidence = incidence_;
			hitCountRate = hitCountRate_;
		}
		
		private static readonly BattleParamRengeki[] _recoards =
		{
			new BattleParamRengeki(0.1f, 0.01f, new float[]{ 0.10f, 0.40f, 0.50f }),
			new BattleParamRengeki(0.3f, 0.01f, new float[]{ 0.20f, 0.40f, 0.40f }),
			new BattleParamRengeki(0.5f, 0.01f, new float[]{ 0.10f, 0.20f, 0.30f, 0.40f }),
			new BattleParamRengeki(0.8f, 0.01f, new float[]{ 0.20f, 0.20f, 0.30f, 0.30f }),
			new BattleParamRengeki(1.0f, 0.01f, new float[]{ 0.20f, 0.20f, 0.20f, 0.20f, 0.20f }),
		};
	}
}
