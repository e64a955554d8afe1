/*
 * Lazily loads sprite atlases and keeps them for the singleton's lifetime. There is a fixed set
 * indexed by SpriteAtlasID under the SpriteAtlas folder, plus per-ID dragon and enemy atlases held
 * in dictionaries. Repeated requests return the same wrapper object.
 */
using System.Collections.Generic;
using UnityEngine;
using App;

namespace App
{
	public class SpriteManager : SingletoneMonoBehaviour<SpriteManager>
	{
		readonly string[] AtlasPaths = new string[]
		{
			"00_Common", "02_MISC", "05_AreanaP", "06_BattleB", "06_BattleP", "Character", "Numbers", "IconsB", "IconsP", "Person", "Speaker", "Rod/Rod"
		};

		/// <summary>
		/// One slot per entry in AtlasPaths; both have twelve.
		/// </summary>
		SpriteAtlas[] _loadedSpriteAtlasList = new SpriteAtlas[12];

		Dictionary<int, SpriteAtlas> _loadedDragonAtlas = new Dictionary<int, SpriteAtlas>();
		Dictionary<int, SpriteAtlas> _loadedEnemyAtlas = new Dictionary<int, SpriteAtlas>();

		public static SpriteAtlas GetOrLoadAtlas(SpriteAtlasID id)
		{
            // Returns null when no singleton instance exists, so callers must handle a missing
            // atlas.
            if(instance == null)
            {
                return null;
            }
            return instance._GetOrLoadAtlas(id);
		}
		SpriteAtlas _GetOrLoadAtlas(SpriteAtlasID id)
		{
			// The ID's int value indexes both AtlasPaths and this array. For example, an ID whose
			// value is 0 loads "SpriteAtlas/00_Common".
			if (_loadedSpriteAtlasList[(int)id] == null)
			{
				_loadedSpriteAtlasList[(int)id] = new SpriteAtlas("SpriteAtlas/" + AtlasPaths[(int)id]);
			}
			return _loadedSpriteAtlasList[(int)id];
		}
		

		public SpriteAtlas GetOrLoadDragonAtlas(int dragonID)
		{
			SpriteAtlas target;
			if(_loadedDragonAtlas.TryGetValue(dragonID, out target)) return target;
			// Each dragon ID is loaded once and is then served from the dictionary.
			target = new SpriteAtlas(AppPath.LoadPath_DragonSpriteAtlas(dragonID));
			_loadedDragonAtlas.Add(dragonID, target);
			return target;
		}
		
		public SpriteAtlas GetOrLoadEnemyAtlas(int enemyID)
		{
			SpriteAtlas target;
			if (_loadedEnemyAtlas.TryGetValue(enemyID, out target)) return target;
			target = new SpriteAtlas(AppPath.LoadPath_EnemyCharaSpriteAtlas(enemyID));
			_loadedEnemyAtlas.Add(enemyID, target);
			return target;
		}
	}

}
