namespace App
{
	/// <summary>
	/// Resources以下のアセットのパスとファイル名
	/// </summary>
	public static class AppPath
	{
		public static string LoadPath_CharaSPA(string spaName)
		{
			return "SPA/Chara/" + spaName;
		}

		public static string LoadPath_AccessorySPA(string spaName)
		{
			return "SPA/Accessory/" + spaName;
		}

		public static string LoadPath_DragonSPA(string dragonIDStr)
		{
			return "SPA/Dragon/dragon_" + dragonIDStr;
		}

		public static string LoadPath_DragonSPA(MasterEnum.DragonRace race)
		{
			// D4 pads to four digits, so race 7 loads "SPA/Dragon/dragon_0007".
			return LoadPath_DragonSPA(((int)race).ToString("D4"));
		}

		public static string LoadPath_DragonSpriteAtlas(int dragonID)
		{
			return "SpriteAtlas/Dragon/dragon_" + dragonID.ToString("D4");
		}

		public static string LoadPath_EnemyCharaSpriteAtlas(int enemyID)
		{
			return "SpriteAtlas/EnemyChara/enemy_" + enemyID.ToString("D4");
		}

		public static string LoadPath_DragonVarietyParam(int race)
		{
			return "Data/DragonVarietyParam/dragon_" + race.ToString("D4");
		}

		/// 操舵者（男の子/女の子）のSPA名
		public static string ShortFilename_PlayerCharaSPA(Sex sex)
		{
			// Female uses Person_002, and any other value uses Person_001.
			return MasterData.Person.Select(sex == Sex.Female ? MasterEnum.Person.Person_002 : MasterEnum.Person.Person_001).SPA;
		}

		/// 人物でないNPC（風船）のSPA名
		public static string Filename_NPCSPA(MasterEnum.NPCKey key)
		{
			// Balloon_R uses Person_014, and every other key uses Person_013.
			return MasterData.Person.Select(key == MasterEnum.NPCKey.Balloon_R ? MasterEnum.Person.Person_014 : MasterEnum.Person.Person_013).SPA;
		}

		public static string RankIconName(int rank)
		{
			// Rank is 0-based, so rank 0 gives "icon_rank_01".
			return string.Format("icon_rank_{0:D2}", rank + 1);
		}
	}
}
