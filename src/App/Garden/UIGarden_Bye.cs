/*
 * Runs the farewell sequence for the current dragon as one coroutine, started when the layer
 * opens. It shows messages, pays out achievement money, flies the dragon away behind a black fade,
 * and caches the dragon's data before clearing it from GameData. When DetermineGoods returns any
 * goods, a present box drops; its specials, abilities and money go into the player's data and are
 * then shown in an item grid. Afterwards it may extend additional turns, grant breeder experience,
 * and register the dragon for PvP or hand off to the "Diff" UI, then saves and switches to
 * "Contract". Grid buttons share the selection state through SetSelectedItem and _selectedItem.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using App;
using App.MasterData;
using App.MasterEnum;
using App.SpriteAnim;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace App.Garden
{
    /// <summary>
    /// Screen layer for the farewell flow; all of its visible work happens inside CoUpdate, and the
    /// other members only support it.
    /// </summary>
    class UIGarden_Bye : UILayer
    {
        UIButton _nextButton;
        /// <summary>
        /// One slot per child of the Items node, filled in the order specials, abilities, money, ad
        /// reward; slots left over are hidden.
        /// </summary>
        UIItem[] _uiItems;
        GameObject _dialogRoot;
        Transform _itemsRoot;
        GameObject _presentBoxStuffRoot;
        Transform _presentBoxTrans;
        /// <summary>
        /// Point the present box starts from before it falls.
        /// </summary>
        Transform _presentBoxDropPos;
        /// <summary>
        /// Landing point of the box; the bounce tween offsets the box vertically from here.
        /// </summary>
        Transform _presentBoxFallPos;
        Transform _presentBoxShadow;
        /// <summary>
        /// Index into _uiItems of the slot whose cursor is shown, or -1 when none is selected.
        /// </summary>
        int _selectedItem = -1;

        void SetInfoMessage(string msg)
        {
            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, msg, InfoMessageSpeeker.Nav01);
        }

        public override bool CanChangeToDefault()
        {
            return false;
        }

        public override bool OnPushBackKey()
        {
            return false;
        }

        /// <summary>
        /// Resolves every UI and scene object by fixed child path once, so later code can use the
        /// cached references; a missing path gives a null that fails on the next member access.
        /// </summary>
        protected override void OnInitialize(GameObject root)
        {
            Transform winRoot = _rootTrans.Find("Mover/Win");
            _dialogRoot = winRoot.gameObject;
            _nextButton = _rootTrans.Find("Mover/Button").GetComponent<UIButton>();
            _nextButton.GetComponentInChildren<Text>().text = LTX.Common_Next;

            _itemsRoot = winRoot.Find("Items");
            _uiItems = new UIItem[_itemsRoot.childCount];
            for (int i = 0; i < _itemsRoot.childCount; i++)
            {
                // Slots are looked up by the name "Item{i}" rather than by sibling order, so array
                // index i always matches the slot named with i.
                Transform item = _itemsRoot.Find(string.Format("Item{0}", i));
                UIItem uiItem = new UIItem();
                uiItem._root = item.gameObject;
                uiItem._icon = item.Find("ItemIcon").GetComponent<Image>();
                uiItem._cursor = item.Find("Cursor").GetComponent<Image>();
                // Cursors start hidden; SetSelectedItem is the only code that turns them on or off
                // afterwards.
                uiItem._cursor.enabled = false;
                uiItem._button = item.GetComponent<UIButton>();
                _uiItems[i] = uiItem;
            }

            // The present box lives among the scene's objects, not under this layer, so it is
            // hidden here and shown only while a gift drops.
            Transform objectsRoot = GetParentScene<GardenCtrl>().objectsRoot;
            Transform boxStuffTrans = objectsRoot.Find("FarewellPresentBoxStuff");
            _presentBoxStuffRoot = boxStuffTrans.gameObject;
            _presentBoxTrans = boxStuffTrans.Find("Sprite");
            _presentBoxDropPos = boxStuffTrans.Find("DropPos");
            _presentBoxFallPos = boxStuffTrans.Find("FallPos");
            _presentBoxShadow = boxStuffTrans.Find("FallPos/Shadow");
            _presentBoxStuffRoot.SetActive(false);
        }

        /// <summary>
        /// Clears the old cursor before showing the new one, so at most one cursor is visible;
        /// passing -1 only clears. Example: with slot 2 selected, calling with 0 hides cursor 2 and
        /// shows cursor 0.
        /// </summary>
        void SetSelectedItem(int index)
        {
            if (_selectedItem >= 0)
            {
                _uiItems[_selectedItem]._cursor.enabled = false;
                _selectedItem = -1;
            }
            if (index >= 0)
            {
                _selectedItem = index;
                _uiItems[index]._cursor.enabled = true;
            }
        }

        protected override void OnOpen()
        {
            StartCoroutine(CoUpdate());
        }

        /// <summary>
        /// Linear script of the whole farewell; each "show button, wait for click, hide button"
        /// block pauses until the player taps Next.
        /// </summary>
        IEnumerator CoUpdate()
        {
            // The footer is made non-interactive for the whole sequence, and nothing in this
            // coroutine turns it back on.
            SingletoneMonoBehaviour<FooterUICtrl>.instance.SetInteractable(FooterMenu._None);
            _dialogRoot.SetActive(false);
            _nextButton.gameObject.SetActive(false);
            _presentBoxStuffRoot.SetActive(false);

            // Turns still remaining means the player chose to leave early; when they have run out,
            // the contract ended. This flag gates the character swap, album entry, breeder
            // experience, album message and PvP registration below.
            bool fromByeButton = GameData.current.currentDragon.GetRemainTurn() > 0;
            if (fromByeButton)
            {
                SetInfoMessage(string.Format(LTX.Garden_Bye_FromByeButton, GameData.current.currentDragon.name));
            }
            else
            {
                SetInfoMessage(string.Format(LTX.Garden_Bye_ContractOver, GameData.current.currentDragon.name));
            }
            _nextButton.gameObject.SetActive(true);
            yield return new WaitForClickButton(_nextButton);
            _nextButton.gameObject.SetActive(false);

            // The returned amount is announced only when positive, and the dialog's answer is not
            // read.
            long getMoney = App.Header.UIHeader_Achievement.HeadlessAllGet();
            if (getMoney > 0)
            {
                yield return DialogWindow.CoOpenYesNo(string.Format(LTX.Garden_Bye_ReceiveAchieve, Utility.MakeMoneyText(getMoney)), LTX.Common_OK);
            }

            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Hide();

            // When the tutorial is shown, the sequence waits until it closes and then another half
            // second before going on.
            if (SingletoneMonoBehaviour<StoryUICtrl>.instance.ShowTutorialIfNeverShow(MasterEnum.Tutorial.Tutorial_019))
            {
                while (SingletoneMonoBehaviour<StoryUICtrl>.instance.showingTutorial)
                {
                    yield return null;
                }
                yield return new WaitForSeconds(0.5f);
            }

            // Voice, a 2 s pause, a 2 s fly-away, another 2 s, then a 2 s fade to black; the scene
            // changes below happen while the screen is black.
            SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(GameData.current.currentDragon.raceData.voice1);
            yield return new WaitForSeconds(2f);
            SingletoneMonoBehaviour<GardenDragonCtrl>.instance.StartFlyaway(2f);
            yield return new WaitForSeconds(2f);
            yield return SingletoneMonoBehaviour<ScreenFadeSystem>.instance.CoColorOUT(Color.black, 2f);

            SceneSystem.GetCurrent<GardenCtrl>().RemoveHappenEventChara(MasterEnum.Event.None);
            SingletoneMonoBehaviour<GardenDragonCtrl>.instance.dragonModel.SetVisibility(false);
            SingletoneMonoBehaviour<GardenDragonCtrl>.instance.SetTouchEnable(false);
            var sceneCtrl = GetParentScene<GardenCtrl>();
            sceneCtrl.UnsetLuckiesAndBlackies();
            // Only when the contract ended is character slot 1 removed and the breeder set up in
            // slot 0.
            if (!fromByeButton)
            {
                sceneCtrl.RemoveChara(1);
                sceneCtrl.SetupChara(0, new CharaSetupInfo(CharaType.Breeder, Utility.GetActivePlayerPerson(), string.Empty, AnimationName.Garden_Idle, true, false, null, true));
            }

            // Must run before currentDragon is set to null below, because DetermineGoods reads the
            // current dragon and its rank.
            FarewellGoods goods = DetermineGoods();

            // Name, race, rank and PvP result are cached here because the same fields on GameData
            // are cleared a few lines later, yet they are used for messages, turns, experience and
            // PvP afterwards.
            GameData gameData = GameData.current;
            DragonData dragonData = gameData.currentDragon;
            string dragonName = dragonData.name;
            MasterData.DragonRace dragonRaceData = dragonData.raceData;
            int dragonRank = dragonData.rank;
            DragonData.BattleResult dragonPvPBattleResult = GameData.current.currentDragonPvPBattleResult;
            if (!fromByeButton)
            {
                // Only a dragon whose contract ended goes into the album.
                gameData.albumData.AddDragon(dragonData);
            }
            gameData.currentDragon = null;
            gameData.currentDragonPvPBattleResult = null;
            gameData.ResetAreanaData();
            gameData.achievementData.Reset();
            SingletoneMonoBehaviour<FooterUICtrl>.instance.UpdateTurnDisplay();

            yield return new WaitForSeconds(1f);

            // A count of zero means the rank allows no goods or the dragon had nothing to give, so
            // the whole box scene is skipped.
            if (goods._goodsNum > 0)
            {
                SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.BoxFallOff);
                yield return new WaitForSeconds(1f);
                yield return ScreenFadeSystem.CoFadeIN(-1);

                {
                    _presentBoxStuffRoot.SetActive(true);
                    // The box is put back at the drop point and its running tweens are killed, so
                    // tweens left from an earlier drop cannot fight the new fall.
                    _presentBoxTrans.position = _presentBoxDropPos.position;
                    _presentBoxTrans.DOKill(false);
                    // The fall takes 2 s with an accelerating ease, and the wait below lasts as
                    // long, so the punch tweens start on landing.
                    _presentBoxTrans.DOMove(_presentBoxFallPos.position, 2f).SetEase(Ease.InCirc);
                    yield return new WaitForSeconds(2f);
                    _presentBoxTrans.DOPunchRotation(new Vector3(0f, 0f, 10f), 0.5f, 10, 1f);
                    _presentBoxTrans.DOPunchScale(Vector3.one * 0.03f, 0.5f, 10, 1f);
                    AnimationCurve boundCurve = VarietyParam.instance.FarewellBoxBoundCurve;
                    // The bounce length is the time of the curve's last key; tweening t from 0 to
                    // that time over the same number of seconds lets t be used directly as curve
                    // time, giving the vertical offset above the landing point. This tween is not
                    // awaited, so it overlaps the landing effect and the 1.5 s wait.
                    float curveTime = boundCurve[boundCurve.length - 1].time;
                    DOTween.To(t =>
                    {
                        _presentBoxTrans.position = _presentBoxFallPos.position + new Vector3(0, boundCurve.Evaluate(t), 0);
                    }, 0, curveTime, curveTime);
                }
                SingletoneMonoBehaviour<EffectManager>.instance.Play(MasterEnum.Effect.DragonLanding, _presentBoxShadow.position);
                SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.BoxLanding);
                yield return new WaitForSeconds(1.5f);

                SetInfoMessage(string.Format(LTX.Garden_Bye_ReceiveGift, dragonName));
                _nextButton.gameObject.SetActive(true);
                yield return new WaitForClickButton(_nextButton);
                _nextButton.gameObject.SetActive(false);

                // Rewards are added to the data before the grid shows them, so leaving after this
                // point still keeps them.
                if (goods._specials != null)
                {
                    int specialStartID = MasterData.ItemCategory.Select(MasterEnum.ItemCategory.ItemCategory_Special).idStart;
                    for (int i = 0; i < goods._specials.Length; i++)
                    {
                        // Goods hold the enum value within their category; adding the category's
                        // idStart turns it into an item ID. Example: with idStart 100, special 3
                        // becomes item 103.
                        MasterEnum.Special specialID = (MasterEnum.Special)((int)goods._specials[i] + specialStartID);
                        gameData.inventory.AddItem((MasterEnum.Item)specialID);
                    }
                }
                if (goods._abilities != null)
                {
                    int abilityStartID = MasterData.ItemCategory.Select(MasterEnum.ItemCategory.ItemCategory_Ability).idStart;
                    for (int i = 0; i < goods._abilities.Length; i++)
                    {
                        MasterEnum.Ability abilityID = (MasterEnum.Ability)((int)goods._abilities[i] + abilityStartID);
                        gameData.inventory.AddItem((MasterEnum.Item)abilityID);
                    }
                }
                if (goods._money > 0)
                {
                    gameData.AddMoney(goods._money, true);
                }

                SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Hide();
                _dialogRoot.SetActive(true);
                // The selection is cleared before the slots are rebuilt.
                SetSelectedItem(-1);
                SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText(LTX.Garden_Bye_GiftWinTitle);

                var spriteAtlas = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB);
                // One running index across all four groups; the grid needs at least as many slots
                // as the number of goods, since each good takes the next slot.
                int itemIndex = 0;
                if (goods._specials != null)
                {
                    int specialStartID = MasterData.ItemCategory.Select(MasterEnum.ItemCategory.ItemCategory_Special).idStart;
                    for (int i = 0; i < goods._specials.Length; i++)
                    {
                        MasterEnum.Item itemID = (MasterEnum.Item)((int)goods._specials[i] + specialStartID);
                        Debug.Log("Special Leaning Item: " + itemID);
                        MasterData.Item mst = MasterData.Item.Select(itemID);
                        var uiItem = _uiItems[itemIndex];
                        uiItem._root.SetActive(true);
                        uiItem._icon.sprite = spriteAtlas.GetSprite(mst.iconName);
                        uiItem._icon.SetNativeSize();
                        uiItem._icon.rectTransform.anchoredPosition = AppConst.ItemIconOffset;
                        // Copied into a local so each callback keeps its own slot; capturing
                        // itemIndex itself would give every callback the final value after the
                        // loops.
                        int indexForCapture = itemIndex;
                        uiItem._button.onClick.SetListener((() =>
                        {
                            SetInfoMessage(mst.help);
                            SetSelectedItem(indexForCapture);
                        }));
                        ++itemIndex;
                    }
                }
                if (goods._abilities != null)
                {
                    // Same conversion as the specials above, using the ability category's idStart.
                    int abilityStartID = MasterData.ItemCategory.Select(MasterEnum.ItemCategory.ItemCategory_Ability).idStart;
                    for (int i = 0; i < goods._abilities.Length; i++)
                    {
                        MasterEnum.Item itemID = (MasterEnum.Item)((int)goods._abilities[i] + abilityStartID);
                        Debug.Log("Ability Leaning Item: " + itemID);
                        MasterData.Item mst = MasterData.Item.Select(itemID);
                        var uiItem = _uiItems[itemIndex];
                        uiItem._root.SetActive(true);
                        uiItem._icon.sprite = spriteAtlas.GetSprite(mst.iconName);
                        uiItem._icon.SetNativeSize();
                        uiItem._icon.rectTransform.anchoredPosition = AppConst.ItemIconOffset;
                        int indexForCapture = itemIndex;
                        uiItem._button.onClick.SetListener((() =>
                        {
                            SetInfoMessage(mst.help);
                            SetSelectedItem(indexForCapture);
                        }));
                        ++itemIndex;
                    }
                }
                if (goods._money > 0)
                {
                    var uiItem = _uiItems[itemIndex];
                    uiItem._root.SetActive(true);
                    // Money uses a fixed icon from the Common atlas instead of an item master
                    // entry.
                    uiItem._icon.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.Common).GetSprite("gold_03");
                    uiItem._icon.SetNativeSize();
                    uiItem._icon.rectTransform.anchoredPosition = AppConst.ItemIconOffset;
                    int indexForCapture = itemIndex;
                    uiItem._button.onClick.SetListener((() =>
                    {
                        SetInfoMessage(string.Format(LTX.Garden_Bye_MoneyGift, Utility.MakeMoneyText(goods._money)));
                        SetSelectedItem(indexForCapture);
                    }));
                    ++itemIndex;
                }
                if (goods._adMoney > 0)
                {
                    // The ad reward uses the icon of the Item_0900 master entry, the same entry
                    // whose money value DetermineGoods scales into _adMoney.
                    MasterData.Item movieItem = MasterData.Item.Select(MasterEnum.Item.Item_0900);
                    var uiItem = _uiItems[itemIndex];
                    uiItem._root.SetActive(true);
                    uiItem._icon.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB).GetSprite(movieItem.iconName);
                    uiItem._icon.SetNativeSize();
                    uiItem._icon.rectTransform.anchoredPosition = AppConst.ItemIconOffset;
                    int indexForCapture = itemIndex;
                    uiItem._button.onClick.SetListener((() =>
                    {
                        SetInfoMessage(string.Format(LTX.Garden_Bye_PresentGift, Utility.MakeMoneyText(goods._adMoney)));
                        SetSelectedItem(indexForCapture);
                    }));
                    ++itemIndex;
                }
                // Hides slots not used this time, since slots may still be active from an earlier
                // run.
                for (; itemIndex < _uiItems.Length; itemIndex++)
                {
                    _uiItems[itemIndex]._root.SetActive(false);
                }

                _nextButton.gameObject.SetActive(true);
                yield return new WaitForClickButton(_nextButton);
                _nextButton.gameObject.SetActive(false);

                // The ad is only played after the player confirms with Yes; the amount is passed
                // to AdUtility.CoShow.
                if (goods._adMoney > 0)
                {
                    string msg = string.Format(LTX.Garden_Bye_PresentGiftConfirm, Utility.MakeMoneyText(goods._adMoney));
                    yield return DialogWindow.CoOpenYesNo(msg);
                    if (DialogWindow.result == DialogWindow.Result.Yes)
                    {
                        yield return AdUtility.CoShow(goods._adMoney, false);
                    }
                }

                _dialogRoot.SetActive(false);
                _presentBoxStuffRoot.SetActive(false);
                SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Hide();
            }

            // Rank-indexed table; a positive entry for this rank allows extra contract turns.
            if (VarietyParam.instance.FarewellIncreaseTurnEachRank.SafeGetArrayElem(dragonRank) > 0)
            {
                yield return ScreenFadeSystem.CoFadeIN(-1);
                int additionalTurn = (int)GameData.current.additionalTurn;
                // The contract period plus additional turns is capped at 50. Example: period 30
                // and additional 15 give diff 5, so an increase of 8 adds only 5, making
                // additional turns 20.
                int diff = 50 - (dragonRaceData.contractPeriod + additionalTurn);
                if (diff > 0)
                {
                    int incTurn = VarietyParam.instance.FarewellIncreaseTurnEachRank.SafeGetArrayElem(dragonRank);
                    GameData.current.additionalTurn = additionalTurn + Mathf.Min(incTurn, diff);
                    string msg = string.Format(LTX.Garden_Bye_GrowKizuna, incTurn);
                    yield return DialogWindow.CoOpenYesNo(msg, "OK");
                }
            }

            // Breeder experience from the rank table is granted only when the contract ended, and
            // the breeder UI is hidden once its animation coroutine finishes.
            if (!fromByeButton)
            {
                yield return ScreenFadeSystem.CoFadeIN(-1);
                int addExp = VarietyParam.instance.FarewellBreederExpEachRank.SafeGetArrayElem(dragonRank);
                if (addExp > 0)
                {
                    yield return SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiBreeder.CoUpdate(addExp);
                    SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiBreeder.SetActive(false);
                }
            }

            if (!fromByeButton)
            {
                SetInfoMessage(LTX.Garden_Bye_AlbumAttention);

                _nextButton.gameObject.SetActive(true);
                yield return new WaitForClickButton(_nextButton);
                _nextButton.gameObject.SetActive(false);
            }

            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Hide();

            if (!fromByeButton)
            {
                // When PvP data already holds this race, the cached dragon and battle result are
                // passed to the "Diff" UI and the coroutine ends, so the save and "Contract"
                // switch at the end are not reached on this path.
                if (gameData.pvpMemberData.IsExists(dragonRaceData.id))
                {
                    UIGarden_Diff.startParam.newDragonData = dragonData;
                    UIGarden_Diff.startParam.newDragonPvPBattleResult = dragonPvPBattleResult;
                    ChangeUI("Diff");
                    yield break;
                }

                gameData.pvpMemberData.Register(dragonData, dragonPvPBattleResult);

                SetInfoMessage(LTX.Garden_Bye_PvPRegistered);
                _nextButton.gameObject.SetActive(true);
                yield return new WaitForClickButton(_nextButton);
                _nextButton.gameObject.SetActive(false);
            }

            // Fade to black before saving and switching to "Contract".
            yield return SingletoneMonoBehaviour<ScreenFadeSystem>.instance.CoColorOUT(Color.black, -1f);

            GameData.Save();
            ChangeUI("Contract");
        }

        /// <summary>
        /// Builds a pool with each non-None special slot, each non-None ability slot and, when
        /// prize is above 1, half the prize as money. It then draws up to maxGoodsNum - 1 distinct
        /// entries, and when the pool is not empty it always adds the ad movie reward as one more
        /// good. Example: a max of 3 and a pool of 4 give 2 draws plus the ad, so _goodsNum is 3.
        /// </summary>
        FarewellGoods DetermineGoods()
        {
            FarewellGoods ret = new FarewellGoods();

            int maxGoodsNum = VarietyParam.instance.FarewellGoodsMaxNumEachRank.SafeGetArrayElem(GameData.current.currentDragon.rank);
            // A rank with no allowed goods returns count 0 and null arrays; the caller checks the
            // count before touching the arrays.
            if (maxGoodsNum == 0)
            {
                return ret;
            }

            var specialList = new System.Collections.Generic.List<MasterEnum.Special>();
            var abilityList = new System.Collections.Generic.List<MasterEnum.Ability>();
            int moneyAmount = 0;
            int adMoneyAmount = 0;

            DragonData dragonData = GameData.current.currentDragon;
            var goodsTypes = new System.Collections.Generic.List<GoodsType>();
            for (int i = 0; i < dragonData.specials.Length; i++)
            {
                if (dragonData.specials[i] == MasterEnum.Special.None)
                {
                    continue;
                }
                // Stores the slot index, not the special ID; the draw reads the ID back from
                // dragonData.
                goodsTypes.Add(new GoodsType(GoodsKind.Special, i));
            }
            for (int i = 0; i < dragonData.abilities.Length; i++)
            {
                if (dragonData.abilities[i].ID == MasterEnum.Ability.None)
                {
                    continue;
                }
                goodsTypes.Add(new GoodsType(GoodsKind.Ability, i));
            }
            if (dragonData.prize > 1)
            {
                // Integer division, so a prize of 7 gives 3; a prize of 1 would give 0 and is left
                // out.
                goodsTypes.Add(new GoodsType(GoodsKind.Money, dragonData.prize / 2));
            }
            if (Debug.isDebugBuild)
            {
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.AppendLine("ChoosableGoods contents are below.");
                for (int i = 0; i < goodsTypes.Count; i++)
                {
                    strBuilder.AppendLine(string.Format(" - {0}:{1}", i, goodsTypes[i]));
                }
                Debug.Log(strBuilder.ToString());
            }

            if (goodsTypes.Count > 0)
            {
                // Runs one fewer time than the maximum, keeping the last place for the ad reward
                // added after the loop.
                for (int i = 0; i < maxGoodsNum - 1; i++)
                {
                    // Stops once every pool entry has been drawn.
                    if (goodsTypes.Count - i <= 0)
                    {
                        break;
                    }
                    // The draw covers only the first Count - i entries, the part not yet taken.
                    int r = UnityEngine.Random.Range(0, goodsTypes.Count - i);
                    switch (goodsTypes[r]._kind)
                    {
                        case GoodsKind.Special:
                            specialList.Add(dragonData.specials[goodsTypes[r]._value]);
                            break;
                        case GoodsKind.Ability:
                            abilityList.Add(dragonData.abilities[goodsTypes[r]._value].ID);
                            break;
                        case GoodsKind.Money:
                            // Assigned, not added; the pool holds at most one Money entry, so this
                            // runs at most once.
                            moneyAmount = goodsTypes[r]._value;
                            break;
                    }
                    // Swap-remove: the drawn entry is overwritten by the last entry still in
                    // range, and the range shrinks by one. Example: with 4 entries, drawing 1 when
                    // i is 0 copies entry 3 into place 1, and the next draw covers 0 to 2.
                    goodsTypes[r] = goodsTypes[goodsTypes.Count - i - 1];
                    ret._goodsNum++;
                }
                MasterData.Item movieItem = MasterData.Item.Select(MasterEnum.Item.Item_0900);
                adMoneyAmount = movieItem.money;
                // The master money value is scaled by the rank's rate and truncated. Example: 1000
                // at rate 1.5 gives 1500.
                adMoneyAmount = (int)(adMoneyAmount * VarietyParam.instance.FarewellAdMovieRewardRate.SafeGetArrayElem(dragonData.rank));
                ret._goodsNum++;
            }

            ret._specials = specialList.ToArray();
            ret._abilities = abilityList.ToArray();
            ret._money = moneyAmount;
            ret._adMoney = adMoneyAmount;
            Debug.LogFormat("FarewellGoods: " + ret.ToString());
            return ret;
        }

        /// <summary>
        /// Cached references for one grid slot: its root, icon, selection cursor and button.
        /// </summary>
        class UIItem
        {
            public GameObject _root;
            public Image _icon;
            public Image _cursor;
            public UIButton _button;
        }

        /// <summary>
        /// Result of DetermineGoods; _goodsNum counts the drawn goods plus the ad reward, and the
        /// arrays hold category-relative enum values that the caller turns into item IDs.
        /// </summary>
        class FarewellGoods
        {
            public int _goodsNum;
            public MasterEnum.Special[] _specials;
            public MasterEnum.Ability[] _abilities;
            public int _money;
            public int _adMoney;

            public override string ToString()
            {
                return string.Format("Num:{0}, Sp:({1}), Abi:({2}), Money:{3}, AdMoney:{4}",
                    _goodsNum, string.Join(",", _specials.Select(x => x.ToString()).ToArray()), string.Join(",", _abilities.Select(x => x.ToString()).ToArray()), _money, _adMoney
                );
            }
        }

        enum GoodsKind
        {
            Special,
            Ability,
            Money
        }

        /// <summary>
        /// One pool entry: for Special and Ability, _value is an index into the dragon's slot
        /// array; for Money it is the amount itself.
        /// </summary>
        struct GoodsType
        {
            public GoodsKind _kind;
            public int _value;

            public GoodsType(GoodsKind kind, int value)
            {
                _kind = kind;
                _value = value;
            }

            public override string ToString()
            {
                return string.Format("Kind:{0}, Value:{1}", _kind, _value);
            }
        }
    }
}
