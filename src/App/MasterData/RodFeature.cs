// RodFeature: 法具効果タイプ

using System;
using System.Collections.Generic;

namespace App.MasterData
{
	
	public class RodFeature
	{
		private enum RIDX : int
		{
			 _0 /* None */ = 0
			,_1 /* Revive */ = 1
			,_2 /* SkillGuageFull */ = 2
			,_3 /* Random */ = 3
		}

		/// <summary>
		/// Four records with values 0 to 3, each at the array position equal to its value.
		/// </summary>
		private static readonly RodFeature[] _recoards = new RodFeature[]
		{
			 new RodFeature(MasterEnum.RodFeature.None, 0)
			,new RodFeature(MasterEnum.RodFeature.Revive, 1)
			,new RodFeature(MasterEnum.RodFeature.SkillGuageFull, 2)
			,new RodFeature(MasterEnum.RodFeature.Random, 3)
		};

		/// <summary>
		/// Int-keyed map over the same objects, used only by Select.
		/// </summary>
		private static readonly Dictionary<int, RodFeature> _keymap = new Dictionary<int, RodFeature>
		{
			 {0, _recoards[0]} /* None */
			,{1, _recoards[1]} /* Revive */
			,{2, _recoards[2]} /* SkillGuageFull */
			,{3, _recoards[3]} /* Random */
		};

		/// <summary>
		/// Exposes the shared array for iterating every feature, including None.
		/// </summary>
		public static RodFeature[] recoards
		{
			get
			{
				return _recoards;
			}
		}
			
		public RodFeature(MasterEnum.RodFeature id_, int value_)
		{
			id = id_;
			value = value_;
		}

		/// <summary>
		/// Returns null when (int)id_ is not among keys 0 to 3; other results are the shared table
		/// instances.
		/// </summary>
		public static RodFeature Select(MasterEnum.RodFeature id_)
		{
			RodFeature ret;

			if(_keymap.TryGetValue((int)id_, out ret))
			{
				return ret;
			}
			
			return null;
		}

		public MasterEnum.RodFeature id { get; private set; }

		public int                   value { get; private set; }
	}
}
