/*
 * Runs the arena scene. When the system is ready, AreanaCtrl registers seven UI layers under its
 * string keys. On each scene start it does one of three things: hands control to a story episode,
 * sends the player back to the garden when the current dragon has zero remaining turns, or opens
 * the Default layer. UIAreana_Default is the hub, and it shows arena, championship, PvP and
 * auto-battle controls according to story progress, tutorial state and learned skills. Layers
 * switch through ChangeUI with the key constants and pass choices through static fields such as
 * UIAreana_EnemySelect.startParam.
 */
using System.Collections;
using App.MasterEnum;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace App.Areana
{
    public class AreanaCtrl : SceneCtrl
    {
        public const string UILayer_Default = "Default";
        public const string UILayer_RankSelect = "RankSelect";
        public const string UILayer_EnemySelect = "EnemySelect";
        public const string UILayer_VsDragonSelect = "VsDragonSelect";
        public const string UILayer_VsModeSelect = "VsModeSelect";
        public const string UILayer_VsRoomSelect = "VsRoomSelect";
        public const string UILayer_VsRoom = "VsRoom";

        /// <summary>
        /// Static, so it can be set before the scene is entered and read once the scene starts.
        /// OnEndScene clears it, and UIAreana_Default resets _unlockChampionship itself when it
        /// shows the unlock dialog, so that notice appears at most once per request.
        /// </summary>
        public static StartParam startParam = new StartParam();

        public class StartParam
        {
            // チャンピオンシップ開催へ遷移してから始まる場合に trueを設定する
            public bool _unlockChampionship;
            // 再生するエピソード
            public Episode _playEpisode;

            public StartParam()
            {
                // The constructor and OnEndScene both go through Clear, which keeps the defaults
                // in one place: no championship unlock and Episode.None.
                Clear();
            }

            public void Clear()
            {
                _unlockChampionship = false;
                _playEpisode = Episode.None;
            }
        }

        public override SceneName sceneName => SceneName.Areana;

        protected override void OnSystemReady()
        {
            var uiRoot = transform.Find("UIRoot");

            // uiCtrl is initialized with the UIRoot transform before any layer is registered. The
            // keys passed to Register are the same constants that uiCtrl.Change and ChangeUI use
            // later, so renaming one side breaks navigation.
            uiCtrl.Initialize(this, uiRoot);
            uiCtrl.Register(UILayer_Default, new UIAreana_Default());
            uiCtrl.Register(UILayer_RankSelect, new UIAreana_RankSelect());
            uiCtrl.Register(UILayer_EnemySelect, new UIAreana_EnemySelect());
            uiCtrl.Register(UILayer_VsDragonSelect, new UIAreana_VsDragonSelect());
            uiCtrl.Register(UILayer_VsModeSelect, new UIAreana_VsModeSelect());
            uiCtrl.Register(UILayer_VsRoomSelect, new UIAreana_VsRoomSelect());
            uiCtrl.Register(UILayer_VsRoom, new UIAreana_VsRoom());


            InitializeCharaStandPoints(transform.Find("SpriteRoot/Objects/Chara"));
        }

        public override void OnStartScene(SceneStartCause startCause)
        {
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetSeqWinText(LTX.Areana_SeqWin);
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.RegisterButtonsUI(uiCtrl);

            // Characters are cleared before event characters are set up, so re-entering the scene
            // does not keep those from the previous visit.
            RemoveAllChara();
            SetupHappenEventChara();

            // Order matters here. The first arena episode is tried only while story progress is
            // exactly GotoAreana, and then any other playable episode is tried. Whichever plays
            // sets denyAutoStartSceneFadeIN and returns, so neither the turn check nor the Default
            // layer runs.
            if (GameData.current.storyProgress == StoryProgress.GotoAreana && 
                    SingletoneMonoBehaviour<StorySystem>.instance.TryPlayEpisode(Episode.Episode_Areana1, true, true))
            {
                // エピソード再生成功
                denyAutoStartSceneFadeIN = true;
                return;
            }
            if (SingletoneMonoBehaviour<StorySystem>.instance.TryPlayableEpisode())
            {
                // エピソード再生成功
                denyAutoStartSceneFadeIN = true;
                return;
            }

            // With zero remaining turns no layer is opened, and the scene goes straight to Garden.
            if (GameData.current.currentDragon.GetRemainTurn() == 0)
            {
                // １日在庭園モードをスタートするコマンドをクリアしてないと、アリーナモード画面に入れない
                SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(SceneName.Garden);
                return;
            }
            
            uiCtrl.Change(UILayer_Default);
        }

        public override void OnEndScene()
        {
            // Clearing here keeps flags from one visit from carrying into the next entry.
            startParam.Clear();
        }

        void OnClickGotoBattlePrepare()
        {
            SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(SceneName.BattlePrepare);
        }
    }


    /// <summary>
    /// Hub layer of the arena. Its buttons lead to RankSelect, to EnemySelect in championship mode,
    /// and to VsDragonSelect.
    /// </summary>
    class UIAreana_Default : UILayer
    {
        // アリーナボタン
        ButtonProxy _areanaButton;
        // チャンピオンシップボタン
        ButtonProxy _championshipButton;
        // pvpボタン
        ButtonProxy _pvpButton;

        // 新着バッジ（アリーナボタン）
        Image _areanaButtonExclam;
        // 新着バッジ（チャンピオンシップボタン）
        Image _championshipButtonExclam;

        // 自动バトル
        GameObject _autoBattleButtonRoot;
        Toggle _autoBattleToggle;
        Text _autoBattleText;
        Transform _autoBattleGearTrans;

        // ーーーーーーーーーーーーーーーーーーー
        
        public UIAreana_Default(){}

        /// <summary>
        /// This layer is registered as UILayer_Default and answers false, while RankSelect answers
        /// true.
        /// </summary>
        public override bool CanChangeToDefault()
        {
            return false;
        }

        // 戻るキー対応
        public override bool OnPushBackKey()
        {
            // On the hub, the back key offers to quit the app instead of changing layer.
            ShowAppQuitDialog();
            return true;
        }

        // ーーーーーーーーーーーーーーーーーーー

        protected override void OnInitialize(GameObject root)
        {
            // アリーナボタン
            var areanaButtonTrans = _rootTrans.Find("Mover/AreanaButton");
            _areanaButton = new ButtonProxy(areanaButtonTrans, OnClickAreanaBattle, LTX.Areana_AreanaButton);
            _areanaButtonExclam = areanaButtonTrans.Find("Exclam").GetComponent<Image>();
            
            // pvpボタン
            _pvpButton = new ButtonProxy(_rootTrans.Find("Mover/PvPButton"), OnClickPvP);
            _pvpButton.SetText(LTX.Areana_PvPButton);

            // チャンピオンシップボタン
            var championshipButtonTrans = _rootTrans.Find("Mover/ChampionshipButton");
            _championshipButton = new ButtonProxy(championshipButtonTrans, OnClickChampionshipBattle, LTX.Areana_Championship);
            _championshipButtonExclam = championshipButtonTrans.Find("Exclam").GetComponent<Image>();
            
            // 自动バトル
            _autoBattleButtonRoot = _rootTrans.Find("Mover/AutoBattleButton").gameObject;
            _autoBattleToggle = _rootTrans.Find("Mover/AutoBattleButton").GetComponentInChildren<Toggle>();
            _autoBattleText = _autoBattleToggle.transform.GetComponentInChildren<Text>();
            _autoBattleGearTrans = _rootTrans.Find("Mover/AutoBattleButton/Gear").GetComponent<Transform>();
            // Unity's Toggle fires onValueChanged only when the value really changes. The handler
            // stores the value in GameData.current.autoBattle and refreshes the label and gear.
            // The decide sound is gated on doneOpen.
            _autoBattleToggle.onValueChanged.AddListener((bool stat) => {
                if(doneOpen)
                {
                    SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(SoundEffect.Decide);
                }
                GameData.current.autoBattle = stat;
                UpdateAutoBattleButtonText();
            });

            _rootTrans.Find("Mover/AutoBattleButton/Title").GetComponent<Text>().text = LTX.Areana_AutoBattle;
        }

        protected override void OnOpen()
        {
            // Opening runs as a coroutine because it may wait on the unlock dialog and on a
            // tutorial before it finishes.
            StartCoroutine(CoUpdate());
        }

        IEnumerator CoUpdate()
        {
            // Clears the PvP dragon choice each time the hub opens.
            UIAreana_VsDragonSelect.selectedDragon = null;

            // Every control is hidden first so that nothing is usable while the unlock dialog is
            // up. Visibility is decided again once the dialog closes.
            _areanaButton.SetActive(false);
            _areanaButtonExclam.enabled = false;

            _championshipButton.SetActive(false);
            _championshipButtonExclam.enabled = false;

            _pvpButton.SetActive(false);

            _autoBattleButtonRoot.SetActive(false);

            // ーーーーーーーーーー

            if (AreanaCtrl.startParam._unlockChampionship)
            {
                // The flag is reset before the dialog, so the notice shows once even if the layer
                // reopens.
                AreanaCtrl.startParam._unlockChampionship = false;

                // The championship name comes from the master DragonRaceCategory row for the
                // current dragon's race category.
                var dragonRaceCategory = (DragonRaceCategory)GameData.current.currentDragon.raceData.category;
                var mstChampionship = MasterData.DragonRaceCategory.Select(dragonRaceCategory);

                // The coroutine waits here until the player closes the dialog.
                yield return DialogWindow.CoOpenYesNo(string.Format(LTX.Areana_UnlockChampionship, mstChampionship.championshipName),
                                                        LTX.Common_OK, null, null, null, false);
            }

            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetVisibilityButtons(true);

            // The arena button needs story progress of at least GotoAreana. PvP is hidden during
            // the tutorial. Championship shows only when it is open for the current dragon's
            // category.
            _areanaButton.SetActive(GameData.current.storyProgress >= StoryProgress.GotoAreana);
            _pvpButton.SetActive(GameData.current.IsInTutorial() == false);
            _championshipButton.SetActive(GameData.current.championshipData.IsOpenedCurrentDragonCategory());

            // A new badge appears only on a visible button whose newOpened flag is still set. The
            // click handlers clear those flags.
            if (_areanaButton.IsActive() && GameData.current.areanaData.newOpened)
            {
                _areanaButtonExclam.enabled = true;
            }
            if (_championshipButton.IsActive() && GameData.current.championshipData.newOpened)
            {
                _championshipButtonExclam.enabled = true;
            }
            
            if (GameData.current.breederData.IsSkillLearned(BSkillKind.BSkillKind_AutoBattle))
            {
                _autoBattleButtonRoot.SetActive(true);

                // The text is refreshed before isOn is assigned because, if the saved value
                // already equals the toggle state, onValueChanged does not fire. In that case the
                // listener would never update the label or start the gear.
                UpdateAutoBattleButtonText();
                _autoBattleToggle.isOn = GameData.current.autoBattle;
                
                // When tutorial 021 is newly shown, the coroutine polls every frame until it is
                // dismissed, which delays the tap arrow below.
                if (SingletoneMonoBehaviour<StoryUICtrl>.instance.ShowTutorialIfNeverShow(Tutorial.Tutorial_021))
                {
                    while (SingletoneMonoBehaviour<StoryUICtrl>.instance.showingTutorial)
                    {
                        yield return null;
                    }
                }
            }

            if (GameData.current.storyProgress == StoryProgress.SelectEnemy)
            {
                // During the SelectEnemy story step the arena button gets a tap arrow, matching
                // the arrow that RankSelect puts on its first rank.
                _areanaButton._button.SetTapArrow();
            }
        }

        protected override void OnClose()
        {
            // Header buttons are hidden on close, and CoUpdate shows them again after any unlock
            // dialog.
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetVisibilityButtons(false);
        }

        // ーーーーーーーーーーー

        void OnClickAreanaBattle()
        {
            // Clears the arena badge flag once the player enters.
            GameData.current.areanaData.newOpened = false;

            ChangeUI(AreanaCtrl.UILayer_RankSelect);
        }

        void OnClickChampionshipBattle()
        {
            // Championship mode needs no rank, so RankSelect is skipped and EnemySelect opens
            // directly with championship set.
            UIAreana_EnemySelect.startParam.championship = true;

            GameData.current.championshipData.newOpened = false;

            ChangeUI(AreanaCtrl.UILayer_EnemySelect);
        }
        
        void OnClickPvP()
        {
            ChangeUI(AreanaCtrl.UILayer_VsDragonSelect);
        }

        void UpdateAutoBattleButtonText()
        {
            // DOKill(false) stops the running gear tween without completing it, so the gear halts
            // at its current angle. Switching auto battle off leaves the gear there.
            _autoBattleGearTrans.DOKill(false);
            if (GameData.current.autoBattle)
            {
                _autoBattleText.text = LTX.Areana_InAutoBattle;
                // DOTween の回転を DOLocal ~で行うと 360度境界で値が変わるので、ざっくり移しておく
                var localRotEuler = _autoBattleGearTrans.localRotation.eulerAngles;
                localRotEuler.z = Mathf.Repeat(localRotEuler.z, 360f) + 360f;
                _autoBattleGearTrans.DOLocalRotate(localRotEuler, 5f, RotateMode.FastBeyond360)
                        .SetLoops(-1, LoopType.Incremental)
                        .SetEase(Ease.Linear);
            }
            else
            {
                _autoBattleText.text = LTX.Areana_NotAutoBattle;
            }
        }
    }

    /// <summary>
    /// Lists the arena ranks. Choosing one writes that rank into UIAreana_EnemySelect.startParam
    /// with championship set to false, then opens EnemySelect.
    /// </summary>
    class UIAreana_RankSelect : UILayer
    {
        class Item
        {
            public UIButton _button;
            public Image _completeIcon;
        }

        /// <summary>
        /// Six slots, matched by index to the child objects RankButton0 to RankButton5, to
        /// AreanaRank values cast from the index, and to areanaData.ranks.
        /// </summary>
        Item[] _items = new Item[6];

        public UIAreana_RankSelect()
        {
        }

        public override bool CanChangeToDefault()
        {
            return true;
        }

        /// <summary>
        /// The back key acts like the close button and returns to the Default layer.
        /// </summary>
        public override bool OnPushBackKey()
        {
            OnClickClose();
            return true;
        }

        protected override void OnInitialize(GameObject root)
        {
            var rootWinTrans = _rootTrans.Find("win");

            for (int i = 0; i < _items.Length; i++)
            {
                // Declared inside the loop, so each click listener captures its own rank instead
                // of the final loop value.
                var rank = (AreanaRank)i;

                var itemTrans = rootWinTrans.Find(string.Format("RankButton{0}", i));

                var item = new Item();
                item._button = itemTrans.GetComponent<UIButton>();
                item._button.onClick.AddListener(() => { OnClickRankButton(rank); });
                item._completeIcon = itemTrans.Find("Complete").GetComponent<Image>();

                _items[i] = item;
            }

            var closeButton = rootWinTrans.Find("CloseButton").GetComponent<UIButton>();
            closeButton.onClick.SetListener(OnClickClose);
        }

        protected override void OnOpen()
        {
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText(LTX.Areana_RankSelect_Title);

            var areanaData = GameData.current.areanaData;

            for (int i = 0; i < _items.Length; i++)
            {
                var item = _items[i];

                // areanaData.ranks is read by the same index, so it needs at least as many entries
                // as _items.
                var rank = areanaData.ranks[i];

                // A locked rank's button is disabled and its complete icon hidden. An opened rank
                // shows the icon only when that rank is complete.
                if (rank.opened)
                {
                    item._button.interactable = true;
                    item._completeIcon.enabled = rank.complete;
                }
                else
                {
                    item._button.interactable = false;
                    item._completeIcon.enabled = false;
                }
            }

            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, LTX.Areana_RankSelect_Help, InfoMessageSpeeker.Nav04);
            
            if (GameData.current.storyProgress == StoryProgress.SelectEnemy)
            {
                _items[0]._button.SetTapArrow();
            }
        }

        void OnClickRankButton(AreanaRank rank)
        {
            // championship is reset explicitly because startParam is static and may still hold
            // true from an earlier championship entry.
            UIAreana_EnemySelect.startParam.championship = false;
            UIAreana_EnemySelect.startParam.rank = rank;

            ChangeUI(AreanaCtrl.UILayer_EnemySelect);
        }

        void OnClickClose()
        {
            ChangeUI(AreanaCtrl.UILayer_Default);
        }
    }
}
