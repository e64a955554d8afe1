/*
 * Holds the episode table as a fixed array built once at type initialization and offers two
 * lookups over it. Select(Episode) goes through a dictionary keyed by each row's value number, and
 * Select(Event) scans the array in order. The prevEpisode and nextEpisode fields link rows into
 * chains, one or more per event. Where a chain starts, prevEpisode names an episode of another
 * event, or None for the prologue. The array must be initialized before the dictionary, because
 * the dictionary's initializer reads rows out of it. Row 0 is the None row with value 0, which the
 * event scan leaves out.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; エピソード
	/// </summary>
	public class Episode
	{
		/// <summary>
		/// Names each position of _recoards so the key map can address rows by position rather than
		/// by value. No member is given an explicit value, so _N has the integer N; _23, for
		/// example, is the SunnyStory1 row, whose value is 100, not 23.
		/// </summary>
		private enum RIDX
		{
			/// <summary>
			/// There are 114 members, _0 to _113, one per row. A new row needs the next member here
			/// and a matching _keymap entry. Without them Select(Episode) cannot find the row,
			/// though Select(Event) and recoards still see it.
			/// </summary>
			_0, _1, _2, _3, _4, _5, _6, _7, _8, _9, _10, _11, _12, _13, _14, _15, _16, _17, _18, _19, _20, _21, _22, _23, _24, _25, _26, _27, _28, _29, _30, _31, _32, _33, _34, _35, _36, _37, _38, _39, _40, _41, _42, _43, _44, _45, _46, _47, _48, _49, _50, _51, _52, _53, _54, _55, _56, _57, _58, _59, _60, _61, _62, _63, _64, _65, _66, _67, _68, _69, _70, _71, _72, _73, _74, _75, _76, _77, _78, _79, _80, _81, _82, _83, _84, _85, _86, _87, _88, _89, _90, _91, _92, _93, _94, _95, _96, _97, _98, _99, _100, _101, _102, _103, _104, _105, _106, _107, _108, _109, _110, _111, _112, _113,
		}
		/// <summary>
		/// Rows are in table order, not sorted by value: main story values 1 to 22, then blocks
		/// such as 100 to 105, 140 to 145, 160 to 165, 200 to 205 and back down to 120 to 125.
		/// Arguments follow the constructor order: id, value, event, previous, next, play
		/// condition, three numeric parameters, title flag. Only the Chapter3_1 and Chapter4_1 rows
		/// carry a condition other than None and nonzero numeric parameters. The None row alone has
		/// value 0 and dispTitle false.
		/// </summary>
		private static readonly Episode[] _recoards = {
			new Episode(MasterEnum.Episode.None, 0, MasterEnum.Event.None, MasterEnum.Episode.None, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, false),
			new Episode(MasterEnum.Episode.Episode_Prologue, 1, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.None, MasterEnum.Episode.Episode_Contract1, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Contract1, 2, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Prologue, MasterEnum.Episode.Episode_Contract2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Contract2, 3, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Contract1, MasterEnum.Episode.Episode_Adventure1, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Adventure1, 4, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Contract2, MasterEnum.Episode.Episode_Adventure2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Adventure2, 5, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Adventure1, MasterEnum.Episode.Episode_Areana1, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Areana1, 6, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Adventure2, MasterEnum.Episode.Episode_Areana2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Areana2, 7, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Areana1, MasterEnum.Episode.Episode_Chapter2_1, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Chapter2_1, 8, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Areana2, MasterEnum.Episode.Episode_Chapter2_2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Chapter2_2, 9, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Chapter2_1, MasterEnum.Episode.Episode_Chapter3_1, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Chapter3_1, 10, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Chapter2_2, MasterEnum.Episode.Episode_Chapter3_2, MasterEnum.EpiPlayCond.EpiPlayCond_BattleResult, 1, 2, 0, true),
			new Episode(MasterEnum.Episode.Episode_Chapter3_2, 11, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Chapter3_1, MasterEnum.Episode.Episode_Chapter3_3, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Chapter3_3, 12, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Chapter3_2, MasterEnum.Episode.Episode_Chapter4_1, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Chapter4_1, 13, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Chapter3_3, MasterEnum.Episode.Episode_Chapter4_2, MasterEnum.EpiPlayCond.EpiPlayCond_UseMap, 1, 0, 1, true),
			new Episode(MasterEnum.Episode.Episode_Chapter4_2, 14, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Chapter4_1, MasterEnum.Episode.Episode_Chapter4_3, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Chapter4_3, 15, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Chapter4_2, MasterEnum.Episode.Episode_Chapter5_1, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Chapter5_1, 16, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Chapter4_3, MasterEnum.Episode.Episode_Chapter5_2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Chapter5_2, 17, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Chapter5_1, MasterEnum.Episode.Episode_Chapter5_3, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Chapter5_3, 18, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Chapter5_2, MasterEnum.Episode.Episode_Chapter5_4, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Chapter5_4, 19, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Chapter5_3, MasterEnum.Episode.Episode_Chapter5_5, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Chapter5_5, 20, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Chapter5_4, MasterEnum.Episode.Episode_Chapter5_6, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Chapter5_6, 21, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Chapter5_5, MasterEnum.Episode.Episode_Chapter6_1, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Chapter6_1, 22, MasterEnum.Event.Event_MainStory, MasterEnum.Episode.Episode_Chapter5_6, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_SunnyStory1, 100, MasterEnum.Event.Event_SunnyStory, MasterEnum.Episode.Episode_Areana2, MasterEnum.Episode.Episode_SunnyStory2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_SunnyStory2, 101, MasterEnum.Event.Event_SunnyStory, MasterEnum.Episode.Episode_SunnyStory1, MasterEnum.Episode.Episode_SunnyStory3, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_SunnyStory3, 102, MasterEnum.Event.Event_SunnyStory, MasterEnum.Episode.Episode_SunnyStory2, MasterEnum.Episode.Episode_SunnyStory4, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_SunnyStory4, 103, MasterEnum.Event.Event_SunnyStory, MasterEnum.Episode.Episode_SunnyStory3, MasterEnum.Episode.Episode_SunnyStory5, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_SunnyStory5, 104, MasterEnum.Event.Event_SunnyStory, MasterEnum.Episode.Episode_SunnyStory4, MasterEnum.Episode.Episode_SunnyStory6, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_SunnyStory6, 105, MasterEnum.Event.Event_SunnyStory, MasterEnum.Episode.Episode_SunnyStory5, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_AkkaAndPoseyStory1, 140, MasterEnum.Event.Event_AkkaAndPoseyStory, MasterEnum.Episode.Episode_Chapter2_1, MasterEnum.Episode.Episode_AkkaAndPoseyStory2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_AkkaAndPoseyStory2, 141, MasterEnum.Event.Event_AkkaAndPoseyStory, MasterEnum.Episode.Episode_AkkaAndPoseyStory1, MasterEnum.Episode.Episode_AkkaAndPoseyStory3, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_AkkaAndPoseyStory3, 142, MasterEnum.Event.Event_AkkaAndPoseyStory, MasterEnum.Episode.Episode_AkkaAndPoseyStory2, MasterEnum.Episode.Episode_AkkaAndPoseyStory4, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_AkkaAndPoseyStory4, 143, MasterEnum.Event.Event_AkkaAndPoseyStory, MasterEnum.Episode.Episode_AkkaAndPoseyStory3, MasterEnum.Episode.Episode_AkkaAndPoseyStory5, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_AkkaAndPoseyStory5, 144, MasterEnum.Event.Event_AkkaAndPoseyStory, MasterEnum.Episode.Episode_AkkaAndPoseyStory4, MasterEnum.Episode.Episode_AkkaAndPoseyStory6, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_AkkaAndPoseyStory6, 145, MasterEnum.Event.Event_AkkaAndPoseyStory, MasterEnum.Episode.Episode_AkkaAndPoseyStory5, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_LululinaStory1, 160, MasterEnum.Event.Event_LululinaStory, MasterEnum.Episode.Episode_Chapter2_2, MasterEnum.Episode.Episode_LululinaStory2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_LululinaStory2, 161, MasterEnum.Event.Event_LululinaStory, MasterEnum.Episode.Episode_LululinaStory1, MasterEnum.Episode.Episode_LululinaStory3, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_LululinaStory3, 162, MasterEnum.Event.Event_LululinaStory, MasterEnum.Episode.Episode_LululinaStory2, MasterEnum.Episode.Episode_LululinaStory4, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_LululinaStory4, 163, MasterEnum.Event.Event_LululinaStory, MasterEnum.Episode.Episode_LululinaStory3, MasterEnum.Episode.Episode_LululinaStory5, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_LululinaStory5, 164, MasterEnum.Event.Event_LululinaStory, MasterEnum.Episode.Episode_LululinaStory4, MasterEnum.Episode.Episode_LululinaStory6, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_LululinaStory6, 165, MasterEnum.Event.Event_LululinaStory, MasterEnum.Episode.Episode_LululinaStory5, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_ArthurStory1, 200, MasterEnum.Event.Event_ArthurStory, MasterEnum.Episode.Episode_Chapter3_1, MasterEnum.Episode.Episode_ArthurStory2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_ArthurStory2, 201, MasterEnum.Event.Event_ArthurStory, MasterEnum.Episode.Episode_ArthurStory1, MasterEnum.Episode.Episode_ArthurStory3, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_ArthurStory3, 202, MasterEnum.Event.Event_ArthurStory, MasterEnum.Episode.Episode_ArthurStory2, MasterEnum.Episode.Episode_ArthurStory4, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_ArthurStory4, 203, MasterEnum.Event.Event_ArthurStory, MasterEnum.Episode.Episode_ArthurStory3, MasterEnum.Episode.Episode_ArthurStory5, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_ArthurStory5, 204, MasterEnum.Event.Event_ArthurStory, MasterEnum.Episode.Episode_ArthurStory4, MasterEnum.Episode.Episode_ArthurStory6, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_ArthurStory6, 205, MasterEnum.Event.Event_ArthurStory, MasterEnum.Episode.Episode_ArthurStory5, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MarpoloStory1, 120, MasterEnum.Event.Event_MarpoloStory, MasterEnum.Episode.Episode_Chapter3_2, MasterEnum.Episode.Episode_MarpoloStory2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MarpoloStory2, 121, MasterEnum.Event.Event_MarpoloStory, MasterEnum.Episode.Episode_MarpoloStory1, MasterEnum.Episode.Episode_MarpoloStory3, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MarpoloStory3, 122, MasterEnum.Event.Event_MarpoloStory, MasterEnum.Episode.Episode_MarpoloStory2, MasterEnum.Episode.Episode_MarpoloStory4, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MarpoloStory4, 123, MasterEnum.Event.Event_MarpoloStory, MasterEnum.Episode.Episode_MarpoloStory3, MasterEnum.Episode.Episode_MarpoloStory5, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MarpoloStory5, 124, MasterEnum.Event.Event_MarpoloStory, MasterEnum.Episode.Episode_MarpoloStory4, MasterEnum.Episode.Episode_MarpoloStory6, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MarpoloStory6, 125, MasterEnum.Event.Event_MarpoloStory, MasterEnum.Episode.Episode_MarpoloStory5, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_GaburielStory1, 220, MasterEnum.Event.Event_GaburielStory, MasterEnum.Episode.Episode_Chapter3_3, MasterEnum.Episode.Episode_GaburielStory2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_GaburielStory2, 221, MasterEnum.Event.Event_GaburielStory, MasterEnum.Episode.Episode_GaburielStory1, MasterEnum.Episode.Episode_GaburielStory3, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_GaburielStory3, 222, MasterEnum.Event.Event_GaburielStory, MasterEnum.Episode.Episode_GaburielStory2, MasterEnum.Episode.Episode_GaburielStory4, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_GaburielStory4, 223, MasterEnum.Event.Event_GaburielStory, MasterEnum.Episode.Episode_GaburielStory3, MasterEnum.Episode.Episode_GaburielStory5, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_GaburielStory5, 224, MasterEnum.Event.Event_GaburielStory, MasterEnum.Episode.Episode_GaburielStory4, MasterEnum.Episode.Episode_GaburielStory6, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_GaburielStory6, 225, MasterEnum.Event.Event_GaburielStory, MasterEnum.Episode.Episode_GaburielStory5, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_BahamutStory1, 180, MasterEnum.Event.Event_BahamutStory, MasterEnum.Episode.Episode_Chapter4_1, MasterEnum.Episode.Episode_BahamutStory2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_BahamutStory2, 181, MasterEnum.Event.Event_BahamutStory, MasterEnum.Episode.Episode_BahamutStory1, MasterEnum.Episode.Episode_BahamutStory3, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_BahamutStory3, 182, MasterEnum.Event.Event_BahamutStory, MasterEnum.Episode.Episode_BahamutStory2, MasterEnum.Episode.Episode_BahamutStory4, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_BahamutStory4, 183, MasterEnum.Event.Event_BahamutStory, MasterEnum.Episode.Episode_BahamutStory3, MasterEnum.Episode.Episode_BahamutStory5, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_BahamutStory5, 184, MasterEnum.Event.Event_BahamutStory, MasterEnum.Episode.Episode_BahamutStory4, MasterEnum.Episode.Episode_BahamutStory6, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_BahamutStory6, 185, MasterEnum.Event.Event_BahamutStory, MasterEnum.Episode.Episode_BahamutStory5, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Shosai1, 260, MasterEnum.Event.Event_Shosai, MasterEnum.Episode.Episode_Chapter4_2, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_BalloonCorp1, 240, MasterEnum.Event.Event_BalloonCorp, MasterEnum.Episode.Episode_Chapter4_3, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Luckey1, 320, MasterEnum.Event.Event_Luckey, MasterEnum.Episode.Episode_Chapter5_1, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Usank1, 280, MasterEnum.Event.Event_Usank, MasterEnum.Episode.Episode_Chapter5_2, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Sany1, 400, MasterEnum.Event.Event_Sany, MasterEnum.Episode.Episode_SunnyStory6, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_AkkaAndPosey1, 440, MasterEnum.Event.Event_AkkaAndPosey, MasterEnum.Episode.Episode_AkkaAndPoseyStory6, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Lululina1, 460, MasterEnum.Event.Event_Lululina, MasterEnum.Episode.Episode_LululinaStory6, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Marpolo1, 420, MasterEnum.Event.Event_Marpolo, MasterEnum.Episode.Episode_MarpoloStory6, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Bahamut1, 480, MasterEnum.Event.Event_Bahamut, MasterEnum.Episode.Episode_BahamutStory6, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Blue1, 540, MasterEnum.Event.Event_Blue, MasterEnum.Episode.Episode_Chapter5_3, MasterEnum.Episode.Episode_Blue2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Blue2, 541, MasterEnum.Event.Event_Blue, MasterEnum.Episode.Episode_Blue1, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Kemonas1, 550, MasterEnum.Event.Event_Kemonas, MasterEnum.Episode.Episode_Chapter5_4, MasterEnum.Episode.Episode_Kemonas2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Kemonas2, 551, MasterEnum.Event.Event_Kemonas, MasterEnum.Episode.Episode_Kemonas1, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Gurumin1, 300, MasterEnum.Event.Event_Gurumin, MasterEnum.Episode.Episode_Chapter5_5, MasterEnum.Episode.Episode_Gurumin2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Gurumin2, 301, MasterEnum.Event.Event_Gurumin, MasterEnum.Episode.Episode_Gurumin1, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Munk1, 560, MasterEnum.Event.Event_Munk, MasterEnum.Episode.Episode_Chapter5_6, MasterEnum.Episode.Episode_Munk2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Munk2, 561, MasterEnum.Event.Event_Munk, MasterEnum.Episode.Episode_Munk1, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Burney1, 610, MasterEnum.Event.Event_Burney, MasterEnum.Episode.Episode_Sany1, MasterEnum.Episode.Episode_Burney2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Burney2, 611, MasterEnum.Event.Event_Burney, MasterEnum.Episode.Episode_Burney1, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Arthur1, 500, MasterEnum.Event.Event_Arthur, MasterEnum.Episode.Episode_ArthurStory6, MasterEnum.Episode.Episode_Arthur2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Arthur2, 501, MasterEnum.Event.Event_Arthur, MasterEnum.Episode.Episode_Arthur1, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Gaburiel1, 520, MasterEnum.Event.Event_Gaburiel, MasterEnum.Episode.Episode_GaburielStory6, MasterEnum.Episode.Episode_Gaburiel2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Gaburiel2, 521, MasterEnum.Event.Event_Gaburiel, MasterEnum.Episode.Episode_Gaburiel1, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Magos1, 340, MasterEnum.Event.Event_Magos, MasterEnum.Episode.Episode_AkkaAndPosey1, MasterEnum.Episode.Episode_Magos2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Magos2, 341, MasterEnum.Event.Event_Magos, MasterEnum.Episode.Episode_Magos1, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MasterCalibur1, 380, MasterEnum.Event.Event_MasterCalibur, MasterEnum.Episode.Episode_Gaburiel1, MasterEnum.Episode.Episode_MasterCalibur2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MasterCalibur2, 381, MasterEnum.Event.Event_MasterCalibur, MasterEnum.Episode.Episode_MasterCalibur1, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Helm1, 580, MasterEnum.Event.Event_Helm, MasterEnum.Episode.Episode_Lululina1, MasterEnum.Episode.Episode_Helm2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Helm2, 581, MasterEnum.Event.Event_Helm, MasterEnum.Episode.Episode_Helm1, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Cape1, 590, MasterEnum.Event.Event_Cape, MasterEnum.Episode.Episode_Marpolo1, MasterEnum.Episode.Episode_Cape2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Cape2, 591, MasterEnum.Event.Event_Cape, MasterEnum.Episode.Episode_Cape1, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Blade1, 600, MasterEnum.Event.Event_Blade, MasterEnum.Episode.Episode_Bahamut1, MasterEnum.Episode.Episode_Blade2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Blade2, 601, MasterEnum.Event.Event_Blade, MasterEnum.Episode.Episode_Blade1, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Madroska1, 360, MasterEnum.Event.Event_Madroska, MasterEnum.Episode.Episode_Arthur1, MasterEnum.Episode.Episode_Madroska2, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_Madroska2, 361, MasterEnum.Event.Event_Madroska, MasterEnum.Episode.Episode_Madroska1, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MedalStory1, 640, MasterEnum.Event.Event_MedalStory1, MasterEnum.Episode.Episode_Chapter6_1, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MedalStory2, 641, MasterEnum.Event.Event_MedalStory2, MasterEnum.Episode.Episode_MedalStory1, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MedalStory3, 642, MasterEnum.Event.Event_MedalStory3, MasterEnum.Episode.Episode_MedalStory2, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MedalStory4, 643, MasterEnum.Event.Event_MedalStory4, MasterEnum.Episode.Episode_MedalStory3, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MedalStory5, 644, MasterEnum.Event.Event_MedalStory5, MasterEnum.Episode.Episode_MedalStory4, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MedalStory6, 645, MasterEnum.Event.Event_MedalStory6, MasterEnum.Episode.Episode_MedalStory5, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MedalStory7, 646, MasterEnum.Event.Event_MedalStory7, MasterEnum.Episode.Episode_MedalStory6, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MedalStory8, 647, MasterEnum.Event.Event_MedalStory8, MasterEnum.Episode.Episode_MedalStory7, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MedalStory9, 648, MasterEnum.Event.Event_MedalStory9, MasterEnum.Episode.Episode_MedalStory8, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MedalStory10, 649, MasterEnum.Event.Event_MedalStory10, MasterEnum.Episode.Episode_MedalStory9, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MedalStory11, 650, MasterEnum.Event.Event_MedalStory11, MasterEnum.Episode.Episode_MedalStory10, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MedalStory12, 651, MasterEnum.Event.Event_MedalStory12, MasterEnum.Episode.Episode_MedalStory11, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MedalStory13, 652, MasterEnum.Event.Event_MedalStory13, MasterEnum.Episode.Episode_MedalStory12, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
			new Episode(MasterEnum.Episode.Episode_MedalStory14, 653, MasterEnum.Event.Event_MedalStory14, MasterEnum.Episode.Episode_MedalStory13, MasterEnum.Episode.None, MasterEnum.EpiPlayCond.None, 0, 0, 0, true),
		};
		/// <summary>
		/// Maps each row's value to its row; the keys are literal integers that must equal the
		/// value argument of the row at the paired RIDX position. For example, key 120 pairs with
		/// _47, the MarpoloStory1 row, whose value is 120. Static field initializers run in textual
		/// order, so this field must stay below _recoards or it would index a null array. A
		/// repeated key makes the initializer's Add throw, and the failure surfaces as a type
		/// initialization error on first use of Episode.
		/// </summary>
		private static readonly Dictionary<int, Episode> _keymap = new Dictionary<int, Episode>()
		{
			{0, _recoards[(int)RIDX._0]},
			{1, _recoards[(int)RIDX._1]},
			{2, _recoards[(int)RIDX._2]},
			{3, _recoards[(int)RIDX._3]},
			{4, _recoards[(int)RIDX._4]},
			{5, _recoards[(int)RIDX._5]},
			{6, _recoards[(int)RIDX._6]},
			{7, _recoards[(int)RIDX._7]},
			{8, _recoards[(int)RIDX._8]},
			{9, _recoards[(int)RIDX._9]},
			{10, _recoards[(int)RIDX._10]},
			{11, _recoards[(int)RIDX._11]},
			{12, _recoards[(int)RIDX._12]},
			{13, _recoards[(int)RIDX._13]},
			{14, _recoards[(int)RIDX._14]},
			{15, _recoards[(int)RIDX._15]},
			{16, _recoards[(int)RIDX._16]},
			{17, _recoards[(int)RIDX._17]},
			{18, _recoards[(int)RIDX._18]},
			{19, _recoards[(int)RIDX._19]},
			{20, _recoards[(int)RIDX._20]},
			{21, _recoards[(int)RIDX._21]},
			{22, _recoards[(int)RIDX._22]},
			{100, _recoards[(int)RIDX._23]},
			{101, _recoards[(int)RIDX._24]},
			{102, _recoards[(int)RIDX._25]},
			{103, _recoards[(int)RIDX._26]},
			{104, _recoards[(int)RIDX._27]},
			{105, _recoards[(int)RIDX._28]},
			{140, _recoards[(int)RIDX._29]},
			{141, _recoards[(int)RIDX._30]},
			{142, _recoards[(int)RIDX._31]},
			{143, _recoards[(int)RIDX._32]},
			{144, _recoards[(int)RIDX._33]},
			{145, _recoards[(int)RIDX._34]},
			{160, _recoards[(int)RIDX._35]},
			{161, _recoards[(int)RIDX._36]},
			{162, _recoards[(int)RIDX._37]},
			{163, _recoards[(int)RIDX._38]},
			{164, _recoards[(int)RIDX._39]},
			{165, _recoards[(int)RIDX._40]},
			{200, _recoards[(int)RIDX._41]},
			{201, _recoards[(int)RIDX._42]},
			{202, _recoards[(int)RIDX._43]},
			{203, _recoards[(int)RIDX._44]},
			{204, _recoards[(int)RIDX._45]},
			{205, _recoards[(int)RIDX._46]},
			{120, _recoards[(int)RIDX._47]},
			{121, _recoards[(int)RIDX._48]},
			{122, _recoards[(int)RIDX._49]},
			{123, _recoards[(int)RIDX._50]},
			{124, _recoards[(int)RIDX._51]},
			{125, _recoards[(int)RIDX._52]},
			{220, _recoards[(int)RIDX._53]},
			{221, _recoards[(int)RIDX._54]},
			{222, _recoards[(int)RIDX._55]},
			{223, _recoards[(int)RIDX._56]},
			{224, _recoards[(int)RIDX._57]},
			{225, _recoards[(int)RIDX._58]},
			{180, _recoards[(int)RIDX._59]},
			{181, _recoards[(int)RIDX._60]},
			{182, _recoards[(int)RIDX._61]},
			{183, _recoards[(int)RIDX._62]},
			{184, _recoards[(int)RIDX._63]},
			{185, _recoards[(int)RIDX._64]},
			{260, _recoards[(int)RIDX._65]},
			{240, _recoards[(int)RIDX._66]},
			{320, _recoards[(int)RIDX._67]},
			{280, _recoards[(int)RIDX._68]},
			{400, _recoards[(int)RIDX._69]},
			{440, _recoards[(int)RIDX._70]},
			{460, _recoards[(int)RIDX._71]},
			{420, _recoards[(int)RIDX._72]},
			{480, _recoards[(int)RIDX._73]},
			{540, _recoards[(int)RIDX._74]},
			{541, _recoards[(int)RIDX._75]},
			{550, _recoards[(int)RIDX._76]},
			{551, _recoards[(int)RIDX._77]},
			{300, _recoards[(int)RIDX._78]},
			{301, _recoards[(int)RIDX._79]},
			{560, _recoards[(int)RIDX._80]},
			{561, _recoards[(int)RIDX._81]},
			{610, _recoards[(int)RIDX._82]},
			{611, _recoards[(int)RIDX._83]},
			{500, _recoards[(int)RIDX._84]},
			{501, _recoards[(int)RIDX._85]},
			{520, _recoards[(int)RIDX._86]},
			{521, _recoards[(int)RIDX._87]},
			{340, _recoards[(int)RIDX._88]},
			{341, _recoards[(int)RIDX._89]},
			{380, _recoards[(int)RIDX._90]},
			{381, _recoards[(int)RIDX._91]},
			{580, _recoards[(int)RIDX._92]},
			{581, _recoards[(int)RIDX._93]},
			{590, _recoards[(int)RIDX._94]},
			{591, _recoards[(int)RIDX._95]},
			{600, _recoards[(int)RIDX._96]},
			{601, _recoards[(int)RIDX._97]},
			{360, _recoards[(int)RIDX._98]},
			{361, _recoards[(int)RIDX._99]},
			{640, _recoards[(int)RIDX._100]},
			{641, _recoards[(int)RIDX._101]},
			{642, _recoards[(int)RIDX._102]},
			{643, _recoards[(int)RIDX._103]},
			{644, _recoards[(int)RIDX._104]},
			{645, _recoards[(int)RIDX._105]},
			{646, _recoards[(int)RIDX._106]},
			{647, _recoards[(int)RIDX._107]},
			{648, _recoards[(int)RIDX._108]},
			{649, _recoards[(int)RIDX._109]},
			{650, _recoards[(int)RIDX._110]},
			{651, _recoards[(int)RIDX._111]},
			{652, _recoards[(int)RIDX._112]},
			{653, _recoards[(int)RIDX._113]},
		};
		/// <summary>
		/// Returns the table array itself, not a copy; readonly fixes only the field, not the
		/// elements. A caller that replaces an element changes what Select(Event) scans, but the id
		/// map keeps the references it took at initialization.
		/// </summary>
		public static Episode[] recoards { get { return _recoards; } }

		/// <summary>
		/// Enum identity of the row. Select(Episode) casts it to int and uses the result as a key,
		/// so the row is found only when that integer equals value.
		/// </summary>
		public MasterEnum.Episode id { get; private set; }
		/// <summary>
		/// Number under which _keymap stores the row, repeated there as a literal, so the two must
		/// agree. It is zero only on the None row, which is how Select(Event) excludes it.
		/// </summary>
		public int value { get; private set; }
		/// <summary>
		/// Event the episode belongs to; Select(Event) groups rows by it. The @ prefix is needed
		/// because event is a C# keyword.
		/// </summary>
		public MasterEnum.Event @event { get; private set; }
		/// <summary>
		/// Previous episode, or None at the prologue. The first row of a side chain names an
		/// episode of another event: SunnyStory1 points to Areana2, Burney1 to Sany1 and
		/// MedalStory2 to MedalStory1.
		/// </summary>
		public MasterEnum.Episode prevEpisode { get; private set; }
		/// <summary>
		/// Following episode, or None at a chain's end. Forward links do not mirror backward ones:
		/// Areana2 continues to Chapter2_1, not SunnyStory1. Every MedalStory row has None here,
		/// even though each later one names the one before as prevEpisode, so walking forward from
		/// MedalStory1 stops at once.
		/// </summary>
		public MasterEnum.Episode nextEpisode { get; private set; }
		/// <summary>
		/// Playback condition kind: BattleResult on Chapter3_1 and UseMap on Chapter4_1, None on
		/// every other row.
		/// </summary>
		public MasterEnum.EpiPlayCond cond { get; private set; }
		/// <summary>
		/// First parameter for cond: 1 on both conditioned rows, 0 elsewhere.
		/// </summary>
		public int numParam { get; private set; }
		/// <summary>
		/// Second parameter: 2 on the BattleResult row, 0 elsewhere.
		/// </summary>
		public int numParam2 { get; private set; }
		/// <summary>
		/// Third parameter: 1 on the UseMap row, 0 elsewhere.
		/// </summary>
		public int numParam3 { get; private set; }
		/// <summary>
		/// True on every row except the None row.
		/// </summary>
		public bool dispTitle { get; private set; }

		/// <summary>
		/// Stores each argument unchanged, with no validation or cross-checking against other rows.
		/// Every setter is private, so after this returns the record's properties cannot be
		/// reassigned from outside the class.
		/// </summary>
		public Episode(MasterEnum.Episode id_, int value_, MasterEnum.Event event_, MasterEnum.Episode prevEpisode_, MasterEnum.Episode nextEpisode_, MasterEnum.EpiPlayCond cond_, int numParam_, int numParam2_, int numParam3_, bool dispTitle_)
		{
			id = id_;
			value = value_;
			@event = event_;
			prevEpisode = prevEpisode_;
			nextEpisode = nextEpisode_;
			cond = cond_;
			numParam = numParam_;
			numParam2 = numParam2_;
			numParam3 = numParam3_;
			dispTitle = dispTitle_;
		}

		/// <summary>
		/// Looks up a row by enum id in constant time. The enum's integer is the key, so
		/// Episode_Chapter3_1 finds the row with value 10 only if that member's integer is also 10.
		/// </summary>
		public static Episode Select(MasterEnum.Episode id_)
		{
			// Receives the map entry; it stays null when the key is absent.
			Episode ret;
			// The cast puts the enum in the same integer space as the value keys. TryGetValue
			// reports a missing key instead of throwing.
			if (_keymap.TryGetValue((int)id_, out ret)) { return ret; }
			// Unknown ids give null rather than the None row, so callers must check before use.
			return null;
		}

		/// <summary>
		/// Returns the episodes of one event in table order, which for the chains here is also link
		/// order; Event_SunnyStory gives values 100 to 105. Each call builds a new list, so callers
		/// can change it without touching the table.
		/// </summary>
		public static List<Episode> Select(MasterEnum.Event event_)
		{
			// Starts empty and is returned empty, never null, when no row matches.
			var ret = new List<Episode>();
			// Scans every row, because the map is keyed by episode rather than event. The bound is
			// Length, so rows without an RIDX member or map entry are still included.
			for (int i = 0; i < _recoards.Length; ++i)
			{
				// The value test leaves out the None row, so Select(Event.None) returns an empty
				// list rather than that row.
				if (_recoards[i].@event == event_ && _recoards[i].value != 0) { ret.Add(_recoards[i]); }
			}
			// Order of items matches row positions, e.g. 140 to 145 for Event_AkkaAndPoseyStory.
			return ret;
		}
	}
}
