/*
 * Holds the outcome of one sortie: abilities and specials levelled up or learned, items gained, an
 * item index to lose, map data, a cave battle result, experience and six status gains.
 * MessagePackObject(true) serializes the public members keyed by name, and the members marked
 * IgnoreMember and IgnoreDataMember are left out. The six gains can also be read or written as one
 * array in the fixed order HP, POW, HIT, DEF, AVO, SPD.
 */
using System.Runtime.Serialization;
using MessagePack;
using App.MasterData;

namespace App
{
    [MessagePackObject(true)]
    public class ADVResult
    {
        public enum CaveBattleResult
        {
            None = 0,
            Win,
            Lose
        }

        public MasterEnum.Ability   levelupAbility;
        public MasterEnum.Special   levelupSpecial;
        public MasterEnum.Ability[] learningAbilities;
        public MasterEnum.Special[] learningSpecials;
        public MasterEnum.Item[]    items;
        public int                  loseItemIndex = 0;

        public MapData mapData;
        /// <summary>
        /// Starts at -1, which is outside any array's index range.
        /// </summary>
        public int mapDataIndexInItems = -1;

        public ADVResult()
        {
        }

        public bool initialize
        {
            get;
            set;
        }

        public bool applied
        {
            get;
            set;
        }

        /// <summary>
        /// Not serialized, so after a round trip this is back to the enum's default value.
        /// </summary>
        [IgnoreMember]
        [IgnoreDataMember]
        public MasterEnum.DragonRace battleDragonRace
        {
            get;
            set;
        }

        public CaveBattleResult caveBattleResult
        {
            get;
            set;
        }

        [IgnoreDataMember]
        [IgnoreMember]
        public bool statusGrown
        {
            get
            {
                // True when any of the six gains is nonzero, including negative ones; for example
                // POW = -1 with the rest 0 still gives true.
                return HP != 0 || POW != 0 || HIT != 0 || DEF != 0 || AVO != 0 || SPD != 0;
            }
        }

        [IgnoreMember]
        [IgnoreDataMember]
        public bool gotItem
        {
            get
            {
                // False both for a null array and for an empty one.
                return items != null && items.Length > 0;
            }
        }

        /// <summary>
        /// 出撃により経験値を得た
        /// </summary>
        public int gotExp
        {
            get;
            set;
        }

        /// <summary>
        /// 出撃によりドラゴンのHPが上昇した
        /// </summary>
        public int HP
        {
            get;
            set;
        }
        /// <summary>
        /// 出撃によりドラゴンの攻撃力が上昇した
        /// </summary>
        public int POW
        {
            get;
            set;
        }

        /// <summary>
        /// 出撃によりドラゴンの命中率が上昇した
        /// </summary>
        public int HIT
        {
            get;
            set;
        }

        /// <summary>
        /// 出撃によりドラゴンの防御力が上昇した
        /// </summary>
        public int DEF
        {
            get;
            set;
        }

        /// <summary>
        /// 出撃によりドラゴンの回避率が上昇した
        /// </summary>
        public int AVO
        {
            get;
            set;
        }

        /// <summary>
        /// 出撃によりドラゴンの素早さが上昇した
        /// </summary>
        public int SPD
        {
            get;
            set;
        }

        public int[] GetStatusValues()
        {
            // The order here must match SetStatusValues so that values read out can be written
            // back unchanged.
            return new int[] { HP, POW, HIT, DEF, AVO, SPD };
        }

        public void SetStatusValues(int[] values)
        {
            // Needs at least six elements; a shorter array throws IndexOutOfRangeException, and
            // elements past index 5 are ignored.
            HP = values[0];
            POW = values[1];
            HIT = values[2];
            DEF = values[3];
            AVO = values[4];
            SPD = values[5];
        }
    }
}
