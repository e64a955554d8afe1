/*
 * Shows up to four of a dragon's abilities as icon-and-name slots inside a side-by-side page.
 * Initialize must run first to bind the Abi0 to Abi3 children and their buttons. Open then fills
 * the slots and keeps the dragon, so a click can show that ability's text in the info window and
 * move the cursor onto the clicked slot.
 */
using UnityEngine;
using UnityEngine.UI;


namespace App.UI.SideBySide
{
	class AbilityWindow : Window
	{
		class SkillItem
		{
			public GameObject _root;
			public Image _iconImage;
			public Text _nameText;
			public Image _cursorImage;

			public void SetCursor(bool select)
			{
				_cursorImage.enabled = select;
			}
		}

		private GameObject _root;
		private Page _ownerPage;
		private SkillItem[] _abilityItems = new SkillItem[4];

		private DragonData _dragonData;
		private InfoMessageWindowType _infoMessageWindowType;

		public override GameObject rootObj { get { return _root; } }

		public AbilityWindow(InfoMessageWindowType infoMessageWindowType)
		{
			_infoMessageWindowType = infoMessageWindowType;
		}

		public override void Initialize(Transform rootTrans, Page ownerPage)
		{
			_root = rootTrans.gameObject;
			_ownerPage = ownerPage;

			Transform tr = rootTrans;

			for (int i = 0; i < 4; ++i)
			{
				Transform item = tr.Find(string.Format("Abi{0}", i));

				SkillItem skillItem = new SkillItem();
				skillItem._root = item.gameObject;
				skillItem._iconImage = item.Find("Icon").GetComponent<Image>();
				skillItem._nameText = item.Find("Text").GetComponent<Text>();
				// A per-iteration copy is captured because all iterations share the for variable
				// i; capturing i itself would give every button the index 4.
				int indexForCapture = i;
				item.Find("Button").GetComponent<UIButton>().onClick.SetListener(() => OnClickAbility(indexForCapture));
				skillItem._cursorImage = item.Find("Cursor").GetComponent<Image>();
				skillItem.SetCursor(false);

				_abilityItems[i] = skillItem;
			}
		}

		public override void Open(DragonData dragonData)
		{
			_dragonData = dragonData;

			var abilities = dragonData.abilities;

			var iconsB = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB);
			for (int i = 0; i < _abilityItems.Length; ++i)
			{
				SkillItem skillItem = _abilityItems[i];

				// An ID of 0 marks an empty slot, which is hidden. The loop reads four entries, so
				// abilities needs at least four.
				if (abilities[i].ID == 0)
				{
					skillItem._root.SetActive(false);
				}
				else
				{
					skillItem._root.SetActive(true);

					skillItem._nameText.text = abilities[i].data.name;
					skillItem._iconImage.sprite = iconsB.GetSprite(abilities[i].kindData.iconName);
				}

				skillItem.SetCursor(false);
			}
		}

		public override void UnsetCursor()
		{
			// -1 matches no slot, so every cursor goes off.
			SetCursorAbility(-1);
		}

		private void OnClickAbility(int index)
		{
			var ability = _dragonData.abilities[index];

			if (ability.ID == 0) return;

			// The page clears the cursors in both of its windows first, this one included, so the
			// cursor set below is the only one left lit.
			_ownerPage.UnsetCursor();
			InfoMessageUICtrl.instance.Display(_infoMessageWindowType, ability.data.text, InfoMessageSpeeker.Nav05);

			SetCursorAbility(index);
		}
		private void SetCursorAbility(int index)
		{
			for (int i = 0; i < _abilityItems.Length; ++i)
			{
				_abilityItems[i].SetCursor(i == index);
			}
		}
	}
}
