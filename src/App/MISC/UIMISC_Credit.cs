/*
 * Runs a two-tab credits screen. OnInitialize builds one window object per tab from Mover/Win0 and
 * Mover/Win1, wires the close button and labels each tab toggle. OnOpen sets the header title and
 * selects the Credit tab. ChangeTab hides the other window, shows and opens the chosen one, then
 * shows a help message for Credit or hides the message otherwise. Both the back key and the close
 * button return to the Default UI. The rights text is loaded the first time its tab opens.
 */
using App;
using App.MasterEnum;
using App.SpriteAnim;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace App.MISC
{
    public class UIMISC_Credit : UILayer
    {
        private enum TabKind
        {
            Credit = 0,
            Rights,

            /// <summary>
            /// MaxNum counts the tabs and sizes _windows. ChangeTab calls SetActive on every slot
            /// below it, so each tab needs a window created in OnInitialize.
            /// </summary>
            MaxNum,
        }

        private Toggle[] _tabToggles;
        private TabKind _tabKind;
        /// <summary>
        /// The array is indexed by TabKind, so slot 0 holds the credit window and slot 1 holds the
        /// rights window.
        /// </summary>
        private IWindow[] _windows = new IWindow[(int)TabKind.MaxNum];

        private void SetInfoMessage(string msg)
        {
            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default,
                msg, InfoMessageSpeeker.Nav01);
        }

        public override bool CanChangeToDefault()
        {
            return true;
        }

        public override bool OnPushBackKey()
        {
            this.OnClickClose();
            return true;
        }

        protected override void OnInitialize(GameObject root)
        {
            {
                var obj = new CreditWindow();
                obj.Initialize(this._rootTrans.Find("Mover/Win0"));
                this._windows[(int)TabKind.Credit] = obj;
            }

            {
                var obj = new RightsWindow();
                obj.Initialize(this._rootTrans.Find("Mover/Win1"));
                this._windows[(int)TabKind.Rights] = obj;
            }


            {
                var button = _rootTrans.FindRecursive("CloseButton").GetComponent<UIButton>();
                button.onClick.SetListener(this.OnClickClose);
            }

            {
                // Labels are picked by child index, so Tabs should have no more children than this
                // table has entries.
                string[] labelTable = new string[]{
                    LTX.MISC_Credit_Tab1,
                    LTX.MISC_Credit_Tab2,
                };

                var tabRoot = this._rootTrans.FindRecursive("Tabs");
                // The array is sized by child count, but tabs are looked up by the name Tab0, Tab1
                // and so on. A missing name is skipped and leaves a null slot.
                this._tabToggles = new Toggle[tabRoot.childCount];

                for (int i=0; i<tabRoot.childCount; i++) {
                    var tabTrans = tabRoot.Find("Tab" + i);
                    if (tabTrans == null) continue;
                    // This local is new on every iteration, so each listener captures its own tab
                    // rather than the last one.
                    var tabKind = (TabKind)i;
                    tabTrans.GetComponentInChildren<Text>().text = labelTable[i];
                    var toggle = tabTrans.GetComponent<Toggle>();
                    toggle.onValueChanged.AddListener((stat) => {
                        // The listener reacts only when a toggle turns on and names a different
                        // tab, so turning a toggle off, or re-selecting the current tab, does
                        // nothing.
                        if (stat && this._tabKind != tabKind) {
                            // The decide sound depends on doneOpen, but the tab changes either
                            // way.
                            if (doneOpen) SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(SoundEffect.Decide);
                            this.ChangeTab(tabKind);
                        }
                    });
                    this._tabToggles[i] = toggle;
                }
            }
        }

        protected override void OnOpen()
        {
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText(LTX.MISC_Credit_Title);

            var tabKind = TabKind.Credit;
            // ChangeTab is also called directly, because _tabKind starts as Credit (0). On the
            // first open the listener therefore sees no change and would not run it.
            this._tabToggles[(int)tabKind].isOn = true;
            this.ChangeTab(tabKind);
        }

        private void ChangeTab(TabKind tabKind)
        {
            this._tabKind = tabKind;

            // Every window other than the selected one is deactivated, so exactly one window is
            // shown after the call.
            for (int i=0; i<(int)TabKind.MaxNum; i++) {
                if ((int)this._tabKind == i) continue;
                this._windows[i].SetActive(false);
            }
            this._windows[(int)this._tabKind].SetActive(true);
            this._windows[(int)this._tabKind].Open();

            if (this._tabKind == TabKind.Credit) {
                SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, LTX.MISC_Credit_Help, InfoMessageSpeeker.Nav01);
            }
            else {
                SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Hide();
            }
        }

        private void OnClickClose()
        {
            // The second argument is passed as false, the same for both the back key and the close
            // button.
            this.ChangeUI("Default", false);
        }

        /// <summary>
        /// Each window must be initialized before any SetActive or Open call, because both use
        /// fields set in Initialize.
        /// </summary>
        private interface IWindow
        {
            void SetActive(bool active);
            void Initialize(Transform rootTrans);
            void Open();
        }

        private class CreditWindow : IWindow
        {
            GameObject _root;
            Text _text;
            Text _versionText;

            public void SetActive(bool active)
            {
                this._root.SetActive(active);
            }

            public void Initialize(Transform rootTrans)
            {
                this._root = rootTrans.gameObject;
                this._text = rootTrans.Find("Text").GetComponent<Text>();
                this._text.text = LTX.MISC_Credit_Content;
                this._versionText = rootTrans.Find("Version").GetComponent<Text>();
                // Application.version is the player's version string, so the label reads "VER "
                // followed by that string.
                this._versionText.text = string.Format("VER {0}", Application.version);
            }

            public void Open()
            {
            }
        }

        private class RightsWindow : IWindow
        {
            GameObject _root;
            Text _text;

            public void SetActive(bool active)
            {
                this._root.SetActive(active);
            }

            public void Initialize(Transform rootTrans)
            {
                this._root = rootTrans.gameObject;
                this._text = rootTrans.GetComponentInChildren<Text>();
                // Emptying the text here marks the rights content as not yet loaded, which is what
                // Open checks.
                this._text.text = string.Empty;
            }

            public void Open()
            {
                // Any non-empty text means the asset is already loaded, so the load runs once. If
                // the asset is missing, the text stays empty and the next Open tries again.
                if (this._text.text != string.Empty) return;
                var asset = ResourceLoader.Load<TextAsset>("Text/rights");
                if (asset != null) {
                    this._text.text = asset.text;
                    // Only the parent's height changes, set to the text's preferred height. For
                    // example, a text needing 2400 units makes the parent 2400 tall while its
                    // width stays as it was.
                    var rt = this._text.transform.parent.GetComponent<RectTransform>();
                    var size = rt.sizeDelta;
                    size.y = this._text.preferredHeight;
                    rt.sizeDelta = size;
                }
            }
        }

    }
}
