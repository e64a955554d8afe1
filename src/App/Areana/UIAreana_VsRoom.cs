/*
 * Runs the room screen for a two-player BLE match, in one of two roles chosen by the shared static
 * startParam, which must be filled before the layer opens. OnOpen reads the host flag, sets which
 * player shows on the left and right, and starts either the host or the guest coroutine. Each
 * frame, that coroutine polls the BLE system until a battle seed is agreed. It then writes both
 * players into BattleCtrl.startParam and loads the Battle scene. Four side-by-side pages (Face,
 * Status, Ability, Special) show each player's dragon and cycle by arrow or swipe. OnClose tears
 * down the BLE system unless a guest exit path asked to keep it, clears startParam and stops both
 * coroutines.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using App.UI.SideBySide;
using App.MasterEnum;
using Lean.Touch;
using App.Battle;

namespace App.Areana
{
    public class UIAreana_VsRoom : UILayer
    {
        /// <summary>
        /// Static, so it is shared by every instance and outlives the layer. OnOpen reads it and
        /// OnClose clears it back to nulls and false.
        /// </summary>
        public static StartParam startParam = new StartParam();

        public class StartParam
        {
            public BLESystem.PlayerData hostPlayerData;
            public BLESystem.PlayerData guestPlayerData;
            public string peripheralId;
            /// <summary>
            /// Picks the role: true runs CoUpdateHost with the local player on the left, and false
            /// runs CoUpdateGuest with the local player on the right.
            /// </summary>
            public bool host;

            public StartParam()
            {
                Clear();
            }

            public void Clear()
            {
                hostPlayerData = null;
                guestPlayerData = null;
                peripheralId = null;
                host = false;
            }
        }

        /// <summary>
        /// Spinner whose show and hide requests take effect only when its fade cycle wraps, at the
        /// point where its alpha is zero. This means it never pops on or off at full opacity.
        /// </summary>
        class BusyIndicator
        {
            GameObject _root;
            Transform _circleTrans;
            Graphic[] _graphics;
            bool _visibility;
            float _t;
            public BusyIndicator(Transform rootTrans)
            {
                _root = rootTrans.gameObject;
                _circleTrans = rootTrans.Find("Circle");
                _graphics = new Graphic[]
                {
                    _circleTrans.GetComponent<Graphic>(),
                };
            }

            /// <summary>
            /// Hides the root at once and restarts the cycle, unlike Disappear, which only waits
            /// for the next wrap.
            /// </summary>
            public void Reset()
            {
                _t = 0.0f;
                _visibility = false;
                _root.SetActive(false);
            }

            public void Appear()
            {
                _visibility = true;
            }

            public void Disappear()
            {
                _visibility = false;
            }

            public void Update()
            {
                // Turns the circle clockwise at 90 degrees per second, independent of the fade
                // timer.
                _circleTrans.Rotate(0, 0, -90.0f * Time.deltaTime, Space.World);

                bool activeTurned = false;
                // The timer grows by 90 per second and wraps after passing 180, which happens
                // about every two seconds. Only on that wrap frame is the pending visibility
                // applied to the root.
                _t += 90.0f * Time.deltaTime;
                if (_t > 180.0f)
                {
                    _t = 0.0f;
                    activeTurned = true;
                }

                if (activeTurned == true)
                {
                    if (_visibility == true && _root.activeSelf == false)
                    {
                        _root.SetActive(true);
                    }

                    if (_visibility == false && _root.activeSelf == true)
                    {
                        _root.SetActive(false);
                    }
                }

                if (_root.activeSelf == true)
                {
                    // The sine of the timer in degrees runs from 0 up to 1 at 90 and back to 0 at
                    // 180. For example, a timer of 45 gives an alpha of about 0.71.
                    float alpha = Mathf.Sin(_t * Mathf.Deg2Rad);
                    foreach (Graphic graphic in _graphics)
                    {
                        graphic.canvasRenderer.SetAlpha(alpha);
                    }
                }
            }
        }

        /// <summary>
        /// Indexed by WindowType, so OnInitialize must store each page at its enum value: Face 0,
        /// Status 1, Ability 2, Special 3.
        /// </summary>
        Page[] _pages = new Page[(int)WindowType.MaxNum];

        GameObject _messageRoot;
        Text _messageText;

        Text _leftTitle;
        Text _rightTitle;

        enum WindowType
        {
            Face,
            Status,
            Ability,
            // 特別パラメータ
            Special,
            /// <summary>
            /// Doubles as the page count for array size and wrap-around, and as a "no page shown"
            /// value.
            /// </summary>
            MaxNum,
        }

        /// <summary>
        /// Starts at MaxNum so the first ChangeWindow(Face) in OnOpen is not skipped by its
        /// same-page check.
        /// </summary>
        WindowType _currentWindow = WindowType.MaxNum;

        ButtonProxy _nextButton;
        ButtonProxy _closeButton;

        Transform _debugPanelRoot;
        BusyIndicator _busyIndicator;

        /// <summary>
        /// Zero means no seed yet. The guest ignores a started battle while the seed is 0, and the
        /// host draws from 1 upward.
        /// </summary>
        int _battleRandomSeed = 0;

        /// <summary>
        /// Left is always passed to the battle as the player and right as the enemy. For the host,
        /// left is itself; for the guest, left is the host.
        /// </summary>
        BLESystem.PlayerData _leftPlayerData = null;
        BLESystem.PlayerData _rightPlayerData = null;

        Coroutine _coUpdateHost = null;
        Coroutine _coUpdateGuest = null;

        /// <summary>
        /// Set by the guest's close and disconnect paths so OnClose keeps the BLE system alive for
        /// the room select screen.
        /// </summary>
        bool _closeWithoutDestroyBLESys = false;

        // HOSTのシーケンス
        int _hostSequence;

        void SetInfoMessage(string msg)
        {
            App.SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(
                InfoMessageWindowType.Default
                , msg
                , InfoMessageSpeeker.Nav04
                );
        }

        public override bool CanChangeToDefault()
        {
            return false;
        }

        /// <summary>
        /// The back key reuses whatever close listener the active coroutine installed. Until then
        /// the button has none, because OnOpen removes them all.
        /// </summary>
        public override bool OnPushBackKey()
        {
            _closeButton._button.onClick.Invoke();
            return true;
        }

        protected override void OnInitialize(GameObject root)
        {
            _nextButton = new ButtonProxy(_rootTrans.Find("Mover/NextButton"), null, LTX.Common_Decide);

            Transform winTrans = _rootTrans.Find("Mover/Win");

            _leftTitle = winTrans.Find("LeftTitle").GetComponent<Text>();
            _rightTitle = winTrans.Find("RightTitle").GetComponent<Text>();

            _messageRoot = winTrans.Find("Message").gameObject;
            _messageText = winTrans.Find("Message/Text").GetComponent<Text>();

            _closeButton = new ButtonProxy(winTrans.Find("CloseButton"), null, null);

            // *****StatusWindow
            {
                Transform pageRootTrans = winTrans.Find("Win0");

                var page = new Page();
                // Status is stored at index 1 although its object is Win0; the hierarchy names do
                // not follow the enum order.
                _pages[1] = page;

                page._root = pageRootTrans.gameObject;

                page._left = new StatusWindow();
                page._left.Initialize(pageRootTrans.Find("Left"), page);

                page._right = new StatusWindow();
                page._right.Initialize(pageRootTrans.Find("Right"), page);

                SwipeScrollPanel swipePanel = pageRootTrans.Find("SwipePanel").GetComponent<SwipeScrollPanel>();
                // A swipe to the left moves to the next page, matching the right arrow, and a
                // swipe to the right moves to the previous one.
                swipePanel.OnDetectSwipeLeft += (LeanFinger finger) =>
                {
                    OnClickRightArrow();
                };
                swipePanel.OnDetectSwipeRight += (LeanFinger finger) =>
                {
                    OnClickLeftArrow();
                };
            }

            // *****AbilityWindow
            {
                Transform pageRootTrans = winTrans.Find("Win1");

                var page = new Page();
                _pages[2] = page;

                page._root = pageRootTrans.gameObject;

                page._left = new AbilityWindow(InfoMessageWindowType.Default);
                page._left.Initialize(pageRootTrans.Find("Left"), page);

                page._right = new AbilityWindow(InfoMessageWindowType.Default);
                page._right.Initialize(pageRootTrans.Find("Right"), page);

                SwipeScrollPanel swipePanel = pageRootTrans.Find("SwipePanel").GetComponent<SwipeScrollPanel>();
                swipePanel.OnDetectSwipeLeft += (LeanFinger finger) =>
                {
                    OnClickRightArrow();
                };
                swipePanel.OnDetectSwipeRight += (LeanFinger finger) =>
                {
                    OnClickLeftArrow();
                };
            }

            // *****SpecialWindow
            {
                Transform pageRootTrans = winTrans.Find("Win2");

                var page = new Page();
                _pages[3] = page;

                page._root = pageRootTrans.gameObject;

                page._left = new SpecialWindow(InfoMessageWindowType.Default);
                page._left.Initialize(pageRootTrans.Find("Left"), page);

                page._right = new SpecialWindow(InfoMessageWindowType.Default);
                page._right.Initialize(pageRootTrans.Find("Right"), page);

                SwipeScrollPanel swipePanel = pageRootTrans.Find("SwipePanel").GetComponent<SwipeScrollPanel>();
                swipePanel.OnDetectSwipeLeft += (LeanFinger finger) =>
                {
                    OnClickRightArrow();
                };
                swipePanel.OnDetectSwipeRight += (LeanFinger finger) =>
                {
                    OnClickLeftArrow();
                };
            }

            // *****FaceWindow
            {
                Transform pageRootTrans = winTrans.Find("Win3");

                var page = new Page();
                // Face goes to index 0 even though its object is Win3.
                _pages[0] = page;

                page._root = pageRootTrans.gameObject;

                page._left = new FaceWindow();
                page._left.Initialize(pageRootTrans.Find("Left"), page);

                page._right = new FaceWindow();
                page._right.Initialize(pageRootTrans.Find("Right"), page);

                SwipeScrollPanel swipePanel = pageRootTrans.Find("SwipePanel").GetComponent<SwipeScrollPanel>();
                swipePanel.OnDetectSwipeLeft += (LeanFinger finger) =>
                {
                    OnClickRightArrow();
                };
                swipePanel.OnDetectSwipeRight += (LeanFinger finger) =>
                {
                    OnClickLeftArrow();
                };
            }

            {
                var btn = winTrans.Find("LeftArrow").GetComponent<UIButton>();
                btn.onClick.SetListener(OnClickLeftArrow);
            }
            {
                var btn = winTrans.Find("RightArrow").GetComponent<UIButton>();
                btn.onClick.SetListener(OnClickRightArrow);
            }

            _busyIndicator = new BusyIndicator(winTrans.Find("Wait"));

            _debugPanelRoot = _rootTrans.Find("DebugPanel");
            _debugPanelRoot.gameObject.SetActive(false);
        }

        protected override void OnOpen()
        {
            _leftPlayerData = null;
            _rightPlayerData = null;
            // Drops the previous role's close listener. Each coroutine installs its own once it
            // starts.
            _closeButton._button.onClick.RemoveAllListeners();
            _battleRandomSeed = 0;
            _closeWithoutDestroyBLESys = false;

            // StartParamの情報をもとに、左のプレイヤーが自分なのか、右のプレイヤーが自分なのか

            _busyIndicator.Reset();

            if (startParam.host == true)
            {
                // 1人目
                // こちらが先に呼ばれる
                _nextButton.SetActive(true);
                // Shown but disabled until a guest joins and the host sequence reaches 2.
                _nextButton.SetInteractive(false);

                _leftTitle.text = LTX.Areana_PvP_Room_Me;
                _rightTitle.text = LTX.Areana_PvP_Room_Opponent;

                _leftPlayerData = startParam.hostPlayerData;
                // Stays empty until the join callback in CoUpdateHost fills it.
                _rightPlayerData = null;

                _coUpdateHost = StartCoroutine(CoUpdateHost(), false);
            }
            else
            {
                // 2人目
                // 1人目がスキャンして、対戦ルームに入ることを決定したときに呼ばれる
                _nextButton.SetActive(false);

                _leftTitle.text = LTX.Areana_PvP_Room_Opponent;
                _rightTitle.text = LTX.Areana_PvP_Room_Me;

                _leftPlayerData = startParam.hostPlayerData;
                // The guest already has both players, so both pages fill immediately.
                _rightPlayerData = startParam.guestPlayerData;

                _coUpdateGuest = StartCoroutine(CoUpdateGuest(), false);
            }

            _messageRoot.SetActive(false);
            _currentWindow = WindowType.MaxNum;
            // Runs after the player data is assigned, so the first Face page draws both sides.
            ChangeWindow(WindowType.Face);
        }

        protected override void OnClose()
        {
            if (_closeWithoutDestroyBLESys == false)
            {
                // Skipped on guest exits that return to room select with the BLE system still in
                // use.
                BLESystem.DestroyInstance();
            }
            // The guest exit paths copy guestPlayerData to VsRoomSelect before calling ChangeUI,
            // since this clear wipes it.
            startParam.Clear();
            StopUpdateHostCoroutine();
            StopUpdateGuestCoroutine();
        }

        /// <summary>
        /// The null check lets this run twice, from the close listener and again from OnClose,
        /// without stopping anything stale.
        /// </summary>
        void StopUpdateHostCoroutine()
        {
            if (_coUpdateHost == null)
            {
                return;
            }
            StopCoroutine(_coUpdateHost);
            _coUpdateHost = null;
        }

        /// <summary>
        /// Host state machine driven by _hostSequence. State 0 waits for the room to be ready while
        /// a cancelable dialog is open. State 1 waits for a guest. State 2 waits for Next and drops
        /// back to 1 if the guest leaves. State 3 sends the seed.
        /// </summary>
        IEnumerator CoUpdateHost()
        {
            BLEHostSystem.CreateInstance();
            BLEHostSystem bleSys = BLEHostSystem.instance;
            bool readyToAcceptJoin = false;
            // The three callbacks run on room ready, guest join and guest leave. The last two
            // refresh the right page and show a message.
            bleSys.CreateRoom(
                new BLEHostSystem.CreateRoomParam(
                    _leftPlayerData
                    , () => { readyToAcceptJoin = true; }
                    , (rightPlayerData) => {
                        _rightPlayerData = rightPlayerData;
                        UpdateRightPageUI();
                        SetMessage(LTX.Areana_PvP_Room_JoinGuest);
                    }
                    , () => {
                        _rightPlayerData = null;
                        UpdateRightPageUI();
                        SetMessage(LTX.Areana_PvP_Room_LeaveGuest);
                    }
                )
            );

            // Closing as host goes back to mode select. Because _closeWithoutDestroyBLESys stays
            // false, OnClose destroys the BLE system.
            _closeButton._button.onClick.SetListener(() =>
            {
                ChangeUI("VsModeSelect", false);
                StopUpdateHostCoroutine();
            });
            // While in state 0, a Yes result on this dialog means the user chose its Cancel
            // button.
            DialogWindow.OpenYes(LTX.Areana_PvP_Room_Construction, LTX.Common_Cancel);

            _hostSequence = 0;

            // Set by the Next button and consumed only in state 2. It is reset on entering state 2
            // so an earlier click does not count.
            bool clickNext = false;
            _nextButton._button.onClick.SetListener(() => { clickNext = true; });

            while (true)
            {
                // Checked before any state on every frame. Any error shows a dialog, leaves to
                // mode select and ends the coroutine.
                string bleErrorMessage = BLESystem.GetError();
                if (bleErrorMessage != null)
                {
                    Debug.LogWarning("VsRoom: ErrorOccured: " + bleErrorMessage);
                    DialogWindow.OpenYes(LTX.Areana_PvP_Room_ErrorBLE, LTX.Common_OK);
                    ChangeUI("VsModeSelect", false);
                    yield break;
                }

                // The spinner animates only from this loop; the guest coroutine never ticks it.
                _busyIndicator.Update();

                switch (_hostSequence)
                {
                    case 0:
                        {
                            if (DialogWindow.result == DialogWindow.Result.Yes)
                            {
                                ChangeUI("VsModeSelect", false);
                                yield break;
                            }

                            if (readyToAcceptJoin == true)
                            {
                                Debug.Log("VsRoom: readyToAcceptJoin");
                                // Closes the room construction dialog once the room can accept a
                                // guest.
                                DialogWindow.Close();

                                _hostSequence = 1;
                            }
                        }
                        break;

                    case 1:
                        {
                            // Runs every frame while no guest is present, keeping the spinner
                            // requested and Next disabled.
                            _busyIndicator.Appear();
                            _nextButton.SetInteractive(false);

                            if (_rightPlayerData == null)
                            {
                                break;
                            }

                            _hostSequence = 2;
                            _busyIndicator.Disappear();
                            _nextButton.SetInteractive(true);
                            clickNext = false;

                            SetInfoMessage(LTX.Areana_PvP_Room_HostWaitBattle);
                        }
                        break;

                    case 2:
                        {
                            if (_rightPlayerData == null)
                            {
                                _hostSequence = 1;
                                break;
                            }

                            if (clickNext == true)
                            {
                                clickNext = false;
                                // Disabling Next here keeps a second click from starting another
                                // send.
                                _nextButton.SetInteractive(false);
                                _hostSequence = 3;
                            }
                        }
                        break;

                    case 3:
                        {
                            // ランダムシードを送信して、開始
                            _battleRandomSeed = UnityEngine.Random.Range(1, int.MaxValue);

                            // Range with int arguments excludes the upper bound, so the seed falls
                            // between 1 and int.MaxValue minus 1 and is never 0. On success the
                            // battle loads; on failure an error shows and the sequence returns to
                            // 2 with Next enabled again.
                            bleSys.GotoBattle(
                                _battleRandomSeed
                                , (result_) =>
                                {
                                    Debug.LogFormat("VsRoom: GotoBattle sequence got finish with: {0}", result_);
                                    if (result_ == true)
                                    {
                                        ChangeSceneToBattle();
                                        StopUpdateHostCoroutine();
                                    }
                                    else
                                    {
                                        DialogWindow.OpenYes(LTX.Areana_PvP_Room_ErrorStartBattle, LTX.Common_OK);
                                        _nextButton.SetInteractive(true);
                                        _hostSequence = 2;
                                    }
                                }
                            );
                            // Moves the sequence from 3 to 4, a value no case handles, so later
                            // frames run only the error check and the spinner.
                            ++_hostSequence;
                        }
                        break;
                }

                yield return null;

            }
        }

        void StopUpdateGuestCoroutine()
        {
            if (_coUpdateGuest == null)
            {
                return;
            }
            StopCoroutine(_coUpdateGuest);
            _coUpdateGuest = null;
        }

        /// <summary>
        /// Guest loop: every frame it checks for BLE errors and host disconnection, then waits for
        /// the host to start the battle with a nonzero seed.
        /// </summary>
        IEnumerator CoUpdateGuest()
        {
            // Uses the existing guest instance; unlike the host path, nothing is created here.
            BLEGuestSystem bleSys = BLEGuestSystem.instance;

            // Leaving as guest exits the room but keeps the BLE system. It also hands the local
            // player's data back to VsRoomSelect before switching to that screen.
            _closeButton._button.onClick.SetListener(() =>
            {
                BLEGuestSystem.instance.LeaveRoom(startParam.peripheralId);
                _closeWithoutDestroyBLESys = true;
                UIAreana_VsRoomSelect.startParam.scanPlayerData = startParam.guestPlayerData;
                ChangeUI("VsRoomSelect", false);
                StopUpdateGuestCoroutine();
            });

            SetInfoMessage(LTX.Areana_PvP_Room_GuestWaitBattle);

            int seq = 0;

            while (true)
            {
                string bleErrorMessage = BLESystem.GetError();
                if (bleErrorMessage != null)
                {
                    Debug.LogWarning("VsRoom: ErrorOccured: " + bleErrorMessage);
                    DialogWindow.OpenYes(LTX.Areana_PvP_Room_ErrorBLE, LTX.Common_OK);
                    ChangeUI("VsModeSelect", false);
                    yield break;
                }

                // When the host drops, the guest returns to room select the same way the close
                // button does, with the BLE system kept.
                if (bleSys.IsConnected(startParam.peripheralId) == false)
                {
                    DialogWindow.OpenYes(LTX.Areana_PvP_Room_HostDiscconect, LTX.Common_OK);
                    _closeWithoutDestroyBLESys = true;
                    UIAreana_VsRoomSelect.startParam.scanPlayerData = startParam.guestPlayerData;
                    ChangeUI("VsRoomSelect", false);
                    yield break;
                }

                // バトル開始
                switch (seq)
                {
                    case 0:
                        {
                            // The out argument writes the received seed straight into the field
                            // that ChangeSceneToBattle reads, so both sides use the same value.
                            if (bleSys.IsBattleStarted(startParam.peripheralId, out _battleRandomSeed) == true && _battleRandomSeed != 0)
                            {
                                // Stops BLE event handling before the scene change.
                                BLEGuestSystem.instance.UnlistenBLEEvents();
                                ChangeSceneToBattle();
                                ++seq;
                                StopUpdateGuestCoroutine();
                                yield break;
                            }
                        }
                        break;
                }
                yield return null;
            }
        }

        /// <summary>
        /// Needs both player records to be non-null. The host reaches this only after a guest is
        /// present, and the guest has both from startParam.
        /// </summary>
        void ChangeSceneToBattle()
        {
            // The sex value, cast to Sex, selects the character file name.
            BattleCtrl.startParam._playerCharaID = AppPath.ShortFilename_PlayerCharaSPA((Sex)_leftPlayerData.sex);
            BattleCtrl.startParam._playerRod = _leftPlayerData.rod;
            BattleCtrl.startParam._playerAcce = (Accessory)_leftPlayerData.acce1;
            BattleCtrl.startParam._playerDraonData = _leftPlayerData.dragon.data;

            BattleCtrl.startParam._enemyCharaID = AppPath.ShortFilename_PlayerCharaSPA((Sex)_rightPlayerData.sex);
            BattleCtrl.startParam._enemyRod = _rightPlayerData.rod;
            BattleCtrl.startParam._enemyAcce = (Accessory)_rightPlayerData.acce1;
            // The enemy side gets an array holding only the opponent's one dragon.
            BattleCtrl.startParam._enemyDragonDataArray = new DragonData[]{
                _rightPlayerData.dragon.data,
            };

            BattleCtrl.startParam._autoBattle = true;
            BattleCtrl.startParam._randomSeed = _battleRandomSeed;
            BattleCtrl.startParam._sceneCaller = BattleSceneCaller.PvP;
            // Tells the battle which side is local: Left for the host and Right for the guest.
            BattleCtrl.startParam._localPlayerSide = startParam.host ? Side.Left : Side.Right;

            App.SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(
                SceneName.Battle
                , true
                );
        }

        void SetMessage(string msg)
        {
            _messageRoot.SetActive(true);
            _messageText.text = msg;
        }

        void OnClickLeftArrow()
        {
            Debug.Log("OnClickLeftArrow:" + Time.frameCount);
            // Steps back one page and wraps from Face to Special; for example, Status (1) goes to
            // Face (0).
            ChangeWindow(_currentWindow == WindowType.Face ? WindowType.Special : _currentWindow - 1);
        }

        void OnClickRightArrow()
        {
            Debug.Log("OnClickRightArrow:" + Time.frameCount);
            // Steps forward with a modulo, so Special (3) goes to (3+1) % 4 = 0, which is Face.
            ChangeWindow((WindowType)(((int)_currentWindow + 1) % (int)WindowType.MaxNum));
        }

        /// <summary>
        /// Returns early if the page is already shown. Otherwise it hides every other page, shows
        /// the chosen one and redraws both sides from the current player data.
        /// </summary>
        void ChangeWindow(WindowType winType)
        {
            if (_currentWindow == winType)
            {
                return;
            }
            _currentWindow = winType;

            for (int i = 0; i < (int)WindowType.MaxNum; ++i)
            {
                if (i == (int)winType)
                {
                    continue;
                }
                _pages[i].SetActive(false);
            }

            _pages[(int)winType].SetActive(true);

            UpdateLeftPageUI();
            UpdateRightPageUI();
        }

        void UpdateLeftPageUI()
        {
            UpdatePageWindow(_pages[(int)_currentWindow]._left, _leftPlayerData);
        }

        void UpdateRightPageUI()
        {
            UpdatePageWindow(_pages[(int)_currentWindow]._right, _rightPlayerData);
        }
        /// <summary>
        /// Hides the window when there is no player or no dragon, such as the host's right side
        /// before a guest joins. Otherwise it opens the window with the dragon's data, and a
        /// FaceWindow also shows that dragon's battle result.
        /// </summary>
        static void UpdatePageWindow(Window win, BLESystem.PlayerData playerData)
        {
            if(playerData == null || playerData.dragon == null)
            {
                win.SetActive(false);
            }
            else
            {
                var dragonData = playerData.dragon.data;

                win.SetActive(true);
                win.Open(dragonData);

                if(win is FaceWindow)
                {
                    (win as FaceWindow).SetBattleResult(playerData.dragon.battleResult, true);
                }
            }
        }
    }
}
