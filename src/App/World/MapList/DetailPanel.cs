/*
 * Base for map-list detail panels. It wraps a root GameObject, loads the IconsB atlas that item
 * icons also use, and routes Open to the subclass's OnOpen.
 */
using UnityEngine;
using UnityEngine.U2D;

namespace App.World.MapList
{
	// ーーーーーーーーーーーーーーーーーーー
	// 詳細パネルの種類（MasterEnum.MapCategory の並びと同じ）

	enum DetailCategory
	{
		Status = 0,
		Cave,
		Special,
		Ability,
		/// <summary>
		/// MaxNum is the count of panel kinds, 4.
		/// </summary>
		MaxNum,
	}

	// ーーーーーーーーーーーーーーーーーーー
	// 詳細パネル

	abstract class DetailPanel
	{
		protected GameObject _root;
		protected SpriteAtlas _spriteAtlas;

		protected DetailPanel(Transform rootTrans)
		{
			_root = rootTrans.gameObject;
			_spriteAtlas = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB);
		}

		public void SetActive(bool active)
		{
			_root.SetActive(active);
		}

		public void Open(IDetailPanelData data)
		{
			OnOpen(data);
		}

		protected abstract void OnOpen(IDetailPanelData data);
	}
}
