/*
 * Holds a fixed table of background-music entries, each with an id, a numeric value, a resource
 * path, a volume and a loop flag, and looks entries up by id. The keymap reuses the array's
 * elements by position through RIDX, so both refer to the same objects.
 */
using System.Collections.Generic;

namespace App.MasterData
{
    public class BGM
    {
        /// <summary>
        /// The None entry has an empty path and volume 1.0 while the rest use 0.3; BattleWinIntro
        /// and BattleLose are the only non-looping tracks.
        /// </summary>
        static private readonly BGM[] _recoards = new BGM[]
        {
            new BGM( MasterEnum.BGM.None , 0, string.Empty, 1.0f, true),
            new BGM( MasterEnum.BGM.Battle, 1, "Battle", 0.3f, true ),
            new BGM( MasterEnum.BGM.BattleWinIntro, 2, "BattleWinIntro", 0.3f, false ),
            new BGM( MasterEnum.BGM.BattleWinLoop, 3, "BattleWinLoop", 0.3f, true ),
            new BGM( MasterEnum.BGM.BattleLose, 4, "BattleLose", 0.3f, false ),
            new BGM( MasterEnum.BGM.BattleClimax, 5, "BattleClimax", 0.3f, true ),
            new BGM( MasterEnum.BGM.ADV, 6, "ADV", 0.3f, true ),
        };// _recoards


        private enum RIDX
        {
            _0,
            _1,
            _2,
            _3,
            _4,
            _5,
            _6,
        };

        static public BGM[] recoards
        {
            get { return _recoards; }
        }//--------------------------------

        /// <summary>
        /// Declared after _recoards because static initializers run in textual order; in the
        /// reverse order the indexing would hit a null array.
        /// </summary>
        static private readonly Dictionary<int, BGM> _keymap = new Dictionary<int, BGM>()
        {
            { 0, _recoards[(int)RIDX._0] },
            { 1, _recoards[(int)RIDX._1] },
            { 2, _recoards[(int)RIDX._2] },
            { 3, _recoards[(int)RIDX._3] },
            { 4, _recoards[(int)RIDX._4] },
            { 5, _recoards[(int)RIDX._5] },
            { 6, _recoards[(int)RIDX._6] },
        };

        public MasterEnum.BGM id { get; private set; }

        public int value { get; private set; }

        public string path { get; private set; }

        public float volume { get; private set; }

        public bool loop { get; private set; }

        public BGM(MasterEnum.BGM id_, int value_, string path_, float volume_, bool loop_)
        {
            id = id_;
            value = value_;
            path = path_;
            volume = volume_;
            loop = loop_;
        }//------------------

        /// <summary>
        /// Casts the id to int and looks it up among the keys 0 to 6, so an id whose numeric value
        /// falls outside them returns null instead of throwing.
        /// </summary>
        public static BGM Select(MasterEnum.BGM id_)
        {
            BGM record = null;
            bool result = _keymap.TryGetValue((int)id_, out record);
            if (result == true)
            {
                return record;
            }
            return null;
        }//---------------------------
    }// BGM
}// App.@MasterData
