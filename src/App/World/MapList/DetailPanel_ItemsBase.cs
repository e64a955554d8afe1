/*
 * Base for panels that show a fixed list of learnable entries. The constructor binds Item0 through
 * Item(n-1) under the root, each with Icon, Text, Cursor and SelectButton children. Clicking an
 * entry moves the cursor to it and shows its info text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace App.World.MapList
{
	// ーーーーーーーーーーーーーーーーーーー
	// 習得項目リストパネル（特性・能力）

	abstract class DetailPanel_ItemsBase : DetailPanel
	{
		protected static readonly Color LearnableColor = Color.white;
		protected static readonly Color NotLearnableColor = Color.gray;

		protected class Item
		{
			public GameObject _root;

			public Image _icon;
			public Text _text;
			public Image _cursor;
			public string _infoText;

			public void SetCursor(bool select)
			{
				_cursor.enabled = select;
			}
		}

		protected Item[] _items;

		protected DetailPanel_ItemsBase(Transform rootTrans, int itemNum) : base(rootTrans)
		{
			_items = new Item[itemNum];
			for (int i = 0; i < _items.Length; i++)
			{
				// A missing child or component throws a NullReferenceException during
				// construction.
				var itemTrans = rootTrans.Find("Item" + i);

				var item = new Item();
				item._root = itemTrans.gameObject;
				item._icon = itemTrans.Find("Icon").GetComponent<Image>();
				item._text = itemTrans.Find("Text").GetComponent<Text>();
				item._cursor = itemTrans.Find("Cursor").GetComponent<Image>();
				_items[i] = item;

				var selectButton = itemTrans.Find("SelectButton").GetComponent<UIButton>();
				// item is declared per iteration, so each listener passes its own entry.
				selectButton.onClick.AddListener(() => {
					OnClick(item);
				});
			}
		}

		void OnClick(Item item)
		{
			for (int i = 0; i < _items.Length; i++)
			{
				// Only the clicked entry's cursor stays enabled.
				_items[i].SetCursor(_items[i] == item);
			}

			SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, item._infoText, InfoMessageSpeeker.Nav02);
		}
	}
}
