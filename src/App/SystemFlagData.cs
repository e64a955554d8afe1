/*
 * Four on/off flag sets keyed by enum integer value and saved with GameData. The static accessors
 * always act on GameData.current, so they read and write whichever save is loaded.
 */
using System.Collections.Generic;
using MessagePack;

namespace App
{
	/// <summary>
	/// システム・エピソード・チュートリアル・イベントのフラグ.
	/// </summary>
	[MessagePackObject(true)]
	public class SystemFlagData
	{
		public Dictionary<int, bool> systemFlags = new Dictionary<int, bool>();
		public Dictionary<int, bool> episodeFlags = new Dictionary<int, bool>();
		public Dictionary<int, bool> tutorialFlags = new Dictionary<int, bool>();
		public Dictionary<int, bool> eventFlags = new Dictionary<int, bool>();

		static SystemFlagData current { get { return GameData.current.systemFlagData; } }

		static bool Get(Dictionary<int, bool> flags, int id)
		{
			bool flag;
			// An absent ID and a stored false both read as false, so a cleared flag and a
			// never-set flag look the same.
			return flags.TryGetValue(id, out flag) && flag;
		}

		public static bool GetFlag(MasterEnum.SystemFlag id) { return Get(current.systemFlags, (int)id); }
		public static void SetFlag(MasterEnum.SystemFlag id, bool flag) { current.systemFlags[(int)id] = flag; }

		public static bool GetEpisodeFlag(MasterEnum.Episode id) { return Get(current.episodeFlags, (int)id); }
		public static void SetEpisodeFlag(MasterEnum.Episode id, bool flag) { current.episodeFlags[(int)id] = flag; }

		public static bool GetTutorialFlag(MasterEnum.Tutorial id) { return Get(current.tutorialFlags, (int)id); }
		public static void SetTutorialFlag(MasterEnum.Tutorial id, bool flag) { current.tutorialFlags[(int)id] = flag; }

		public static void SetEventFlag(MasterEnum.Event id, bool flag) { current.eventFlags[(int)id] = flag; }
	}
}
