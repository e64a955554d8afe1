/*
 * Drives a two-page dragon status view. Page 0 shows the name, rank, profile texts and six
 * animated status gauges; page 1 shows the ability and special-move slots. OnInitialize must run
 * once first to look up every widget and wire the arrow buttons, swipe panels and slot buttons.
 * OnOpen then stores the dragon and shows page 0, and each page refresh reads that stored data.
 * Garden mode adds renaming through an input field and a status comment message, while Album mode
 * skips both and blanks the contract line. Clicking an ability or special shows its help text and
 * keeps one highlight across both lists.
 */
using System;
using Lean.Touch;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;

namespace App
{
    /// <summary>
    /// ステータスビューモジュール
    /// </summary>
    public class UIModule_StatusView
    {
        /// <summary>
        /// Garden enables renaming and the comment message. Album looks up no rename widgets, so
        /// any code that uses them must stay behind a Garden check.
        /// </summary>
        public enum Mode
        {
            Garden,
            Album,
        }

        //==================================================================
        //
        // ステータス
        //
        //==================================================================
        GameObject _statusWinRoot;

        Text _dragonNameText;
        UIButton _dragonRenameButton;
        Text _dragonRenameButtonText;
        InputField _dragonNameInputField;
        Image _dragonRankImage;

        class GuageItem
        {
            public Text _labelText;
            public Image _guageImage;
            public Text _valueText;
            public Text _addValueText;
            public Image _cursorImage;

            public void SetCursor(bool select)
            {
                _cursorImage.enabled = select;
            }
        }

        /// <summary>
        /// There are six gauges, one per status. OpenStatusPage indexes them by status position, so
        /// the dragon's status array must not be longer than six.
        /// </summary>
        GuageItem[] _guageItems = new GuageItem[6];

        Text _contractText;
        Text _raceText;
        Text _personalityText;
        Text _resultText;
        Text _prizeText;

        //==================================================================
        //
        // 能力
        //
        //==================================================================
        GameObject _skillsWinRoot;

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
        /// The slot counts are fixed at four abilities and three specials. The dragon's lists must
        /// provide at least that many entries, with empty ones marked by a zero ID or value.
        /// </summary>
        SkillItem[] _abilityItems = new SkillItem[4];
        SkillItem[] _specialItems = new SkillItem[3];

        //==================================================================

        Mode _mode;

        //==================================================================

        DragonData _dragonData;

        /// <summary>
        /// -1 means no page has been shown yet; the arrow handlers still map it to page 0 because
        /// (-1 + 1) % 2 is 0.
        /// </summary>
        int _pageIndex = -1;

        /// <summary>
        /// The time the name edit last ended; OnClickRename ignores clicks within half a second of
        /// it.
        /// </summary>
        DateTime _lastEndEditDate = new DateTime();

        /// <summary>
        /// The comment shown in the info message on the status page. It is picked once per OnOpen,
        /// so flipping pages does not change it.
        /// </summary>
        String _stCommentText = String.Empty;

        //==================================================================

        void SetInfoMessage(string msg)
        {
            // Every status-view message goes to the default info window with the same speaker.
            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, msg, InfoMessageSpeeker.Nav01);
        }

        public void OnInitialize(
            Transform _rootTrans,
            Mode mode)
        {
            _mode = mode;
            
            // 左右矢印ボタン
            {
                var leftArrowButton = _rootTrans.FindRecursive("LeftArrow").GetComponent<UIButton>();
                leftArrowButton.onClick.AddListener(OnClickPageLeft);
                var rightArrowButton = _rootTrans.FindRecursive("RightArrow").GetComponent<UIButton>();
                rightArrowButton.onClick.AddListener(OnClickPageRight);
            }
            
            {
                // ステータス画面、ページ0
                {
                    var root = _rootTrans.FindRecursive("Win0");
                    _statusWinRoot = root.gameObject;

                    var swipeScrollPanel = root.Find("SwipePanel").GetComponent<SwipeScrollPanel>();
                    // Any swipe on the status page goes to the skills page, and any swipe on the
                    // skills page goes back, whatever its direction.
                    swipeScrollPanel.OnDetectSwipe += (LeanFinger finger) => { ChangePage((1)); };

                    _dragonNameText = root.Find("Name/Name").GetComponent<Text>();
                    _dragonRankImage = root.Find("Name/Rank").GetComponent<Image>();

                    // ドラゴン名変更
                    if (_mode == Mode.Garden)
                    {
                        {
                            // Only reached in Garden mode. In Album mode the rename button and
                            // input field stay null, which is why OpenStatusPage checks the mode
                            // before touching the field.
                            var button = root.Find("Name/RenameButton").GetComponent<UIButton>();
                            button.onClick.AddListener(OnClickRename);

                            _dragonRenameButton = button;

                            _dragonRenameButtonText = button.GetComponentInChildren<Text>();
                            _dragonRenameButtonText.text = LTX.StatusView_RenameButton;
                        }
                        _dragonNameInputField = root.Find("Name/InputField").GetComponent<InputField>();
                        _dragonNameInputField.onEndEdit.AddListener(OnEndEditName);
                    }

                    // 各テキスト。固定ラベル部分。
                    root.Find("Contract/Label").GetComponent<Text>().text = LTX.SideBySideUI_Turn;
                    root.Find("Race/Label").GetComponent<Text>().text = LTX.SideBySideUI_Race;
                    root.Find("Personality/Label").GetComponent<Text>().text = LTX.SideBySideUI_Personality;
                    root.Find("Result/Label").GetComponent<Text>().text = LTX.SideBySideUI_Record;
                    root.Find("Prize/Label").GetComponent<Text>().text = LTX.SideBySideUI_Prize;

                    // 各テキスト。変更されるデータ部分。
                    _contractText = root.Find("Contract/Text").GetComponent<Text>();
                    _raceText = root.Find("Race/Text").GetComponent<Text>();
                    _personalityText = root.Find("Personality/Text").GetComponent<Text>();
                    _resultText = root.Find("Result/Text").GetComponent<Text>();
                    _prizeText = root.Find("Prize/Text").GetComponent<Text>();

                    // 六角形ステータス初期化
                    var statusTrans = root.Find("Status");
                    var atlas = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.Common);

                    for (var i = 0; i < _guageItems.Length; ++i)
                    {
                        var itemTrans = statusTrans.Find(string.Format("Item{0}", i));

                        GuageItem item = new GuageItem();
                        item._guageImage = itemTrans.Find("Guage").GetComponent<Image>();
                        // Gauge sprites use 1-based two-digit names; for example, item 0 gets
                        // st_gauge_bar_01 and item 5 gets st_gauge_bar_06.
                        item._guageImage.sprite = atlas.GetSprite(string.Format("st_gauge_bar_{0:D2}", i + 1));
                        item._valueText = itemTrans.Find("Value").GetComponent<Text>();
                        item._addValueText = itemTrans.Find("AddValue").GetComponent<Text>();
                        item._labelText = itemTrans.Find("Label").GetComponent<Text>();
                        // Labels come from a fixed array indexed the same way as the status
                        // values, so gauge i always shows status i.
                        item._labelText.text = AppConst.StatusLabelArray[i];

                        _guageItems[i] = item;
                    }
                }

                // ステータス画面、ページ1
                {
                    var root = _rootTrans.FindRecursive("Win1");
                    _skillsWinRoot = root.gameObject;


                    var swipeScrollPanel = root.Find("SwipePanel").GetComponent<SwipeScrollPanel>();
                    swipeScrollPanel.OnDetectSwipe += (LeanFinger finger) => { ChangePage((0)); };
                
                    // スキル(アビリティ)
                    for (var i = 0; i < _abilityItems.Length; ++i)
                    {
                        var itemTrans = root.Find(string.Format("Abi{0}", i));
                        
                        var item = new SkillItem();
                        item._root = itemTrans.gameObject;
                        item._iconImage = itemTrans.Find("Icon").GetComponent<Image>();
                        item._nameText = itemTrans.Find("Text").GetComponent<Text>();
                        {
                            var button = itemTrans.Find("Button").GetComponent<UIButton>();
                            var capturedIndex = i;
                            // Each lambda captures its own copy of the index; the shared for-loop
                            // variable would leave every button reporting the loop's final value.
                            button.onClick.SetListener(() => { OnClickAbility(capturedIndex); });
                        }
                        item._cursorImage = itemTrans.Find("Cursor").GetComponent<Image>();
                        item.SetCursor(false);

                        _abilityItems[i] = item;
                    }


                    // 必殺技
                    for (var i = 0; i < _specialItems.Length; ++i)
                    {
                        var itemTrans = root.Find(string.Format("Sp{0}", i));
                        
                        var item = new SkillItem();
                        item._root = itemTrans.gameObject;
                        item._iconImage = itemTrans.Find("Icon").GetComponent<Image>();
                        item._nameText = itemTrans.Find("Text").GetComponent<Text>();
                        {
                            var button = itemTrans.Find("Button").GetComponent<UIButton>();
                            var capturedIndex = i;
                            button.onClick.SetListener(() => { OnClickSpecial(capturedIndex); });
                        }
                        item._cursorImage = itemTrans.Find("Cursor").GetComponent<Image>();
                        item.SetCursor(false);

                        _specialItems[i] = item;
                    }
                }
            }
        }

        public void OnOpen(DragonData dragonData)
        {
            _dragonData = dragonData;

            if (_mode == Mode.Garden)
            {
                // Only Garden mode needs a comment. In Album mode the field keeps its previous
                // value, which OpenStatusPage never shows.
                _stCommentText = App.Garden.StCommentUtil.DetermineComment();
            }

            // Always starts on the status page, which also refreshes all its texts and restarts
            // the gauge animations.
            ChangePage(0);
        }

        /// <summary>
        /// Highlights only the ability slot at index; any value outside 0 to 3, such as -1, clears
        /// them all.
        /// </summary>
        void SetCursorAbility(
            int index
            )
        {
            for (var i = 0; i < _abilityItems.Length; ++i)
            {
                _abilityItems[i].SetCursor(i == index);
            }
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

        void OnClickAbility(
            int index
            )
        {
            var abilities = _dragonData.abilities;
            var ability = abilities[index];
            // A zero ID marks an empty slot; clicking one changes neither the message nor the
            // highlight.
            if (ability.ID == 0)
            {
                return;
            }

            SetInfoMessage(ability.data.text);

            // Selecting an ability clears any special highlight, so only one slot across both
            // lists is marked.
            SetCursorAbility(index);
            SetCursorSpecial(-1);
        }
        void OnClickSpecial(
            int index
            )
        {
            var specials = _dragonData.specials;
            if (specials[index] == 0)
            {
                return;
            }

            SetInfoMessage(specials.mstAry[index].help);

            // Mirrors OnClickAbility: the ability highlight is cleared so that one cursor spans
            // both lists.
            SetCursorAbility(-1);
            SetCursorSpecial(index);
        }

        void OnClickPageLeft()
        {
            // With two pages, stepping forward or back lands on the same other page, so both
            // arrows toggle the same way.
            ChangePage((_pageIndex + 1) % 2);
        }

        void OnClickPageRight()
        {
            ChangePage((_pageIndex + 1) % 2);
        }

        void OnClickRename()
        {
            // A tap on the rename button can also end the active edit. Ignoring clicks within 0.5
            // s after OnEndEditName keeps that same tap from reopening the field at once.
            if ((DateTime.Now - _lastEndEditDate).TotalSeconds < 0.5) { return; }

            _dragonNameInputField.gameObject.SetActive(true);
            // The field starts from the current name and gets focus, so the user can type
            // immediately.
            _dragonNameInputField.text = _dragonData.name;
            _dragonNameInputField.ActivateInputField();

            // The button stays disabled until OnEndEditName re-enables it, so only one edit runs
            // at a time.
            _dragonRenameButton.interactable = false;
        }

        void OnEndEditName(string newName)
        {
            // A cancelled edit skips validation and keeps the old name, but still goes through the
            // cleanup below.
            if (!_dragonNameInputField.wasCanceled)
            {
                string retMessage;
                // NameCheck may adjust newName through ref before it is stored. On failure it
                // returns the message shown in the dialog, and the name is left unchanged.
                if (!Utility.NameCheck(out retMessage, ref newName))
                {
                    DialogWindow.OpenYes(retMessage, null);
                }
                else
                {
                    // Both the displayed text and the dragon data are updated, so the new name
                    // survives the next page refresh.
                    _dragonNameText.text = newName;
                    _dragonData.name = newName;
                }
            }

            // This cleanup runs whenever editing ends, whether the name was valid, invalid or
            // cancelled. It also records the time that OnClickRename's half-second check uses.
            _lastEndEditDate = DateTime.Now;
            _dragonNameInputField.gameObject.SetActive(false);

            _dragonRenameButton.interactable = true;
        }

        void ChangePage(int pageIndex)
        {
            // The index is stored before the page opens so the arrow handlers can compute the next
            // page from it; values other than 0 or 1 are stored but show nothing.
            _pageIndex = pageIndex;

            if (_pageIndex == 0)
            {
                // The other page is hidden before this one is shown, so only one window is active.
                _skillsWinRoot.SetActive(false);
                _statusWinRoot.SetActive(true);

                OpenStatusPage();
            }
            else if (_pageIndex == 1)
            {
                _statusWinRoot.SetActive(false);
                _skillsWinRoot.SetActive(true);

                OpenSkillsPage();
            }
            else
            {
                // ここにはこない
            }
        }

        /// <summary>
        /// Rewrites every status-page widget from the stored dragon; OnOpen must have set
        /// _dragonData first.
        /// </summary>
        void OpenStatusPage()
        {
            var dragonData = _dragonData;

            _dragonNameText.text = dragonData.name;

            var atlasBase = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB);
            _dragonRankImage.sprite = atlasBase.GetSprite(AppPath.RankIconName(dragonData.rank));

            if (_mode == Mode.Garden)
            {
                _contractText.text = Utility.MakeContractTurnProgressText(dragonData);
            }
            else
            {
                // Album mode shows a placeholder instead of contract progress.
                _contractText.text = "-------";
            }
            _raceText.text = dragonData.raceData.name;
            _personalityText.text = App.MasterData.DragonPersonality.Select(dragonData.personality).name;
            _resultText.text = string.Format(LTX.StatusView_BattleResult, dragonData.battleResult.totalBattle,
                dragonData.battleResult.totalWin);
            _prizeText.text = Utility.MakeMoneyText(dragonData.prize);

            var varietyParam = VarietyParam.instance;

            // Statuses, grow rates and added values are read in parallel by index, so all three
            // arrays must be at least as long as the status array.
            var statuses = dragonData.GetStatusValues();
            var growRates = dragonData.raceData.statusRates;
            var addedStatuses = dragonData.GetAddedStatusValues();

            for (var i = 0; i < statuses.Length; ++i)
            {
                GuageItem item = _guageItems[i];

                item._valueText.text = statuses[i].ToString();
                // The value and its label share a colour picked from the race's grow rate for that
                // status.
                var color = Utility.GetStatusColorByGrowRate((AppConst.StatusElement)i, growRates[i]);
                item._valueText.color = color;
                item._labelText.color = color;

                // The bonus text shows only for a nonzero bonus. The format prints a sign, so 5
                // becomes "(+5)" and -3 becomes "(-3)", tinted good or not-good by sign.
                if (addedStatuses[i] != 0)
                {
                    item._addValueText.enabled = true;
                    item._addValueText.text = string.Format("({0:+0;-#})", addedStatuses[i]);
                    item._addValueText.color = (addedStatuses[i] > 0) ? varietyParam.GoodStatusColor : varietyParam.NotGoodStatusColor;
                }
                else
                {
                    item._addValueText.enabled = false;
                }

                // Resetting the gauge to empty first makes it animate from zero on every open. The
                // target is the value's share of that status's maximum; for example, 300 of 600
                // fills half the bar over 0.5 seconds.
                item._guageImage.fillAmount = 0.0f;
                item._guageImage.DOFillAmount(
                    ((float)statuses[i] / (float)AppConst.StatusMaxValueArray[i]),
                    0.5f);
            }

            if (_mode == Mode.Garden)
            {
                // Hides any rename field left open and shows the comment chosen in OnOpen.
                _dragonNameInputField.gameObject.SetActive(false);
                SetInfoMessage(_stCommentText);
            }
        }

        /// <summary>
        /// Fills the ability and special slots from the stored dragon, hiding empty ones and
        /// clearing all highlights. Ability icons come from the ability kind and special icons from
        /// the move's master data, both in the IconsB atlas.
        /// </summary>
        void OpenSkillsPage()
        {
            var dragonData = _dragonData;

            var abilities = dragonData.abilities;
            var specials = dragonData.specials;

            // キャッシュを利用する
            var atlas = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB);

            for (var i = 0; i < _abilityItems.Length; ++i)
            {
                var item = _abilityItems[i];
                if (abilities[i].ID == 0)
                {
                    item._root.SetActive(false);
                }
                else
                {
                    item._root.SetActive(true);

                    item._nameText.text = abilities[i].data.name;
                    item._iconImage.sprite = atlas.GetSprite(abilities[i].kindData.iconName);
                }

                item.SetCursor(false);
            }

            for (var i = 0; i < _specialItems.Length; ++i)
            {
                var item = _specialItems[i];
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

                item.SetCursor(false);
            }
        }
    }
}
