/*
 * Shows a window that lists breeder skill kinds from master data as selectable slots, displays the
 * breeder's level, experience and skill points, and lets the player learn or level up the selected
 * skill. OnInitialize binds the text, gauge, slot and button objects once. OnOpen fills the slots
 * from the BSkillKind records and hides the spare ones. Selecting a slot moves the cursor, writes
 * the skill description to the info message and configures the decide button. Pressing decide runs
 * CoDecide, which asks for confirmation, updates and saves breederData, then refreshes every slot
 * and the selection.
 */
namespace App.Garden {
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;
    using UnityEngine;
    using UnityEngine.UI;

    public class UIGarden_Breeder : UILayer {
        /// <summary>
        /// Wraps the UI objects of one skill slot and caches the level and cost data computed in
        /// Set. The master data members stay null until Set has run once.
        /// </summary>
        private class UIItem {
            private GameObject _root = null;
            private UIButton _button = null;
            private Image _cursor = null;
            private Image _icon = null;
            private Text _lvText = null;
            private Image _fadeImage = null;
            /// <summary>
            /// Holds the root's Graphic components plus those found below it, so SetColor can tint
            /// the icon, cursor, text and fade image together.
            /// </summary>
            private Graphic[] _graphics = null;
            
            private App.MasterData.BSkill _mstBSkill = null;
            private App.MasterData.BSkillKind _mstBSkillKind = null;
            private int _nowLevel;
            /// <summary>
            /// Clamped to _maxLevel, so at max level it equals _nowLevel.
            /// </summary>
            private int _nextLevel;
            private int _maxLevel;
            /// <summary>
            /// Cost in skill points of reaching _nextLevel, which for an unlearned skill is the
            /// cost of learning it.
            /// </summary>
            private int _skillPoint;
            private bool _learned;

            public UIItem(Transform rootTrans) {
                _root = rootTrans.gameObject;
                _icon = rootTrans.Find("Icon").GetComponent<Image>();
                _cursor = rootTrans.Find("Cursor").GetComponent<Image>();
                _lvText = rootTrans.Find("Text").GetComponent<Text>();
                _fadeImage = rootTrans.Find("Icon/Fade").GetComponent<Image>();
                var list = new List<Graphic>();
                list.AddRange(rootTrans.GetComponents<Graphic>());
                list.AddRange(rootTrans.GetComponentsInChildren<Graphic>());
                _graphics = list.ToArray();
                _button = rootTrans.GetComponent<UIButton>();
                // Existing listeners are cleared here; OnOpen attaches the selection handler for
                // each shown slot.
                _button.onClick.RemoveAllListeners();
            }

            public UIButton button {
                get {
                    return _button;
                }
            }
            
            public bool isLearned {
                get {
                    return _learned;
                }
            }

            /// <summary>
            /// Holds its meaning only after Set has filled both levels.
            /// </summary>
            public bool isMaxLevel {
                get {
                    return _nowLevel == _maxLevel;
                }
            }

            public int skillPoint {
                get {
                    return _skillPoint;
                }
            }
            
            public App.MasterData.BSkillKind mstBSkillKind {
                get {
                    return _mstBSkillKind;
                }
            }
            
            /// <summary>
            /// Dereferences _mstBSkillKind, so it throws a NullReferenceException if Set has not
            /// run.
            /// </summary>
            public App.MasterEnum.BSkillKind BSkillKind  {
                get {
                    return _mstBSkillKind.id;
                }
            }

            public App.MasterData.BSkill mstBSkill {
                get {
                    return _mstBSkill;
                }
            }
            
            public void SetActive(bool active) {
                _root.SetActive(active);
            }

            public void SetColor(Color color) {
                foreach (var graphic in _graphics) {
                    graphic.color = color;
                }
            }

            public void SetCursor(bool enable) {
                _cursor.enabled = enable;
            }

            public void Set(App.MasterData.BSkillKind mstBSkillKind) {
                var data = GameData.current.breederData;
                _mstBSkillKind = mstBSkillKind;
                // Example with max 5: at level 0 the next level is 1, the description row is read
                // at Max(1, 0) = 1, and the cost is level 1's skillPoint; at level 5 the next
                // level stays 5, so the cost is read from the level 5 row again.
                _maxLevel = App.MasterData.BSkillKind.MaxLevel(_mstBSkillKind.id);
                _nowLevel = GameData.current.breederData.GetSkillLevel(_mstBSkillKind.id);
                _nextLevel = Mathf.Min(_maxLevel, _nowLevel + 1);
                _mstBSkill = App.MasterData.BSkill.Select(_mstBSkillKind.id, Mathf.Max(1, _nowLevel));
                _learned = GameData.current.breederData.IsSkillLearned(mstBSkillKind.id);
                _skillPoint = App.MasterData.BSkill.Select(_mstBSkillKind.id, _nextLevel).skillPoint;
                _icon.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB).GetSprite(mstBSkillKind.icon);
                // The max check comes first, so a skill at max level shows the red MAX label
                // rather than a number.
                if (_nowLevel == _maxLevel) {
                    _lvText.text = $"<color={AppConst.ColorCodePaleRed}>Lv.MAX</color>";
                } else if (_nowLevel == 0) {
                    _lvText.text = string.Empty;
                } else {
                    _lvText.text = $"Lv.{_nowLevel}";
                }
                UpdateBlinkStatus();
                // Unlearned skills are tinted gray across every graphic in the slot, the cursor
                // included.
                SetColor(_learned ? Color.white : Color.gray);
                SetCursor(false);
            }

            /// <summary>
            /// Re-runs Set with the cached kind so the slot reads the level and cost again after
            /// breederData changes.
            /// </summary>
            public void Update() {
                var mstBSkillKind = _mstBSkillKind;
                Set(mstBSkillKind);
            }

            public void UpdateBlinkStatus() {
                if (_mstBSkillKind == null) {
                    return;
                }
                // The fade image is on only when the skill can still level up and its cost fits
                // the current skill points, with the points cast to int for the comparison.
                if (!isMaxLevel && skillPoint <= (int)GameData.current.breederData.skillPoint) {
                    _fadeImage.enabled = true;
                } else {
                    _fadeImage.enabled = false;
                }
            }
        }

        Text _levelText = null;
        Text _nextLevelText = null;
        Text _totalExpText = null;
        Text _skillPointText = null;
        Image _guageImage = null;
        ButtonProxy _decideButton = null;
        /// <summary>
        /// Null while nothing is selected. CoDecide reads it without a check; the decide button is
        /// shown only after a slot has been selected.
        /// </summary>
        private UIGarden_Breeder.UIItem _selectedItem = null;
        UIGarden_Breeder.UIItem[] _uiItems = null;

        void SetInfoMessage(string msg) {
            // インフォメッセージを表示するよ
            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, msg, InfoMessageSpeeker.Nav01);
        }

        /// <summary>
        /// 別レイヤーに移行してよいかどうか
        /// </summary>
        public override bool CanChangeToDefault() {
            return true;
        }
        public override bool OnPushBackKey() {
            OnClickClose();
            return true;
        }

        protected override void OnInitialize(GameObject root) {
            // 初期化処理
            var winTrans = _rootTrans.Find("Mover/Win");

            // Level
            _levelText = winTrans.Find("Lv/value").GetComponent<Text>();
            _nextLevelText = winTrans.Find("LvNext").GetComponent<Text>();
            _totalExpText = winTrans.Find("TotalExp").GetComponent<Text>();
            _skillPointText = winTrans.Find("SkillPoint").GetComponent<Text>();
            _guageImage = winTrans.Find("LvGuage/Front").GetComponent<Image>();
            
            // Items
            var itemsTrans = winTrans.Find("Items");
            var itemsList = new List<UIItem>();
            // Slot children must be named Item0 to ItemN-1; a missing name makes Find return null,
            // and the UIItem constructor then throws.
            for (var i = 0; i < itemsTrans.childCount; i++) {
                itemsList.Add(new UIItem(itemsTrans.Find("Item" + i)));
            }
            _uiItems = itemsList.ToArray();

            // Decide Button
            _decideButton = new ButtonProxy(_rootTrans.Find("Mover/DecideButton"), OnClickDecide);
            _decideButton.SetActive(false);

            // Close Button
            var closeButton = _rootTrans.Find("Mover/CloseButton").GetComponent<UIButton>();
            closeButton.onClick.SetListener(OnClickClose);
        }

        protected override void OnOpen() {
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText(LTX.Garden_BreederWin_Title);
            // 初期化処理
            int i = 0;
            // i counts filled slots apart from j because None records are skipped; there must be
            // at least as many slots as non-None records, or _uiItems[i] goes out of range.
            for (var j = 0; j < App.MasterData.BSkillKind.recoards.Length; ++j) {
                var bSkillKind = App.MasterData.BSkillKind.recoards[j];
                if (bSkillKind.id == App.MasterEnum.BSkillKind.None) {
                    continue;
                }
                var uiItem = _uiItems[i];
                uiItem.Set(bSkillKind);
                // 要素選択ボタンの設定
                uiItem.button.onClick.SetListener(() => {
                    SetSelectedItem(uiItem);
                });
                ++i;
            }
            for (; i < _uiItems.Length; ++i) {
                _uiItems[i].SetActive(false);
            }
            
            // Level
            _levelText.text = $"{GameData.current.breederData.level}";

            var nextLevelNeedExp = GameData.current.breederData.NextLevelNeedExp();
            // A needed experience of 0 or less is treated as the maximum level.
            if (nextLevelNeedExp > 0) {
                _nextLevelText.text = string.Format(LTX.Garden_BreederWin_NextLevel, nextLevelNeedExp);
            } else {
                _nextLevelText.text = LTX.Garden_BreederWin_NextLevelMax;
            }

            _totalExpText.text = string.Format(LTX.Garden_BreederWin_AccumExp, GameData.current.breederData.exp);
            UpdateSkillPointText();
            _guageImage.fillAmount = GameData.current.breederData.NextLevelNeedRate();

            // Opens with no selection, which also hides the decide button.
            SetSelectedItem(null);
            GameData.current.breederData.skillPointConsumable = false;
        }

        protected override void OnClose() {
        }

        void UpdateSkillPointText() {
            _skillPointText.text = string.Format(LTX.Garden_BreederWin_SkillPoint, GameData.current.breederData.skillPoint);
        }

        /// <summary>
        /// Deselects the previous slot, then either selects the new one and rebuilds its
        /// description and button, or clears the selection when passed null.
        /// </summary>
        void SetSelectedItem(UIGarden_Breeder.UIItem uiItem) {
            if (_selectedItem != null) {
                _selectedItem.SetCursor(false);
            }
            // 新しく選択された
            if (uiItem != null) {
                _selectedItem = uiItem;
                _selectedItem.SetCursor(true);
                var bSkill = _selectedItem.mstBSkill;
                var stringBuilder = new StringBuilder();
                stringBuilder.AppendLine(bSkill.title);
                stringBuilder.AppendLine(bSkill.text);
                // Learned skills with levels that are not maxed get a level-up button and their
                // next cost. Learned skills that are maxed or have no levels get no button.
                // Unlearned skills get a learn button and the learning cost.
                if (_selectedItem.isLearned) {
                    if (App.MasterData.BSkillKind.HasLevel(_selectedItem.BSkillKind)) {
                        if (_selectedItem.isMaxLevel) {
                            _decideButton.SetActive(false);
                        } else {
                            _decideButton.SetActive(true);
                            _decideButton.SetText(LTX.Garden_BreederWin_DecideButton);
                            // The button stays visible but cannot be pressed when the cost exceeds
                            // the current skill points.
                            _decideButton.SetInteractive(_selectedItem.skillPoint <= (int) GameData.current.breederData.skillPoint);
                            
                            stringBuilder.AppendLine();
                            stringBuilder.AppendLine(string.Format(LTX.Garden_BreederWin_NextSkillPoint, _selectedItem.skillPoint));
                        }
                    } else {
                        _decideButton.SetActive(false);
                    }
                } else {
                    _decideButton.SetActive(true);
                    _decideButton.SetText(LTX.Garden_BreederWin_LeanButton);
                    stringBuilder.AppendLine(LTX.Garden_BreederWin_StatNotLean);
                    stringBuilder.AppendLine(string.Format(LTX.Garden_BreederWin_StatLeanSP, _selectedItem.skillPoint));
                    if (_selectedItem.skillPoint <= (int) GameData.current.breederData.skillPoint) {
                        _decideButton.SetInteractive(true);
                    } else {
                        _decideButton.SetInteractive(false);
                    }
                }
                // The message holds the skill title and text, then any cost or status lines added
                // above.
                SetInfoMessage(stringBuilder.ToString());
            } else {
                _selectedItem = null;
                _decideButton.SetActive(false);
            }
        }

        void OnClickDecide() {
            StartCoroutine(CoDecide());
        }

        /// <summary>
        /// Waits for the confirmation dialog, which receives the skill, its kind and the cost, then
        /// applies the change.
        /// </summary>
        IEnumerator CoDecide() {
            // 実行確認
            yield return SingletoneMonoBehaviour<BreederSkillDialog>.instance.CoOpen(_selectedItem.mstBSkill, _selectedItem.mstBSkillKind, _selectedItem.skillPoint);
            // Only a No result cancels; any other result goes on to spend the points.
            if (SingletoneMonoBehaviour<BreederSkillDialog>.instance.result == BreederSkillDialog.Result.No)  {
                yield break;
            }
            SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(App.MasterEnum.SoundEffect.BSkillLevelUP);
            // The skill is developed and the points consumed before saving, and the UI is
            // refreshed only after that, so it reads the updated data.
            GameData.current.breederData.DevelopSkill(_selectedItem.BSkillKind);
            GameData.current.breederData.ConsumeSkillPoint(_selectedItem.skillPoint);
            GameData.Save();
            UpdateSkillPointText();
            // Recomputes this slot's level, next cost, label and color from the new data.
            _selectedItem.Update();
            // ブリードスキルを習得したため、ブリード関連の他UIの点滅情報を更新する
            for (var i = 0; i < _uiItems.Length; ++i) {
                _uiItems[i].UpdateBlinkStatus();
            }
            // Selecting the same slot again rebuilds the description and button for the new level;
            // reaching max level, for example, hides the button.
            SetSelectedItem(_selectedItem);
        }

        /// <summary>
        /// Used by both the close button and the back key to switch to the Default layer.
        /// </summary>
        void OnClickClose() {
            ChangeUI("Default");
        }
    }
}
