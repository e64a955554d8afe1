/*
 * Lets the player pick a dragon race to contract. OnOpen builds pages from the race master table,
 * one page per run of races sharing a category, skipping the None race and races whose contract
 * item is not held. ChangePage fills the color buttons for a page, and ChangeRaceColor shows the
 * chosen race's name, text, fee, contract turns and preview model. Arrows and swipes cycle pages
 * with wraparound. Deciding starts CoUpdate, which confirms, creates the new dragon data, plays
 * the established sequence, charges the fee and moves on to ContractNameInput.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using App.MasterData;
using App.MasterEnum;
using Lean.Touch;
using UnityEngine;
using UnityEngine.UI;

namespace App.Garden
{
    internal class UIGarden_ContractMain : UILayer
    {
        /// <summary>
        /// One page per category run. _selectColorIndex remembers the chosen race on this page
        /// across page changes, and is lost when OnOpen rebuilds the pages.
        /// </summary>
        private class Page
        {
            public int category;
            public int _selectColorIndex;
            public List<MasterData.DragonRace> _races = new List<MasterData.DragonRace>();
        }

        private Image _raceColorImage;
        private Text _raceTitleText;
        private Text[] _raceExplainTexts;
        private Text _goldText;
        private Text _turnText;
        private Text _pageIndexText;
        private UIButton _decideButton;
        /// <summary>
        /// Race slots on a page; ChangePage fills them by race position and hides the rest.
        /// </summary>
        private UIButton[] _colorButtons = new UIButton[3];
        private UIButton _leftScrollButton;
        private UIButton _rightScrollButton;
        private Text _establishText;
        private Image _championMark;
        private SwipeScrollPanel _swipePanel;
        
        private List<Page> _pages = new List<Page>();
        private int _pageIndex;

        public override bool CanChangeToDefault()
        {
            return false;
        }

        public override bool OnPushBackKey()
        {
            ShowAppQuitDialog();
            return true;
        }

        public override bool IsEnableTouchRect()
        {
            return true;
        }

        protected override void OnInitialize(GameObject rootObject)
        {
            var swipePanel = _rootTrans.Find("SwipePanel").GetComponent<SwipeScrollPanel>();
            swipePanel.OnDetectSwipe += SwipeScrollPanel_OnDetectSwipe;
            _swipePanel = swipePanel;
            
            // Parts
            _establishText = _rootTrans.Find("establish_text").GetComponent<Text>();

            // Controller
            var mover = _rootTrans.Find("Mover");
            
            var colorWin = mover.Find("ColorWin");
            for (int i = 0; i < _colorButtons.Length; i++)
            {
                // index copies i so each listener passes its own button number; a lambda capturing
                // the for variable i directly would see its final value.
                var index = i;
                var path = string.Format("Button_{0}", i);
                _colorButtons[i] = colorWin.Find(path).GetComponent<UIButton>();
                _colorButtons[i].onClick.AddListener(() =>
                {
                    OnClickColor(index);
                });
            }

            var nameWin = mover.Find("NameWin");
            _raceColorImage = nameWin.Find("Icon").GetComponent<Image>();
            _raceTitleText = nameWin.Find("Text").GetComponent<Text>();

            var raceExplainWin = mover.Find("ExplainWin");
            var explainLayout = raceExplainWin.Find("Layout");
            // Explanation lines are children named L0, L1 and so on; the child count sets how many
            // lines of race text can show.
            _raceExplainTexts = new Text[explainLayout.childCount];
            for (int i = 0; i < explainLayout.childCount; i++)
            {
                var raceExplainText = explainLayout.Find("L" + i);
                _raceExplainTexts[i] = raceExplainText.GetComponent<Text>();
            }

            var goldAndTurn = mover.Find("GoldAndTurn");
            var goldWin = goldAndTurn.Find("Gold");
            _goldText = goldWin.Find("Text").GetComponent<Text>();
            var turnWin = goldAndTurn.Find("Turn");
            _turnText = turnWin.Find("Text").GetComponent<Text>();

            var buttonLine = mover.Find("ButtonLine");
            var indexWin = buttonLine.Find("index_win");
            _pageIndexText = indexWin.Find("Text").GetComponent<Text>();
            var decideButtonWin = buttonLine.Find("decide_button");
            var decideButton = decideButtonWin.GetComponentInChildren<UIButton>();
            decideButton.onClick.AddListener(OnClickDeciede);
            _decideButton = decideButton;
            var leftButton = mover.Find("LeftArrow").GetComponent<UIButton>();
            leftButton.onClick.AddListener(OnClickPageLeft);
            _leftScrollButton = leftButton;
            var rightButton = mover.Find("RightArrow").GetComponent<UIButton>();
            rightButton.onClick.AddListener(OnClickPageRight);
            _rightScrollButton = rightButton;

            _championMark = mover.Find("ChampionMark").GetComponent<Image>();
        }

        protected override void OnOpen()
        {
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText(LTX.Garden_Contract_WinTitle);

            SetActiveSubNode(true);
            // The established message stays hidden until CoUpdate shows it.
            _establishText.gameObject.SetActive(false);
            
            var gameData = GameDataManager.gameData;
            
            // カテゴリー別のページを作成
            _pages.Clear();
            var raceTable = MasterData.DragonRace.recoards;
            Page page = null;
            // Races are grouped by consecutive runs, so pages follow table order; for example,
            // categories A, A, B, A give three pages: [A, A], [B], [A].
            for (var raceIndex = 0; raceIndex < raceTable.Length; raceIndex++)
            {
                var race = raceTable[raceIndex];
                if (race.id == MasterEnum.DragonRace.None)
                    continue;
                // Races that need a contract item are listed only when at least one of that item
                // is in the inventory.
                if (race.contractItem != MasterEnum.Item.None && GameData.current.inventory.GetItemNum(race.contractItem) == 0)
                    continue;
                if (page == null || page.category != race.category)
                {
                    if (page != null)
                        _pages.Add(page);
                    page = new Page();
                    page.category = race.category;
                }
                page._races.Add(race);
            }
            // The last run is still open after the loop and is added here.
            if (page != null)
                _pages.Add(page);

            // スクロールボタンのインタラクタブル状態を更新
            var isInteractable = _pages.Count > 1;
            // Both arrows are disabled when there is one page or none.
            _leftScrollButton.interactable = isInteractable;
            _rightScrollButton.interactable = isInteractable;

            SingletoneMonoBehaviour<GardenDragonCtrl>.instance.dragonModel.SetVisibility(true);
            // Moves the preview dragon toward the scene's contract stay position.
            SingletoneMonoBehaviour<GardenDragonCtrl>.instance.BeginToContract(SceneSystem.GetCurrent<GardenCtrl>().dragonContractStayPos.position);
            SingletoneMonoBehaviour<GardenDragonCtrl>.instance.SetTouchEnable(true);

            var gardenCtrl = GetParentScene<GardenCtrl>();
            // Lets touches over the swipe panel pass through to the garden; OnClose removes the
            // same object again.
            gardenCtrl.AddTouchRectThroughUI(_swipePanel.gameObject);
            
            // Opens on the first page; ChangePage indexes _pages[0], so at least one race must
            // pass the filter.
            ChangePage(0);
            
            SingletoneMonoBehaviour<StoryUICtrl>.instance.ShowTutorialIfNeverShow(MasterEnum.Tutorial.Tutorial_001);
        }

        protected override void OnClose()
        {
            GetParentScene<SceneCtrl>().RemoveTouchRectThroughUI(_swipePanel.gameObject);
            
            SingletoneMonoBehaviour<GardenDragonCtrl>.instance.SetTouchEnable(false);
            
            // 個別のリソースをアンロード
            foreach (var page in _pages)
            {
                foreach (var race in page._races)
                {
                    // Sprite data is unloaded for every listed race except the one the preview
                    // model currently shows; Unity then frees unused assets.
                    if (SingletoneMonoBehaviour<GardenDragonCtrl>.instance.dragonModel.race != race.id)
                        DragonModel.UnloadSpriteData(race.id);
                }
            }
            Resources.UnloadUnusedAssets();
        }

        private void ChangePage(int pageIndex)
        {
            _pageIndex = pageIndex;
            // Shows a 1-based position; for example, index 1 of 3 pages gives 2/3. Max keeps the
            // total at least 1.
            _pageIndexText.text = string.Format("{0}/{1}", _pageIndex + 1, Mathf.Max(1, _pages.Count));
            
            var page = _pages[_pageIndex];
            for (var i = 0; i < page._races.Count; i++)
            {
                _colorButtons[i].gameObject.SetActive(true);
                var race = page._races[i];
                var iconFilename = string.Format("{0}_01", race.colorIconName);
                // Every shown button starts with its _01 icon; ChangeRaceColor then swaps the
                // selected one to _02.
                _colorButtons[i].image.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB).GetSprite(iconFilename);
            }
            for (var i = page._races.Count; i < _colorButtons.Length; i++)
            {
                _colorButtons[i].gameObject.SetActive(false);
            }
            // Restores the page's stored selection, so returning to a page reselects its previous
            // race.
            ChangeRaceColor(page._selectColorIndex);
        }

        private void ChangeRaceColor(int colorIndex)
        {
            var page = _pages[_pageIndex];
            
            // もとに戻して
            var beforeColorIndex = page._selectColorIndex;
            // The previous selection is reset to its _01 icon before the new one gets _02; when
            // the same index is picked again, the later _02 assignment wins.
            var beforeRace = page._races[beforeColorIndex];
            var beforeIconFilename = string.Format("{0}_01", beforeRace.colorIconName);
            _colorButtons[beforeColorIndex].image.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB).GetSprite(beforeIconFilename);

            // 変更して
            page._selectColorIndex = colorIndex;
            var race = page._races[colorIndex];
            _raceTitleText.text = race.name;
            // Race text is split on newlines, one line per explanation Text. Surplus Text objects
            // are disabled, and lines beyond their count are not shown.
            var lines = race.text.Split('\n');
            for (var i = 0; i < _raceExplainTexts.Length; i++)
            {
                if (i < lines.Length)
                {
                    _raceExplainTexts[i].enabled = true;
                    _raceExplainTexts[i].text = lines[i];
                }
                else
                {
                    _raceExplainTexts[i].enabled = false;
                }
            }
            if (race.contractFee > 0)
                _goldText.text = Utility.MoneyFormatString(race.contractFee);
            else
                _goldText.text = LTX.Garden_Contract_FreeFree;
            // The champion mark shows if the race's category has ever been completed in the
            // championship data.
            _championMark.enabled = GameData.current.championshipData.GetCategory(race.category).everCompleteStat;

            // 契約期間表示
            var additionalTurn = (int) GameData.current.additionalTurn;
            // Turns are capped at 50. A period of 40 with 15 added gives 50 and the max text. A
            // period of 20 with 5 added gives 25 and the added text. With nothing added, the
            // initial text is used.
            var turn = Mathf.Min(race.contractPeriod + additionalTurn, 50);
            if (turn >= 50)
                _turnText.text = string.Format(LTX.Garden_Contract_TurnMax, turn);
            else if (additionalTurn > 0)
                _turnText.text = string.Format(LTX.Garden_Contract_TurnAdded, turn);
            else
                _turnText.text = string.Format(LTX.Garden_Contract_TurnInit, turn);

            var imageFilename = string.Format("{0}_01", race.colorIconName);
            _raceColorImage.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB).GetSprite(imageFilename);
            var colorFilename = string.Format("{0}_02", race.colorIconName);
            _colorButtons[colorIndex].image.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB).GetSprite(colorFilename);
            
            // プレビュー用ドラゴン種類を切り替える
            SingletoneMonoBehaviour<GardenDragonCtrl>.instance.dragonModel.ChangeRace(race.id);
            // Restarts the garden idle animation after the race change.
            SingletoneMonoBehaviour<GardenDragonCtrl>.instance.dragonModel.Play(SpriteAnim.AnimationName.Garden_Idle);
            
            var dragonRace = page._races[colorIndex];
            // Decide is enabled only when the fee is affordable; OnClickDeciede checks again
            // before starting.
            _decideButton.interactable = GameData.current.IsMoneyEnought(dragonRace.contractFee);
        }

        private void OnClickColor(int index)
        {
            ChangeRaceColor(index);
        }
        
        private void OnClickPageLeft()
        {
            // Wraps around, so going left from the first page reaches the last.
            ChangePage(_pageIndex == 0 ? _pages.Count - 1 : _pageIndex - 1);
        }

        private void OnClickPageRight()
        {
            // Going right from the last page returns to the first.
            ChangePage(_pageIndex == _pages.Count - 1 ? 0 : _pageIndex + 1);
        }

        private void SwipeScrollPanel_OnDetectSwipe(LeanFinger finger)
        {
            // A swipe with a negative horizontal delta, leftward, moves to the next page; any
            // other swipe moves to the previous one.
            if (finger.SwipeScreenDelta.x < 0)
                OnClickPageRight();
            else
                OnClickPageLeft();
        }

        private void OnClickDeciede()
        {
            var page = _pages[_pageIndex];
            var dragonRace = page._races[page._selectColorIndex];
            if (!GameData.current.IsMoneyEnought(dragonRace.contractFee))
            {
                Debug.LogWarning("Money is not enought");
                return;
            }
            // A failed money check only logs a warning; nothing is shown to the player.
            StartCoroutine(CoUpdate(dragonRace));
        }

        private IEnumerator CoUpdate(MasterData.DragonRace mstRace)
        {
            // 確認
            yield return DialogWindow.CoOpenYesNo(string.Format(LTX.Garden_Contract_Confirm, mstRace.name));
            // Only a No result cancels; the dragon data is untouched before this point.
            if (DialogWindow.result == DialogWindow.Result.No)
                yield break;

            // データ更新
            GameData.current.currentDragon = DragonData.Create(mstRace.id);
            GameData.current.currentDragonPvPBattleResult = new DragonData.BattleResult();
            
            // センターまで移動
            SingletoneMonoBehaviour<GardenDragonCtrl>.instance.MoveToCenterPos();

            // アクションして
            SetActiveSubNode(false);
            // Hides the other sub nodes so only the established message stays visible during the
            // three-second effect.
            ActivateSubNodeExclusively("establish_text");
            _establishText.text = string.Format(LTX.Garden_Contract_Report, GameData.current.currentDragon.raceData.name);
            SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(mstRace.voice1);
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetVisibility(false);
            // The effect handle is kept so that the same effect can be stopped after the wait.
            var hash = SingletoneMonoBehaviour<EffectManager>.instance.Play(MasterEnum.Effect.GardenContractEstablished);
            yield return new WaitForSeconds(3.0f);
            SingletoneMonoBehaviour<EffectManager>.instance.Stop(hash);
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetVisibility(true);
            
            // 消費
            if (mstRace.contractFee > 0)
                GameData.current.ConsumeMoney(mstRace.contractFee);
            
            // 名前入力画面に遷移
            _parentScene.uiCtrl.Change("ContractNameInput");
        }
    }
}
