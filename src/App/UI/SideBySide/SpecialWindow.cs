/*
 * Shows up to three special moves of a dragon as icon-and-name slots and displays a move's help
 * text when its slot is clicked. Initialize binds the slots Sp0 to Sp2 to their widgets and click
 * handlers. Open must run before any click, because the handler reads the stored dragon data.
 * Clicks move a single highlight: the owner page's cursor reset runs first, then this window
 * selects the clicked slot.
 */
using UnityEngine;
using UnityEngine.UI;

namespace App.UI.SideBySide
{
    class SpecialWindow : Window
    {
        GameObject _root;

        Page _ownerPage;

        DragonData _dragonData;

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

        /// <summary>
        /// The count is fixed at three slots, and Open indexes the dragon's specials over the same
        /// range, so the specials must hold at least three entries.
        /// </summary>
        SkillItem[] _specialItems = new SkillItem[3];

        /// <summary>
        /// Set by the constructor and used as the target window each time a move's help text is
        /// shown.
        /// </summary>
        InfoMessageWindowType _infoMessageWindowType;

        public SpecialWindow(
            InfoMessageWindowType infoMessageWindowType
            )
        {
            _infoMessageWindowType = infoMessageWindowType;
        }

        public override GameObject rootObj
        {
            get { return _root; }
        }
        public override void Initialize(
            Transform rootTrans,
            Page ownerPage
            )
        {
            _root = rootTrans.gameObject;
            _ownerPage = ownerPage;

            var itemRootTrans = rootTrans;
            for (var i = 0; i < _specialItems.Length; ++i)
            {
                var itemTrans = itemRootTrans.Find(string.Format("Sp{0}", i));
                
                var item = new SkillItem();
                item._root = itemTrans.gameObject;
                item._iconImage = itemTrans.Find("Icon").GetComponent<Image>();
                item._nameText = itemTrans.Find("Text").GetComponent<Text>();
                {
                    var button = itemTrans.Find("Button").GetComponent<UIButton>();
                    // A per-iteration copy is needed because all lambdas share a single for-loop
                    // variable; without it every button would report index 3.
                    var capturedIndex = i;
                    button.onClick.SetListener(() => { OnClickSpecial(capturedIndex); });
                }
                item._cursorImage = itemTrans.Find("Cursor").GetComponent<Image>();
                item.SetCursor(false);

                _specialItems[i] = item;
            }
        }
        public override void Open(
            DragonData dragonData
            )
        {
            _dragonData = dragonData;

            var specials = dragonData.specials;

            // キャッシュを利用する
            var atlas = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB);

            for (var i = 0; i < _specialItems.Length; ++i)
            {
                var item = _specialItems[i];
                // A zero entry marks an empty slot, which is hidden rather than filled.
                if (specials[i] == 0)
                {
                    item._root.SetActive(false);
                }
                else
                {
                    item._root.SetActive(true);

                    item._nameText.text = specials.mstAry[i].name;
                    item._iconImage.sprite = atlas.GetSprite(specials.mstAry[i].iconName);
                }

                // Cursors are cleared on every Open so no highlight carries over from the previous
                // dragon.
                item.SetCursor(false);
            }
        }

        public override void UnsetCursor()
        {
            // Passing -1 matches no slot, so every highlight is turned off.
            SetCursorSpecial(-1);
        }

        void OnClickSpecial(
            int index
            )
        {
            var specials = _dragonData.specials;
            // Clicks on empty slots are ignored, and the current highlight and message stay as
            // they are.
            if (specials[index] == 0)
            {
                return;
            }

            // This runs before SetCursorSpecial so that, whatever the owner page clears, the
            // clicked slot ends up selected.
            _ownerPage.UnsetCursor();

            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(_infoMessageWindowType, specials.mstAry[index].help, InfoMessageSpeeker.Nav05);

            SetCursorSpecial(index);
        }

        void SetCursorSpecial(
            int index
            )
        {
            for (var i = 0; i < _specialItems.Length; ++i)
            {
                _specialItems[i].SetCursor(i == index);
            }
        }
    }
}
