/*
 * Holds story master records, one per scripted step with its episode, sequence number, command,
 * speaker, message and effect parameters. Records are read from the static recoards array.
 * Preprocess groups them by episode into recordsByEpisode, and it must run before Select by
 * episode can find anything. Separately, Select by id looks a single record up in _keymap.
 */
using System.Collections.Generic;

namespace App.MasterData {
    public partial class Story {
        /// <summary>
        /// Holds each episode number's records in the order they sit in recoards. Only Preprocess
        /// fills it.
        /// </summary>
        private static Dictionary<int, List<Story>> recordsByEpisode;
        public Story(MasterEnum.Story id_, int value_, int episode_, int seqNumber_, MasterEnum.StoryCmd command_, MasterEnum.Person speaker_, string message_, int numParam_, int numParam2_, MasterEnum.Effect effectID_, MasterEnum.SoundEffect seID_) {
            this.id = id_;
            this.value = value_;
            this.episode = episode_;
            this.seqNumber = seqNumber_;
            this.command = command_;
            this.speaker = speaker_;
            this.message = message_;
            this.numParam = numParam_;
            this.numParam2 = numParam2_;
            this.effectID = effectID_;
            this.seID = seID_;
        }
        public override string ToString() {
            return string.Format("id:{0}({1}), epi:{2}, seq:{3}, cmd:{4}, para:{5}", this.id, this.value, this.episode, this.seqNumber, this.command, this.numParam);
        }
        /// <summary>
        /// Returns the list stored in the map itself, so a caller that changes it changes later
        /// results too. An episode with no records gets a fresh empty list instead.
        /// </summary>
        public static List<Story> Select(MasterEnum.Episode episode) {
            List<Story> result;
            if (recordsByEpisode.TryGetValue((int)episode, out result)) {
                return result;
            }
            return new List<Story>();
        }
        /// <summary>
        /// Rebuilds the grouping from scratch, so calling it again does not duplicate records. Rows
        /// whose id is Unknown are skipped. Lists are not sorted by seqNumber: if episode 3 rows
        /// sit at indices 5 and 2, its list is [2, 5].
        /// </summary>
        public static void Preprocess() {
            recordsByEpisode.Clear();
            for (int i = 0; i < recoards.Length; i++) {
                Story story = recoards[i];
                if (story.id != MasterEnum.Story.Unknown) {
                    List<Story> list;
                    // The first record seen for an episode creates and registers that episode's
                    // list.
                    if (!recordsByEpisode.TryGetValue(story.episode, out list)) {
                        list = new List<Story>();
                        recordsByEpisode.Add(story.episode, list);
                    }
                    list.Add(story);
                }
            }
        }
        private static readonly Story[] _recoards;

        public static Story[] recoards {
            get {
                return _recoards;
            }
        }
        public MasterEnum.Story id { get; private set; }
        public int value { get; private set; }
        // 話数
        public int episode { get; private set; }
        // シーケンス番号
        public int seqNumber { get; private set; }
        // コマンド
        public MasterEnum.StoryCmd command { get; private set; }
        // 話者
        public MasterEnum.Person speaker { get; private set; }
        // メッセージ
        public string message { get; private set; }
        // パラメータ
        public int numParam { get; private set; }
        public int numParam2 { get; private set; }
        // 演出効果ID
        public MasterEnum.Effect effectID { get; private set; }
        // 効果音ID
        public MasterEnum.SoundEffect seID { get; private set; }

        private static readonly Dictionary<int, Story> _keymap;

        /// <summary>
        /// Returns null for an id that is not in the map, unlike the episode lookup, which returns
        /// an empty list.
        /// </summary>
        public static Story Select(MasterEnum.Story id_) {
            Story result;
            if (_keymap.TryGetValue((int)id_, out result)) {
                return result;
            }
            return null;
        }
    }
}
