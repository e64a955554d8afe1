/*
 * Wraps a Unity sprite atlas that is loaded from a resource path at construction. Sprites are
 * cached by name, so each name is requested from the atlas only once, including names for which
 * the atlas returns null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.U2D;

namespace App
{
	public class SpriteAtlas
	{

		UnityEngine.U2D.SpriteAtlas	_spriteAtlas;
		Dictionary<string, Sprite>	_cache = new Dictionary<string, Sprite>();

		public SpriteAtlas(string path)
		{
			_spriteAtlas = ResourceLoader.Load<global::UnityEngine.U2D.SpriteAtlas>(path);
		}

		public Sprite GetSprite(string spriteName)
		{
			Sprite target;
			if(_cache.TryGetValue(spriteName, out target)) return target;
			target = _spriteAtlas.GetSprite(spriteName);
			_cache.Add(spriteName, target);
			return target;
		}

	}
}
