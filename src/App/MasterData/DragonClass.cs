// DragonClass: ドラゴンクラス

using System.Collections.Generic;

namespace App.MasterData
{
	public class DragonClass
	{
		private enum RIDX : int
		{
			 _0 /* None */ = 0
			,_1 /* Ground */ = 1
			,_2 /* Flying */ = 2
		}

		/// <summary>
		/// One record per class (None 0, Ground 1, Flying 2), created once per type initialization.
		/// </summary>
		private static readonly DragonClass[] _recoards = new DragonClass[]
		{
			 new DragonClass(MasterEnum.DragonClass.None, 0)
			,new DragonClass(MasterEnum.DragonClass.Ground, 1)
			,new DragonClass(MasterEnum.DragonClass.Flying, 2)
		};

		/// <summary>
		/// Initialized after _recoards; this textual order is required because each entry reads an
		/// element of that array.
		/// </summary>
		private static readonly Dictionary<int, DragonClass> _keymap = new Dictionary<int, DragonClass>
		{
			 {0, _recoards[0]} /* None */
			,{1, _recoards[1]} /* Ground */
			,{2, _recoards[2]} /* Flying */
		};

		public static DragonClass[] recoards
		{
			get
			{
				return _recoards;
			}
		}
			
		public DragonClass(MasterEnum.DragonClass id_, int value_)
		{
			id = id_;
			value = value_;
		}

		/// <summary>
		/// Select(Flying) looks up key (int)Flying, so it returns the Flying record only if that
		/// integer is 2, and null otherwise.
		/// </summary>
		public static DragonClass Select(MasterEnum.DragonClass id_)
		{
			DragonClass ret;

			if(_keymap.TryGetValue((int)id_, out ret))
			{
				return ret;
			}
			
			return null;
		}

		public MasterEnum.DragonClass id { get; private set; }

		public int                    value { get; private set; }
	}
}
