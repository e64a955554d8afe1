/*
 * Compares a newly obtained dragon (left) with the dragon registered for the same race in the PvP
 * member data (right), on four side-by-side pages (face, status, ability, special). Arrow buttons
 * or swipes cycle the pages. Callers fill the static startParam before the layer opens, and OnOpen
 * reads it. The overwrite button runs the nested Dialog as a coroutine and registers the new
 * dragon only on Yes. The cancel button asks a yes/no question first. Both paths then fade to
 * black and switch to the "Contract" UI, and closing the layer saves the game data.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace App
{
    namespace Garden
    {
        public class UIGarden_Diff : UILayer
        {
            /// <summary>
            /// Modal confirmation built on the child "Canvas" object. The result is reset to None
            /// on each open and set by the Yes/No buttons or the back key, and CoOpen waits until
            /// it is no longer None.
            /// </summary>
            class Dialog
            {
                public enum Result
                {
                    None,
                    Yes,
                    No,
                }

                GameObject _root;
                Image _faceIcon;
                Image _rankIcon;
                Text _messageText;
                UIAnimator _uiAnimator;

                Result _result;
                public Result result { get { return _result; } }

                /// <summary>
                /// Must run once before CoOpen. It ends by calling Close, so the dialog starts
                /// hidden; no back-key handler is registered yet at that point.
                /// </summary>
                public void Initialize(Transform transform)
                {
                    _root = transform.Find("Canvas").gameObject;
                    var cachedTransform = _root.transform;

                    _uiAnimator = cachedTransform.Find("Mover").GetComponent<UIAnimator>();
                    _uiAnimator.Initialize();

                    _faceIcon = cachedTransform.Find("Mover/Face").GetComponent<Image>();
                    _rankIcon = cachedTransform.Find("Mover/Rank").GetComponent<Image>();
                    _messageText = cachedTransform.Find("Mover/Message").GetComponent<Text>();

                    var yesButton = cachedTransform.Find("Mover/YesButton").GetComponent<UIButton>();
                    // The buttons only record the choice; the wait loop in CoOpen sees the change,
                    // leaves the loop and closes the dialog.
                    yesButton.onClick.SetListener(() => { _result = Result.Yes; });
                    yesButton.GetComponentInChildren<Text>().text = LTX.Common_Yes;

                    var noButton = cachedTransform.Find("Mover/NoButton").GetComponent<UIButton>();
                    noButton.onClick.SetListener(() => { _result = Result.No; });
                    noButton.GetComponentInChildren<Text>().text = LTX.Common_No;

                    Close();
                }

                /// <summary>
                /// The back-key handler is registered before the end-of-frame wait, so it is
                /// already active while the dialog becomes visible. Close removes it again on every
                /// exit path.
                /// </summary>
                public IEnumerator CoOpen(DragonData dragonData)
                {
                    BackKeyObserver.AddHandler(this.OnPushBackKey, BackKeyObserver.Priority.SceneUIDialog);

                    yield return new WaitForEndOfFrame();
                    _root.SetActive(true);

                    // ドラゴンアイコン
                    _faceIcon.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsP).GetSprite(string.Format("icon_dragon_{0}", dragonData.IDStr));
                    // ランクアイコン
                    _rankIcon.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB).GetSprite(AppPath.RankIconName(dragonData.rank));
                    // メッセージ
                    _messageText.text = string.Format(LTX.Garden_PvPMember_OverwriteConfirm, dragonData.name);

                    _uiAnimator.Open();

                    // Reset after opening so a result left over from an earlier use does not end
                    // the wait at once.
                    _result = Result.None;
                    yield return new WaitWhile(() =>
                    {
                        return (_result == Result.None);
                    });
                    // This covers the button path; the back-key path has already closed in
                    // OnPushBackKey.
                    Close();
                }

                void Close()
                {
                    _root.SetActive(false);
                    BackKeyObserver.RemoveHandler(this.OnPushBackKey);
                }
                /// <summary>
                /// The back key counts as No, so CoClickYes stops without registering anything.
                /// </summary>
                public bool OnPushBackKey()
                {
                    _result = Result.No;
                    Close();
                    return true;
                }
            }

            /// <summary>
            /// Both fields stay null until a caller sets them. OnOpen reads newDragonData.race, so
            /// newDragonData must be set before the layer opens.
            /// </summary>
            public class StartParam
            {
                public DragonData newDragonData;
                public DragonData.BattleResult newDragonPvPBattleResult;

                public StartParam()
                {
                    Clear();
                }

                public void Clear()
                {
                    newDragonData = null;
                    newDragonPvPBattleResult = null;
                }
            }

            /// <summary>
            /// Static, so it is shared with whoever opens this layer; it is the only input channel
            /// to OnOpen and CoClickYes.
            /// </summary>
            public static StartParam startParam = new StartParam();

            /// <summary>
            /// The declared order sets the arrow cycle Face, Status, Ability, Special and the
            /// indices into _pages. MaxNum is both the page count (4) and the marker for "no page
            /// shown".
            /// </summary>
            enum WindowType
            {
                Face,
                Status,
                Ability,
                Special,
                MaxNum
            }

            public override bool CanChangeToDefault()
            {
                return false;
            }

            /// <summary>
            /// On this screen the back key opens the app-quit dialog instead of cancelling the
            /// comparison.
            /// </summary>
            public override bool OnPushBackKey()
            {
                this.ShowAppQuitDialog();
                return true;
            }

            DragonData _leftDragon;
            DragonData _rightDragon;

            /// <summary>
            /// Indexed by (int)WindowType and filled in OnInitialize.
            /// </summary>
            App.UI.SideBySide.Page[] _pages = new App.UI.SideBySide.Page[(int)WindowType.MaxNum];
            /// <summary>
            /// Starting at MaxNum keeps the first ChangeWindow call from being skipped by its
            /// same-page check.
            /// </summary>
            WindowType _currentWindow = WindowType.MaxNum;

            Dialog _dialog;

            /// <summary>
            /// The hierarchy objects Win0..Win3 are not in enum order. Each block stores its page
            /// at the matching WindowType index: Win0 is Status (1), Win1 is Ability (2), Win2 is
            /// Special (3), and Win3 is Face (0).
            /// </summary>
            protected override void OnInitialize(GameObject root)
            {
                Transform winTrans = _rootTrans.Find("Mover");

                new ButtonProxy(winTrans.Find("YesButton"), OnClickYes, LTX.Common_Overwrite);
                new ButtonProxy(winTrans.Find("NoButton"), OnClickNo, LTX.Common_Cancel);

                var window = winTrans.Find("Win");

                // ステータス
                {
                    var winBaseTrans = window.Find("Win0");

                    var page = new App.UI.SideBySide.Page();
                    // Index 1 is WindowType.Status.
                    _pages[1] = page;

                    page._root = winBaseTrans.gameObject;

                    page._left = new App.UI.SideBySide.StatusWindow();
                    page._left.Initialize(winBaseTrans.Find("Left"), page);

                    page._right = new App.UI.SideBySide.StatusWindow();
                    page._right.Initialize(winBaseTrans.Find("Right"), page);

                    var swipePanel = winBaseTrans.Find("SwipePanel").GetComponent<SwipeScrollPanel>();
                    // Swiping left moves forward like the right arrow, and swiping right moves
                    // back like the left arrow.
                    swipePanel.OnDetectSwipeLeft += (finger) => { OnClickRightArrow(); };
                    swipePanel.OnDetectSwipeRight += (finger) => { OnClickLeftArrow(); };
                }

                // 能力
                {
                    var winBaseTrans = window.Find("Win1");

                    var page = new App.UI.SideBySide.Page();
                    // Index 2 is WindowType.Ability.
                    _pages[2] = page;

                    page._root = winBaseTrans.gameObject;

                    page._left = new App.UI.SideBySide.AbilityWindow(InfoMessageWindowType.Default);
                    page._left.Initialize(winBaseTrans.Find("Left"), page);

                    page._right = new App.UI.SideBySide.AbilityWindow(InfoMessageWindowType.Default);
                    page._right.Initialize(winBaseTrans.Find("Right"), page);

                    var swipePanel = winBaseTrans.Find("SwipePanel").GetComponent<SwipeScrollPanel>();
                    swipePanel.OnDetectSwipeLeft += (finger) => { OnClickRightArrow(); };
                    swipePanel.OnDetectSwipeRight += (finger) => { OnClickLeftArrow(); };
                }


                // 特性
                {
                    var winBaseTrans = window.Find("Win2");

                    var page = new App.UI.SideBySide.Page();
                    // Index 3 is WindowType.Special.
                    _pages[3] = page;

                    page._root = winBaseTrans.gameObject;

                    page._left = new App.UI.SideBySide.SpecialWindow(InfoMessageWindowType.Default);
                    page._left.Initialize(winBaseTrans.Find("Left"), page);

                    page._right = new App.UI.SideBySide.SpecialWindow(InfoMessageWindowType.Default);
                    page._right.Initialize(winBaseTrans.Find("Right"), page);

                    var swipePanel = winBaseTrans.Find("SwipePanel").GetComponent<SwipeScrollPanel>();
                    swipePanel.OnDetectSwipeLeft += (finger) => { OnClickRightArrow(); };
                    swipePanel.OnDetectSwipeRight += (finger) => { OnClickLeftArrow(); };
                }

                // 顔
                {
                    var winBaseTrans = window.Find("Win3");

                    var page = new App.UI.SideBySide.Page();
                    // Index 0 is WindowType.Face, the first page OnOpen shows.
                    _pages[0] = page;

                    page._root = winBaseTrans.gameObject;

                    page._left = new App.UI.SideBySide.FaceWindow();
                    page._left.Initialize(winBaseTrans.Find("Left"), page);

                    page._right = new App.UI.SideBySide.FaceWindow();
                    page._right.Initialize(winBaseTrans.Find("Right"), page);

                    var swipePanel = winBaseTrans.Find("SwipePanel").GetComponent<SwipeScrollPanel>();
                    swipePanel.OnDetectSwipeLeft += (finger) => { OnClickRightArrow(); };
                    swipePanel.OnDetectSwipeRight += (finger) => { OnClickLeftArrow(); };
                }

                // 左右切り替えボタン
                {
                    var leftArrowButton = window.Find("LeftArrow").GetComponent<UIButton>();
                    leftArrowButton.onClick.AddListener(OnClickLeftArrow);

                    var rightArrowButton = window.Find("RightArrow").GetComponent<UIButton>();
                    rightArrowButton.onClick.AddListener(OnClickRightArrow);
                }

                // ダイアログ
                {
                    // The dialog lives under "Dialog", beside "Mover", and is hidden by its own
                    // Initialize.
                    _dialog = new Dialog();
                    _dialog.Initialize(_rootTrans.Find("Dialog"));
                }

                window.Find("LeftTitle").GetComponent<Text>().text = LTX.Garden_PvPMember_LeftTitle;
                window.Find("RightTitle").GetComponent<Text>().text = LTX.Garden_PvPMember_RightTitle;
            }

            protected override void OnOpen()
            {
                // メニュー確認中
                SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText(LTX.Garden_PvPMember_WinTitle);

                // Left is the new dragon. Right is the one already registered for the same race,
                // looked up by casting the race to an index into dragonByRace.
                _leftDragon = startParam.newDragonData;

                var info = GameData.current.pvpMemberData.dragonByRace[(int)_leftDragon.race];
                _rightDragon = info.data;

                // Resetting here makes ChangeWindow(Face) redraw both sides with the new dragons
                // even when Face was the page left showing last time.
                _currentWindow = WindowType.MaxNum;
                ChangeWindow(WindowType.Face);

                // インフォメーションメッセージ
                SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, LTX.Garden_PvPMember_Open, InfoMessageSpeeker.Nav01);
            }

            /// <summary>
            /// Saving on close persists any Register call made in CoClickYes.
            /// </summary>
            protected override void OnClose()
            {
                GameData.Save();
            }

            void OnClickLeftArrow()
            {
                Debug.Log("OnClickLeftArrow:" + Time.frameCount);

                // Wraps backward. Face (0) goes to Special (3), and otherwise the index drops by
                // one, e.g. Ability (2) becomes Status (1).
                var nextWindow = (_currentWindow == WindowType.Face) ? WindowType.Special : (_currentWindow - 1);

                this.ChangeWindow(nextWindow);
            }

            void OnClickRightArrow()
            {
                Debug.Log("OnClickRightArrow:" + Time.frameCount);

                // Wraps forward by modulo the page count. Special (3) + 1 = 4, and 4 % 4 = 0 gives
                // Face.
                var nextWindow = (WindowType)(((int)_currentWindow + 1) % (int)WindowType.MaxNum);

                this.ChangeWindow(nextWindow);
            }


            /// <summary>
            /// Does nothing if the page is already current. Otherwise it hides every other page,
            /// shows the target, and reopens both halves with the current dragons, so each switch
            /// refreshes the shown data.
            /// </summary>
            private void ChangeWindow(WindowType winType)
            {
                if (_currentWindow == winType) { return; }

                _currentWindow = winType;

                for (int i = 0; i < (int)WindowType.MaxNum; ++i)
                {
                    if (i == (int)winType) { continue; }

                    _pages[i].SetActive(false);
                }

                _pages[(int)winType].SetActive(true);

                _pages[(int)winType]._left.Open(_leftDragon);
                _pages[(int)winType]._right.Open(_rightDragon);
            }



            void OnClickYes()
            {
                this.StartCoroutine(CoClickYes(), false);
            }

            /// <summary>
            /// Runs as a coroutine so the confirmation dialog, the done message and the fade can
            /// each wait for completion in turn.
            /// </summary>
            IEnumerator CoClickYes()
            {
                // ドラゴン情報を表示して、よろしいか確認
                yield return _dialog.CoOpen(startParam.newDragonData);

                // On No, including the back key, the comparison screen stays open and nothing is
                // registered.
                if (_dialog.result == Dialog.Result.No) { yield break; }

                // Only reached after an explicit Yes. The new dragon is registered together with
                // its PvP battle result, and the write is saved later by OnClose.
                GameData.current.pvpMemberData.Register(startParam.newDragonData, startParam.newDragonPvPBattleResult);

                yield return DialogWindow.CoOpenYes(LTX.Garden_PvPMember_Done);
                // The fade to black finishes before the UI switch.
                yield return SingletoneMonoBehaviour<ScreenFadeSystem>.instance.CoColorOUT(Color.black);

                this.ChangeUI("Contract");
            }

            void OnClickNo()
            {
                this.StartCoroutine(CoClickNo(), false);
            }

            IEnumerator CoClickNo()
            {
                // Cancelling also needs confirmation. Answering No returns to the comparison.
                yield return DialogWindow.CoOpenYesNo(LTX.Garden_PvPMember_CancelConfirm);

                // Only an explicit No aborts; any other result goes on to leave the screen without
                // registering.
                if (DialogWindow.result == DialogWindow.Result.No) { yield break; }

                yield return SingletoneMonoBehaviour<ScreenFadeSystem>.instance.CoColorOUT(Color.black);

                this.ChangeUI("Contract");
            }
        }
    }
}
