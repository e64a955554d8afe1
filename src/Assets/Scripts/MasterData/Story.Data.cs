using System.Collections.Generic;

namespace App.MasterData {
    public partial class Story {
        static Story() {
            _recoards = new Story[] {
                new Story(MasterEnum.Story.Unknown, 0, 0, 0, MasterEnum.StoryCmd.None, MasterEnum.Person.None, string.Empty, 0, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00101, 101, 1, 1, MasterEnum.StoryCmd.StoryCmd_Msg, MasterEnum.Person.Person_001, "Prologue", 0, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00103, 103, 1, 3, MasterEnum.StoryCmd.StoryCmd_ExitEpisode, MasterEnum.Person.None, string.Empty, 0, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00201, 201, 2, 1, MasterEnum.StoryCmd.StoryCmd_Msg, MasterEnum.Person.Person_001, "Contract1", 0, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00203, 203, 2, 3, MasterEnum.StoryCmd.StoryCmd_ExitEpisode, MasterEnum.Person.None, string.Empty, 0, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00301, 301, 3, 1, MasterEnum.StoryCmd.StoryCmd_Msg, MasterEnum.Person.Person_001, "Contract2", 0, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00302, 302, 3, 2, MasterEnum.StoryCmd.StoryCmd_Tutorial, MasterEnum.Person.None, string.Empty, 3, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00303, 303, 3, 3, MasterEnum.StoryCmd.StoryCmd_ExitEpisode, MasterEnum.Person.None, string.Empty, 0, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00401, 401, 4, 1, MasterEnum.StoryCmd.StoryCmd_Msg, MasterEnum.Person.Person_001, "Adventure1", 0, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00402, 402, 4, 2, MasterEnum.StoryCmd.StoryCmd_Tutorial, MasterEnum.Person.None, string.Empty, 4, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00403, 403, 4, 3, MasterEnum.StoryCmd.StoryCmd_ExitEpisode, MasterEnum.Person.None, string.Empty, 0, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00501, 501, 5, 1, MasterEnum.StoryCmd.StoryCmd_Msg, MasterEnum.Person.Person_001, "Adventure2", 0, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00502, 502, 5, 2, MasterEnum.StoryCmd.StoryCmd_Tutorial, MasterEnum.Person.None, string.Empty, 5, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00503, 503, 5, 3, MasterEnum.StoryCmd.StoryCmd_ExitEpisode, MasterEnum.Person.None, string.Empty, 0, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00601, 601, 6, 1, MasterEnum.StoryCmd.StoryCmd_Msg, MasterEnum.Person.Person_001, "Areana1", 0, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00602, 602, 6, 2, MasterEnum.StoryCmd.StoryCmd_Tutorial, MasterEnum.Person.None, string.Empty, 6, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00603, 603, 6, 3, MasterEnum.StoryCmd.StoryCmd_ExitEpisode, MasterEnum.Person.None, string.Empty, 0, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00701, 701, 7, 1, MasterEnum.StoryCmd.StoryCmd_Msg, MasterEnum.Person.Person_001, "Areana2", 0, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00702, 702, 7, 2, MasterEnum.StoryCmd.StoryCmd_Tutorial, MasterEnum.Person.None, string.Empty, 7, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
                new Story(MasterEnum.Story.Story_00703, 703, 7, 3, MasterEnum.StoryCmd.StoryCmd_ExitEpisode, MasterEnum.Person.None, string.Empty, 0, 0, MasterEnum.Effect.None, MasterEnum.SoundEffect.None),
            };
            _keymap = new Dictionary<int, Story>();
            for (int i = 0; i < _recoards.Length; i++) {
                _keymap.Add(_recoards[i].value, _recoards[i]);
            }
            recordsByEpisode = new Dictionary<int, List<Story>>();
        }
    }
}
