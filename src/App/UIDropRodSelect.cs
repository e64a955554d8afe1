/*
 * Shows a list of rods and lets the player pick one to drop, confirmed through a yes/no dialog.
 * Open starts a coroutine that registers a back-key handler, clears the previous result and
 * selection, shows the window at frame end and fills one slot per rod. Clicking a slot records the
 * choice and shows the rod's help text. The decide button asks for confirmation and, on yes,
 * closes the window and sets result to Decide. Callers read result and selectedIndex, which
 * indexes the list they passed to Open.
 */
namespace App
{
    using App.MasterData;
    using System.Collections.Generic;
    using System.Text;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    public class UIDropRodSelect : SingletoneMonoBehaviour<UIDropRodSelect>
    {
        /// <summary>
        /// Stays None from Open until a choice is confirmed, so it can be polled to see when the
        /// player has decided.
        /// </summary>
        private UIDropRodSelect.Result _result = UIDropRodSelect.Result.None;

        private GameObject _root;

        private UIDropRodSelect.UIItem[] _uiItems;

        private UIAnimator _uiAnimator;

        /// <summary>
        /// -1 means nothing is selected, and the decide button ignores clicks in that state.
        /// </summary>
        private int _selectedIndex = -1;

        private Inventory.Rod _selectedRodData;

        private App.MasterData.Rod _selectedMstRod;

        public UIDropRodSelect.Result result
        {
            get => this._result;
        }

        public int selectedIndex
        {
            get => this._selectedIndex;
        }

        private void SetInfoMessage(string msg) => SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, msg, InfoMessageSpeeker.Nav01);

        /// <summary>
        /// While the window is showing, the back key opens the app quit dialog instead of closing
        /// the list and reports true. Otherwise it reports false.
        /// </summary>
        private bool OnPushBackKey()
        {
            if(!this._root.activeSelf)
                return false;

            Utility.ShowAppQuitDialog();
            return true;
        }

        protected override void Awake()
        {
            base.Awake();
            Transform transform = this.transform.Find("Canvas");
            this._root = transform.gameObject;
            this._uiAnimator = transform.Find("Mover").GetComponent<UIAnimator>();
            Transform parent = transform.Find("Mover/Win0/Items");
            // Slots are found by the names Item0, Item1 and so on, one per child of Items, rather
            // than by sibling order.
            this._uiItems = new UIDropRodSelect.UIItem[parent.childCount];
            for(int index = 0; index < parent.childCount; ++index)
            {
                Transform child = parent.Find("Item" + index);
                UIDropRodSelect.UIItem uiItem = new UIDropRodSelect.UIItem()
                {
                    _root = child.gameObject,
                    _icon = child.Find("Icon").GetComponent<Image>(),
                    _cursor = child.Find("Select").GetComponent<Image>(),
                    _newMark = child.Find("NewMark").gameObject,
                    _newMarkText = child.Find("NewMark/Text").GetComponent<Text>(),
                    _button = child.Find("Button").GetComponent<UIButton>()
                };
                this._uiItems[index] = uiItem;
            }
            // The proxy is not kept; it only wires the decide button's click and label.
            new ButtonProxy(transform.Find("Mover/Win0/NextButton"), new UnityEngine.Events.UnityAction(this.OnClickDecide), LTX.Event_RodSmith_Drop);
            this._root.SetActive(false);
        }

        public void Open(List<Inventory.Rod> rodList) => this.StartCoroutine(this.CoOpen(rodList));

        private System.Collections.IEnumerator CoOpen(List<Inventory.Rod> rodList)
        {
            UIDropRodSelect uiDropRodSelect = this;
            // This registration is paired with the RemoveHandler call in Close.
            BackKeyObserver.AddHandler(new BackKeyObserver.Handler(uiDropRodSelect.OnPushBackKey), BackKeyObserver.Priority.SceneUIDialog);
            uiDropRodSelect._result = UIDropRodSelect.Result.None;
            uiDropRodSelect._selectedIndex = -1;
            uiDropRodSelect._selectedRodData = (Inventory.Rod)null;
            uiDropRodSelect._selectedMstRod = (App.MasterData.Rod)null;
            // The reset above happens immediately, but showing and filling the window wait until
            // the end of the current frame.
            yield return new WaitForEndOfFrame();
            uiDropRodSelect._root.SetActive(true);
            uiDropRodSelect._uiAnimator.Open();
            for(int index = 0; index < uiDropRodSelect._uiItems.Length; ++index)
            {
                UIDropRodSelect.UIItem uiItem = uiDropRodSelect._uiItems[index];
                // Rods beyond the slot count are not shown, and slots beyond the rod count are
                // hidden. For example, 3 rods and 5 slots fill Item0 to Item2 and hide Item3 and
                // Item4.
                if(index < rodList.Count)
                {
                    Inventory.Rod rodData = rodList[index];
                    App.MasterData.Rod mstRod = App.MasterData.Rod.Select(rodData.ID);
                    uiItem._root.SetActive(true);
                    uiItem._icon.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsP).GetSprite(mstRod.iconName);
                    uiItem._icon.SetNativeSize();
                    uiItem._cursor.enabled = false;
                    // The first rod always gets the new mark, even if it is also equipped. A later
                    // rod gets the equip mark when it equals the breeder's equipped rod.
                    if(index == 0)
                    {
                        uiItem._newMark.SetActive(true);
                        uiItem._newMarkText.text = LTX.Event_RodSmith_NewMark;
                    }
                    else if(GameData.current.breederData.equipRod == rodData)
                    {
                        uiItem._newMark.SetActive(true);
                        uiItem._newMarkText.text = LTX.Event_RodSmith_EquipMark;
                    }
                    else
                        uiItem._newMark.SetActive(false);
                    // Copies the loop counter so each listener captures its own index instead of
                    // the shared loop variable's final value.
                    int indexForCapture = index;
                    uiItem._button.onClick.SetListener(() => this.SetSelectedItem(indexForCapture, rodData, mstRod));
                }
                else
                    uiItem._root.SetActive(false);
            }
            uiDropRodSelect.SetDefaultMessage();
        }

        /// <summary>
        /// Clears the chosen rod references but keeps _selectedIndex, which callers read after a
        /// confirmed choice.
        /// </summary>
        private void Close()
        {
            this._selectedRodData = (Inventory.Rod)null;
            this._selectedMstRod = (App.MasterData.Rod)null;
            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Hide();
            this._root.SetActive(false);
            BackKeyObserver.RemoveHandler(new BackKeyObserver.Handler(this.OnPushBackKey));
        }

        private void SetDefaultMessage() => this.SetInfoMessage(LTX.Event_RodSmith_SelectDropRod);

        /// <summary>
        /// Moves the cursor to the chosen slot and clears it on all others. A negative index
        /// deselects everything and restores the default prompt.
        /// </summary>
        private void SetSelectedItem(int itemIndex, Inventory.Rod rodData, App.MasterData.Rod mstRod)
        {
            for(int index = 0; index < this._uiItems.Length; ++index)
            {
                UIDropRodSelect.UIItem uiItem = this._uiItems[index];
                uiItem._cursor.enabled = index == itemIndex;
            }
            this._selectedIndex = itemIndex;
            if(itemIndex >= 0)
            {
                this._selectedIndex = itemIndex;
                this._selectedRodData = rodData;
                this._selectedMstRod = mstRod;
                this.SetInfoMessage(rodData.helpText);
            }
            else
            {
                this._selectedRodData = (Inventory.Rod)null;
                this._selectedMstRod = (App.MasterData.Rod)null;
                this.SetDefaultMessage();
            }
        }

        private void OnClickDecide()
        {
            if(this._selectedIndex < 0)
                return;

            this.StartCoroutine(this.CoClickDecide());
        }

        /// <summary>
        /// Lists each effect text of the selected rod on its own line in the confirmation message,
        /// shown with the rod's icon. On No, the window stays open with the selection unchanged. On
        /// Yes, the window closes and then result becomes Decide.
        /// </summary>
        private System.Collections.IEnumerator CoClickDecide()
        {
            UIDropRodSelect uiDropRodSelect = this;
            StringBuilder rodEffectText = new StringBuilder();
            for(int index = 0; index < uiDropRodSelect._selectedRodData.mstEffects.Length; ++index)
                rodEffectText.AppendLine(uiDropRodSelect._selectedRodData.mstEffects[index].text);
            string msg = string.Format(LTX.Event_RodSmith_ConfirmDropRod, rodEffectText.ToString());
            Sprite rodSprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsP).GetSprite(uiDropRodSelect._selectedMstRod.iconName);
            yield return DialogWindowWithIcon.CoOpenYesNo(msg, rodSprite, Vector2.zero);
            if(DialogWindowWithIcon.result == DialogWindowWithIcon.Result.No)
                yield break;
            uiDropRodSelect.Close();
            uiDropRodSelect._result = UIDropRodSelect.Result.Decide;
        }

        /// <summary>
        /// References to one slot's child objects, filled in Awake.
        /// </summary>
        private class UIItem
        {
            public GameObject _root;
            public Image _icon;
            public Image _cursor;
            public GameObject _newMark;
            public Text _newMarkText;
            public UIButton _button;
        }

        /// <summary>
        /// None until the player confirms a rod, and Decide afterwards.
        /// </summary>
        public enum Result
        {
            None,
            Decide,
        }
    }
}
