/*
 * Shows a modal reward dialog over a back plane for an item stack, an amount of gold or a rod.
 * Callers yield one of the static CoOpen coroutines. Each one closes any dialog already shown,
 * turns on the back plane, fills the window through the matching Setup, then waits frame by frame
 * until the window is inactive. The OK button closes both objects, which ends the wait. The
 * window's active state is the link between the coroutines, the back-key check and Close.
 */
namespace App
{
    using App.MasterData;
    using System;
    using System.Collections;
    using UnityEngine;
    using UnityEngine.UI;

    public class ItemGetDialog : SingletoneMonoBehaviour<ItemGetDialog>
    {
        private GameObject _root;

        private GameObject _backPlaneRoot;

        private Text _numText;

        private Text _text;

        private Image _icon;

        private RectTransform _iconTransform;

        private UIButton _okButton;

        private UIAnimator _uiAnimator;

        [SerializeField]
        private Sprite _moneyIcon;

        protected override void Awake()
        {
            base.Awake();
            // The back plane and the window both start hidden, and CoOpen and Close switch them
            // together.
            this._backPlaneRoot = base.transform.Find("UIRoot/Canvas/RawImage").gameObject;
            Transform transform = base.transform.Find("UIRoot/Canvas/Win");
            this._root = transform.gameObject;
            this._text = transform.Find("Text").GetComponent<Text>();
            this._icon = transform.Find("Base/Icon").GetComponent<Image>();
            this._iconTransform = this._icon.GetComponent<RectTransform>();
            this._numText = transform.Find("Base/Num").GetComponent<Text>();
            this._okButton = transform.Find("Button").GetComponent<UIButton>();
            this._okButton.onClick.SetListener(new UnityEngine.Events.UnityAction(this.OnClickOK));
            this._okButton.GetComponentInChildren<Text>().text = LTX.Common_OK;
            this._uiAnimator = transform.GetComponentInChildren<UIAnimator>();
            // Initialized once here so that the Open calls in Setup can animate the window later.
            this._uiAnimator.Initialize();
            this._root.SetActive(false);
            this._backPlaneRoot.SetActive(false);
            // The handler is static and looks up the singleton instance on every call.
            BackKeyObserver.AddHandler(new BackKeyObserver.Handler(ItemGetDialog.OnPushBackKey), BackKeyObserver.Priority.MedalGetDialog);
        }

        /// <summary>
        /// Reports true only while an instance exists and its window is active. With no instance or
        /// a hidden window, it reports false.
        /// </summary>
        private static bool OnPushBackKey() => ((!((UnityEngine.Object)SingletoneMonoBehaviour<ItemGetDialog>.instance == (UnityEngine.Object)null) && SingletoneMonoBehaviour<ItemGetDialog>.instance._root.activeSelf) ? 1 : 0) != 0;

        /// <summary>
        /// Closing first resets a dialog still on screen, so a new call replaces its contents
        /// instead of stacking. The loop yields until the window goes inactive, so a caller that
        /// yields on this coroutine resumes after OK.
        /// </summary>
        public static IEnumerator CoOpen(App.MasterData.Item mstItem, int num)
        {
            SingletoneMonoBehaviour<ItemGetDialog>.instance.Close();
            SingletoneMonoBehaviour<ItemGetDialog>.instance._backPlaneRoot.SetActive(true);
            SingletoneMonoBehaviour<ItemGetDialog>.instance.Setup(mstItem, num);
            while(SingletoneMonoBehaviour<ItemGetDialog>.instance._root.activeSelf)
                yield return null;
        }

        public static IEnumerator CoOpen(int gold)
        {
            SingletoneMonoBehaviour<ItemGetDialog>.instance.Close();
            SingletoneMonoBehaviour<ItemGetDialog>.instance._backPlaneRoot.SetActive(true);
            SingletoneMonoBehaviour<ItemGetDialog>.instance.Setup(gold);
            while(SingletoneMonoBehaviour<ItemGetDialog>.instance._root.activeSelf)
                yield return null;
        }

        public static IEnumerator CoOpen(App.MasterData.Rod mstRod)
        {
            SingletoneMonoBehaviour<ItemGetDialog>.instance.Close();
            SingletoneMonoBehaviour<ItemGetDialog>.instance._backPlaneRoot.SetActive(true);
            SingletoneMonoBehaviour<ItemGetDialog>.instance.Setup(mstRod);
            while(SingletoneMonoBehaviour<ItemGetDialog>.instance._root.activeSelf)
                yield return null;
        }

        /// <summary>
        /// Accessory icons come from atlas IconsA and every other category from IconsI, placed at
        /// AppConst.ItemIconOffset. The count label reads x plus num, for example x3. Contract
        /// items use the contract item's getText and their own jingle. Other items use the
        /// single-item message when num is 1 or less and the counted message above 1.
        /// </summary>
        private void Setup(App.MasterData.Item mstItem, int num)
        {
            this._root.SetActive(true);
            this._uiAnimator.Open();
            SpriteAtlasID spriteAtlasID = mstItem.category == MasterEnum.ItemCategory.ItemCategory_Accessory ? SpriteAtlasID.IconsA : SpriteAtlasID.IconsI;
            this._icon.sprite = SpriteManager.GetOrLoadAtlas(spriteAtlasID).GetSprite(mstItem.iconName);
            this._icon.SetNativeSize();
            this._iconTransform.anchoredPosition = AppConst.ItemIconOffset;
            this._numText.enabled = true;
            this._numText.text = "x" + num;
            if(mstItem.category == MasterEnum.ItemCategory.ItemCategory_Contract)
            {
                App.MasterData.ContractItem contractItem = App.MasterData.ContractItem.Select(mstItem.id);
                this._text.text = string.Format(LTX.ItemGetDialog_GetContractItem, mstItem.name, contractItem.getText);
                SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.JingleGetContractItem);
            }
            else
            {
                this._text.text = num <= 1 ? string.Format(LTX.ItemGetDialog_GetItem, mstItem.name) : string.Format(LTX.ItemGetDialog_GetSomeItem, mstItem.name, num);
                SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.JingleGetItemDialog);
            }
        }

        /// <summary>
        /// Gold hides the count label, puts the amount formatted by MakeMoneyText into the message,
        /// and plays no sound.
        /// </summary>
        private void Setup(int gold)
        {
            this._root.SetActive(true);
            this._uiAnimator.Open();
            this._numText.enabled = false;
            this._icon.sprite = this._moneyIcon;
            this._icon.SetNativeSize();
            this._iconTransform.anchoredPosition = AppConst.ItemIconOffset;
            this._text.text = string.Format(LTX.ItemGetDialog_GetMoney, Utility.MakeMoneyText(gold));
        }

        /// <summary>
        /// Rod icons come from atlas IconsP and sit at the origin rather than at the item offset.
        /// The count label is hidden and no sound plays.
        /// </summary>
        private void Setup(App.MasterData.Rod mstRod)
        {
            this._root.SetActive(true);
            this._uiAnimator.Open();
            this._numText.enabled = false;
            this._icon.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsP).GetSprite(mstRod.iconName);
            this._icon.SetNativeSize();
            this._iconTransform.anchoredPosition = Vector2.zero;
            this._text.text = string.Format(LTX.ItemGetDialog_GetRod, mstRod.name);
        }

        /// <summary>
        /// Deactivating the window is what releases any CoOpen loop waiting on it.
        /// </summary>
        private void Close()
        {
            this._root.SetActive(false);
            this._backPlaneRoot.SetActive(false);
        }

        private void OnClickOK() => this.Close();
    }
}
