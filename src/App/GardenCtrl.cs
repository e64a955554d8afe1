/*
 * Runs the garden scene. OnSystemReady registers the UI layers and caches scene transforms once.
 * OnStartScene then rebuilds the characters on every entry and decides what to show: a story
 * episode, the contract screen before a dragon exists, or, once contracted, the default layer or
 * the farewell layer when no turns remain. The static startParam carries requests from outside the
 * scene (a URL notification, an episode to play) and is cleared in OnEndScene, so each request
 * lasts one visit. Coroutines play the turn-gain popup, the breeder swap dialog and the lucky-box
 * reward, with the lucky events read from and marked in the saved event data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

namespace App
{

    namespace Garden
    {
        // ========================================================================================================= //

        public class GardenCtrl : SceneCtrl
        {
            /// <summary>
            /// Values are stand-point indices passed to SetupChara; index 4 has no name, and P6 = 5
            /// is the base for the four event characters at positions 5 to 8.
            /// </summary>
            public enum CharaPosition
            {
                P1 = 0,
                P2,
                P3,
                P4,
                P6 = 5,
            }
            
            /// <summary>
            /// Filled in by callers before the scene starts and reset by Clear in OnEndScene, so a
            /// request is acted on for one scene visit at most.
            /// </summary>
            public class StartParam
            {
                public bool _notifiyOpenURL;
                public MasterEnum.Episode _playEpisode;

                public StartParam()
                {
                    Clear();
                }
                public void Clear()
                {
                    _notifiyOpenURL = false;
                    _playEpisode = MasterEnum.Episode.None;
                }
            }
            /// <summary>
            /// Static, so it outlives any single GardenCtrl instance and can be written while the
            /// garden scene is not running.
            /// </summary>
            public static GardenCtrl.StartParam startParam = new GardenCtrl.StartParam();
            
            public const string UILayer_Default = "Default";
            public const string UILayer_Contract = "Contract";
            public const string UILayer_ContractMain = "ContractMain";
            public const string UILayer_ContractNameInput = "ContractNameInput";
            public const string UILayer_Skinship = "Skinship";
            public const string UILayer_Status = "Status";
            public const string UILayer_Breeder = "Breeder";
            public const string UILayer_Equip = "Equip";
            public const string UILayer_Inventory = "Inventory";
            public const string UILayer_UseItemFood = "UseItemFood";
            public const string UILayer_UseItemAbility = "UseItemAbility";
            public const string UILayer_UseItemSpecial = "UseItemSpecial";
            public const string UILayer_Shop = "Shop";
            public const string UILayer_Bye = "Bye";
            public const string UILayer_Diff = "Diff";

            Transform       _dragonContractStayPos;
            public Transform dragonContractStayPos { get { return _dragonContractStayPos; } }
            Transform       _objectsRoot;
            public Transform objectsRoot { get { return _objectsRoot; } }
            SimpleBreederCtrl   _standBreeder;
            /// <summary>
            /// Parallel to _placedContractInstances: entry i holds the locator named "P{i+1}" and
            /// the instance placed on it, and the inventory slot for that entry is i + 1.
            /// </summary>
            Transform[]         _contractItemLocators;
            CharaSetup.Instance[] _placedContractInstances;
            GameObject      _turnAddRoot;
            Transform       _turnAddPosRoot;
            Text            _turnAddText;
            Image           _turnAddImage;

            GameObject      _signBordObj;

            public override SceneName sceneName { get { return SceneName.Garden; } }
            
            /// <summary>
            /// Called once; objectsRoot reads _objectsRoot, so the assignment below has to come
            /// before the Find calls that use the property.
            /// </summary>
            protected override void OnSystemReady()
            {
                _objectsRoot = transform.Find("SpriteRoot/Objects");

                uiCtrl.Initialize(this, transform.Find("UIRoot"));
                uiCtrl.Register(UILayer_Default, new UIGarden_Default());
                uiCtrl.Register(UILayer_Contract, new UIGarden_Contract());
                uiCtrl.Register(UILayer_ContractMain, new UIGarden_ContractMain());
                uiCtrl.Register(UILayer_ContractNameInput, new UIGarden_ContractNameInput());
                uiCtrl.Register(UILayer_Status, new UIGarden_Status());
                uiCtrl.Register(UILayer_Breeder, new UIGarden_Breeder());
                uiCtrl.Register(UILayer_Bye, new UIGarden_Bye());
                uiCtrl.Register(UILayer_Diff, new UIGarden_Diff());
                uiCtrl.Register(UILayer_Inventory, new UIGarden_Inventory());
                uiCtrl.Register(UILayer_UseItemFood, new UIGarden_UseItemFood());
                uiCtrl.Register(UILayer_UseItemAbility, new UIGarden_UseItemAbility());
                uiCtrl.Register(UILayer_UseItemSpecial, new UIGarden_UseItemSpecial());
                uiCtrl.Register(UILayer_Shop, new UIGarden_Shop());
                uiCtrl.Register(UILayer_Equip, new UIGarden_Equip());

                _dragonContractStayPos = objectsRoot.Find("ContractDragonPos");

                InitializeCharaStandPoints(_objectsRoot.Find("Chara"));
                {
                    var items = objectsRoot.Find("Items");
                    // Both arrays are sized from the Items child count; with three children the
                    // locators P1, P2 and P3 are looked up.
                    _contractItemLocators = new Transform[items.childCount];
                    _placedContractInstances = new CharaSetup.Instance[items.childCount];
                    for (var i = 0; i < items.childCount; i++)
                    {
                        _contractItemLocators[i] = items.Find($"P{i + 1}");
                    }
                }

                _turnAddRoot = uiCtrl.uiRoot.Find("TurnAdd").gameObject;
                _turnAddPosRoot = _turnAddRoot.transform.Find("Icon");
                _turnAddText = _turnAddPosRoot.GetComponentInChildren<Text>(true);
                _turnAddImage = _turnAddPosRoot.GetComponent<Image>();
                // Kept hidden until CoTurnAddAnimation shows it and hides it again when its tween
                // ends.
                _turnAddRoot.SetActive(false);
            }
            
            public override void OnStartScene(SceneStartCause startCause)
            {
                // On later visits the cached breeder is dropped, so SetupBreederRod does nothing
                // until the contracted path below picks the breeder again.
                if (startCause == SceneStartCause.SecondTimeOnwards)
                {
                    _standBreeder = null;
                }
                
                SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetSeqWinText(LTX.Garden_SeqWin);
                SingletoneMonoBehaviour<HeaderUICtrl>.instance.RegisterButtonsUI(uiCtrl);

                // キャラ全削除
                RemoveAllChara();
                
                // No dragon yet: the dragon is hidden and either the first contract episode takes
                // over (and handles the fade-in itself) or the regular characters and contract
                // screen are shown.
                if (GameDataManager.gameData.currentDragon == null)
                {
                    // 契約前
                    Debug.Log("Dargon not contracted");
                    SingletoneMonoBehaviour<GardenDragonCtrl>.instance.dragonModel.SetVisibility(false);

                    if (SingletoneMonoBehaviour<StorySystem>.instance.TryPlayEpisode(MasterEnum.Episode.Episode_Contract1, true, true))
                    {
                        denyAutoStartSceneFadeIN = true;
                    }
                    else
                    {
                        SetupRegularCharacters(false);

                        // 契約画面
                        uiCtrl.Change(UILayer_Contract);
                    }
                }
                else
                {
                    // 契約後
                    Debug.Log("Dargon under contract");
                    
                    OnStartScene_WhenContracted();
                }

                // 黒字/赤字イベントキャラ
                SetLuckiesOrBlackies(SingletoneMonoBehaviour<GardenDragonCtrl>.instance.dragonModel.GetVisibility());
            
                // ガチャURLからきた
                if (startParam._notifiyOpenURL)
                {
                    SingletoneMonoBehaviour<NotificationUICtrl>.instance.AppearGetMap();
                    // Reset after showing so the notification appears only once per request.
                    startParam._notifiyOpenURL = false;
                }

                {
                    // 看板
                    if (_signBordObj == null)
                    {
                        // Looked up once and cached; later visits reuse the same object.
                        _signBordObj = objectsRoot.Find("Signboard").gameObject;
                    }

                    if (GameData.current.advData.goingOn)
                    {
                        // When the scene is restarted by the story system during an adventure, the
                        // signboard's active state and touch action are left untouched here.
                        if (startCause != SceneCtrl.SceneStartCause.RestartByStorySystem)
                        {
                            _signBordObj.SetActive(true);

                            _signBordObj.GetComponent<TouchRect>().SetAction(() => 
                            {
                                SingletoneMonoBehaviour<StorySystem>.instance.InstantPlay(MasterEnum.Person.Person_004, LTX.Garden_SignboardMsg);
                            });
                        }
                    }
                    else
                    {
                        _signBordObj.SetActive(false);
                    }
                }

                // Points the player at the adventure menu while the story is waiting for that
                // step.
                if (GameData.current.storyProgress == StoryProgress.GotoAdvScene)
                {
                    SingletoneMonoBehaviour<FooterUICtrl>.instance.GetMenuButton(FooterMenu.Adventure).SetTapArrow();
                }
            }

            /// <summary>
            /// Called from OnStartScene when a dragon exists. A playable story episode takes
            /// priority and hides the dragon; otherwise the dragon, characters, stand breeder and
            /// contract items are placed before the UI layer is chosen.
            /// </summary>
            public void OnStartScene_WhenContracted()
            {
                SetupHappenEventChara();

                if (SingletoneMonoBehaviour<StorySystem>.instance.TryPlayableEpisode())
                {
                    Debug.Log("Play PlayableEpisode");
                    
                    SingletoneMonoBehaviour<GardenDragonCtrl>.instance.dragonModel.SetVisibility(false);
                    denyAutoStartSceneFadeIN = true;
                }
                else
                {
                    Debug.Log("Normal sequence");
                    {
                        // 冒険中ならドラゴンを出さない
                        if (GameData.current.advData.goingOn)
                        {
                            SingletoneMonoBehaviour<GardenDragonCtrl>.instance.dragonModel.SetVisibility(false);
                        }
                        else
                        {
                            SingletoneMonoBehaviour<GardenDragonCtrl>.instance.dragonModel.SetVisibility(true);
                            SingletoneMonoBehaviour<GardenDragonCtrl>.instance.dragonModel.ChangeRace(GameData.current.currentDragon.race);
                            SingletoneMonoBehaviour<GardenDragonCtrl>.instance.SetTouchEnable(true);
                        }
                    }
                    
                    // The waiting breeder can be tapped to swap only when no adventure is running
                    // and the tutorial is done.
                    SetupRegularCharacters(!GameData.current.advData.goingOn && GameData.current.storyProgress == StoryProgress.DoneTutorial);
                    
                    // Position 1 is P2, where SetupRegularCharacters has just placed the active
                    // breeder, so that call must come first for the lookup to find a breeder.
                    const int HakunetsuRoomPosition = 1;
                    _standBreeder = GetCharaBreederCtrl(HakunetsuRoomPosition);
                    _standBreeder.SetVisibility(!GameData.current.advData.goingOn);
                    
                    {
                        // 契約アイテム表示
                        for (var i = 0; i < _contractItemLocators.Length; i++)
                        {
                            var contractItemID = GameData.current.inventory.GetPutContractItem(i + 1);
                            if (contractItemID == MasterEnum.ContractItem.None) continue;

                            var contractItemData = MasterData.ContractItem.Select(contractItemID);

                            if (_placedContractInstances[i].go != null)
                            {
                                if (_placedContractInstances[i].spaName == contractItemData.SPA)
                                    continue;
                                
                                CharaSetup.Remove(ref _placedContractInstances[i]);
                            }

                            var setupInfo = new CharaSetupInfo(
                                type: CharaType.SizeM,
                                spaName: contractItemData.SPA,
                                shadow: false
                                );

                            CharaSetup.Setup(ref setupInfo, _contractItemLocators[i], ref _placedContractInstances[i]);
                        }
                    }

                    // The && skips TryPlayEpisode when nothing was requested; the request is
                    // cleared only when the episode actually plays, and otherwise the turn check
                    // below still runs.
                    if (startParam._playEpisode != MasterEnum.Episode.None
                        && SingletoneMonoBehaviour<StorySystem>.instance.TryPlayEpisode(startParam._playEpisode, true, true))
                    {
                        startParam._playEpisode = MasterEnum.Episode.None;
                    }
                    else if (GameData.current.currentDragon.GetRemainTurn() == 0
                             && !GameData.current.advData.goingOn)
                    {
                        // タマゴがなくなった
                        uiCtrl.Change(UILayer_Bye);
                    }
                    else
                    {
                        uiCtrl.Change(UILayer_Default);
                    }
                }
            }

            /// <summary>
            /// Places the fixed cast: the active player's breeder at P2, the waiting player's
            /// breeder at P3 with a yawn and no shadow, and Person_004 at P4, nervous while its
            /// event is happening and relaxed otherwise.
            /// </summary>
            void SetupRegularCharacters(bool waitBreederTouchable)
            {
                var setupInfo = new CharaSetupInfo(CharaType.Breeder, Utility.GetActivePlayerPerson(), animName: SpriteAnim.AnimationName.Garden_Idle, shadow: true);
                SetupChara((int)CharaPosition.P2, setupInfo);

                setupInfo = new CharaSetupInfo(CharaType.Breeder, Utility.GetWaitPlayerPerson(), animName: SpriteAnim.AnimationName.Garden_Yawn, shadow: false);
                if (waitBreederTouchable)
                {
                    // The handler checks its conditions at tap time, not at setup, so a tap during
                    // an adventure or on a non-default UI layer does nothing.
                    setupInfo._onTouch = () =>
                    {
                        // 非アクティブ操舵席の操舵者に話しかけて操舵者を入れ替える選択
                        if (GameData.current.advData.goingOn)
                            return;

                        if (!uiCtrl.IsCurrentLayerDefault())
                            return;

                        StartCoroutine(CoSwitchBreeder());
                    };
                }
                SetupChara((int)CharaPosition.P3, setupInfo);

                setupInfo = new CharaSetupInfo(
                    CharaType.SizeM,
                    MasterEnum.Person.Person_004,
                    animName: GameData.current.eventData.IsPoseyEventHappeningNow() ? SpriteAnim.AnimationName.Garden_Nervous : SpriteAnim.AnimationName.Garden_Relax,
                    shadow: false);
                SetupChara((int)CharaPosition.P4, setupInfo);
            }
            /// <summary>
            /// Walks happenLuckyEventList with one cursor over the four spots, so the list is
            /// expected in ascending index order. Example: list [{index 0, consumed}, {index 2}]
            /// skips the consumed entry at i = 0, places nothing at i = 0 and 1, places the event
            /// at i = 2 and advances, and finds the list exhausted at i = 3.
            /// </summary>
            void SetLuckiesOrBlackies(bool isDragonStayGarden)
            {
                var eventData = GameData.current.eventData;
                int luckyEventsIndex = 0; // 発生リストの先頭から順に消化する
                for (int i = 0; i < 4; i++)
                {
                    // 0,1,2,3 => 位置5,6,7,8
                    var position = (int)CharaPosition.P6 + i;
                    if (isDragonStayGarden == false)
                    {
                        while (luckyEventsIndex < eventData.happenLuckyEventList.Count
                               && (eventData.happenLuckyEventList[luckyEventsIndex].consume || eventData.happenLuckyEventList[luckyEventsIndex].index < i))
                        {
                            luckyEventsIndex++;
                        }
                        // The event is captured by the touch closure below, so each spot's handler
                        // refers to its own event object.
                        var luckyEvent = (luckyEventsIndex < eventData.happenLuckyEventList.Count) ? eventData.happenLuckyEventList[luckyEventsIndex] : null;
                        if (luckyEvent != null && luckyEvent.index == i && luckyEvent.consume == false)
                        {
                            SetupChara(
                                position,
                                new CharaSetupInfo(
                                    CharaType.Lucky,
                                    MasterEnum.Person.Person_012,
                                    animName: SpriteAnim.AnimationName.Garden_Lucky1 + i,
                                    shadow: false,
                                    exclamation: true,
                                    onTouch: () =>
                                    {
                                        // CoLuckyEvent sets consume first, so a second tap while
                                        // the reward plays is ignored.
                                        if (luckyEvent.consume) return;

                                        StartCoroutine(CoLuckyEvent(position, luckyEvent));
                                    }
                                    ));
                            luckyEventsIndex++;
                        }
                    }
                    else
                    {
                        SetupChara(
                            position,
                            new CharaSetupInfo(
                                CharaType.SizeM,
                                MasterEnum.Person.Person_011,
                                animName: SpriteAnim.AnimationName.Garden_Lucky1 + i,
                                shadow: false
                                ));
                    }
                }
            }
            /// <summary>
            /// Always places the four idle Person_011 characters, matching the visible-dragon
            /// branch of SetLuckiesOrBlackies.
            /// </summary>
            public void SetBlackies()
            {
                for (int i = 0; i < 4; i++)
                {
                    var position = (int)CharaPosition.P6 + i;
                    SetupChara(
                        position,
                        new CharaSetupInfo(
                            CharaType.SizeM,
                            MasterEnum.Person.Person_011,
                            animName: SpriteAnim.AnimationName.Garden_Lucky1 + i,
                            shadow: false
                            ));
                }
            }
            /// <summary>
            /// Clears positions 5 to 8, the same spots the two methods above fill.
            /// </summary>
            public void UnsetLuckiesAndBlackies()
            {
                for (int i = 0; i < 4; i++)
                {
                    int position = (int)CharaPosition.P6 + i;
                    RemoveChara(position);
                }
            }

            /// <summary>
            /// Detaches the signboard's touch action, disables dragon touches and drops any pending
            /// start request before leaving the scene.
            /// </summary>
            public override void OnEndScene()
            {
                if (_signBordObj != null)
                {
                    _signBordObj.GetComponent<TouchRect>().SetAction(null);
                }

                SingletoneMonoBehaviour<GardenDragonCtrl>.instance.SetTouchEnable(false);

                startParam.Clear();
            }
            
            public void SetupBreederRod()
            {
                // Does nothing when no stand breeder was picked this visit, as on the pre-contract
                // path.
                if (_standBreeder == null) return;
                
                var breederCtrl = _standBreeder;
                breederCtrl.ChangeRod(GameData.current.breederData.equipRod);
            }
            public void SetupBreederAccessory()
            {
                Debug.Log("SetupBreederAccessory");
                // FindCharaPosition gives a negative value when that person is not placed, so each
                // breeder is updated only if it is on stage.
                int boyPos = FindCharaPosition(MasterEnum.Person.Person_001);
                if (0 <= boyPos)
                {
                    Debug.Log($" - boyPos:{boyPos}");
                    var breederCtrl = GetCharaBreederCtrl(boyPos);
                    breederCtrl.ChangeAccessory(GameData.current.breederData.boyEquipAcceData);
                }
                int girlPos = FindCharaPosition(MasterEnum.Person.Person_002);
                if (0 <= girlPos)
                {
                    Debug.Log($" - girlPos:{girlPos}");
                    var breederCtrl = GetCharaBreederCtrl(girlPos);
                    breederCtrl.ChangeAccessory(GameData.current.breederData.girlEquipAcceData);
                }
            }
            IEnumerator CoSwitchBreeder()
            {
                // A sex value of 0 selects the swap-to-girl message and any other value the
                // swap-to-boy one.
                var msg = 0 == (int)GameData.current.breederData.sex ? LTX.Garden_PlayerChange_Girl : LTX.Garden_PlayerChange_Boy;
                
                yield return DialogWindow.CoOpenYesNo(msg, LTX.Common_Yes, LTX.Common_Cancel, null, null);
                if (DialogWindow.result == DialogWindow.Result.No)
                {
                    yield break;
                }

                // After confirmation the sex is flipped and the garden scene is reloaded, so the
                // characters are rebuilt for the new active player.
                GameData.current.breederData.sex = Utility.GetAnotherSex(GameData.current.breederData.sex);
                SingletoneMonoBehaviour<SceneSystem>.instance.ChangeSceneAcrossBlank(SceneName.Garden, withFadeOut: true);
            }
            public void UpdatePutContractItem()
            {
                for (var i = 0; i < _contractItemLocators.Length; i++)
                {
                    var putContractItemID = GameData.current.inventory.GetPutContractItem(i + 1);

                    if (putContractItemID == MasterEnum.ContractItem.None) continue;

                    var spriteCtrl = _contractItemLocators[i].GetComponentInChildren<SpriteCtrl>();
                    if (spriteCtrl == null) continue;

                    var contractItemData = MasterData.ContractItem.Select(putContractItemID);

                    if (spriteCtrl.GetDataName() == contractItemData.SPA) continue;
                    CharaSetup.SetCharaSPA(spriteCtrl, contractItemData.SPA, spriteCtrl.GetPlayedAnimationName());
                }
            }

            public IEnumerator CoTurnAddAnimation(int addTurn, Vector3 pos)
            {
                _turnAddText.text = $"+{addTurn}";
                _turnAddRoot.SetActive(true);

                // Stops tweens left by an earlier call, so a repeated call restarts the popup
                // instead of stacking animations.
                DOTween.Kill(_turnAddPosRoot, false);
                DOTween.Kill(_turnAddText, false);
                DOTween.Kill(_turnAddImage, false);

                _turnAddPosRoot.position = pos;

                _turnAddText.color = _turnAddText.color.ZeroAlpha();
                _turnAddImage.color = _turnAddImage.color.ZeroAlpha();

                var seq = DOTween.Sequence();
                seq.Append(_turnAddText.DOFade(1.0f, 0.5f));
                seq.Join(_turnAddImage.DOFade(1.0f, 0.5f));
                // Timeline: text and icon fade in over 0 to 0.5 s while the icon rises 50 units
                // over 0 to 1.5 s; the interval then holds until 2.5 s and both fade out by 3.0 s,
                // when the root is hidden again.
                seq.Join(_turnAddPosRoot.DOMoveY(pos.y + 50, 1.5f));
                seq.AppendInterval(1.0f);
                seq.Append(_turnAddText.DOFade(0.0f, 0.5f));
                seq.Join(_turnAddImage.DOFade(0.0f, 0.5f));
                seq.OnComplete(() => _turnAddRoot.SetActive(false));

                yield return seq.WaitForCompletion();
            }
            
            public IEnumerator CoLuckyEvent(int position, EventData.LuckyEvent luckyEvent)
            {
                // Marked consumed before anything else so a repeated tap is rejected; input is off
                // and one frame passes before the box animation starts.
                luckyEvent.consume = true;
                Utility.SetEventSystemEanble(false);
                yield return null;

                // 当たりボックスのアニメーションを再生する
                GameObject go = GetCharaGameObject(position);

                Animation anim = go.GetComponent<Animation>();
                GameObject box = go.transform.Find("box").gameObject;
                GameObject boxShadow = go.transform.Find("boxShadow").gameObject;

                // 当たり箱
                box.SetActive(true);
                boxShadow.SetActive(true);
                {
                    // Clip names are numbered from 1, so event index 0 plays lucky_box_1.
                    string animName = "lucky_box_" + (luckyEvent.index + 1);
                    Debug.Log("Lucky box animation play: " + animName);
                    anim.Play(animName);
                    while (anim.isPlaying)
                    {
                        yield return null;
                    }
                }

                yield return new WaitForSeconds(1.0f);
                SingletoneMonoBehaviour<EffectManager>.instance.Play(MasterEnum.Effect.TreasureBoxOpen, box.transform.position, false);
                SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.HPHeal);

                yield return new WaitForSeconds(1.0f);

                // Input is turned back on around the reward coroutine and off again for the
                // fade-out that follows.
                Utility.SetEventSystemEanble(true);

                // Seeding with the event's stored seed makes the reward roll repeatable for that
                // event.
                UnityEngine.Random.InitState(luckyEvent.randomSeed);

                // アイテム取得
                MasterData.Event mstEvent = MasterData.Event.Select(MasterEnum.Event.Event_Luckey);
                yield return Utility.CoGetEventRewardItem(mstEvent, 0);

                Utility.SetEventSystemEanble(false);

                // フェードアウト
                yield return SingletoneMonoBehaviour<ScreenFadeSystem>.instance.CoColorOUT(Color.black, -1.0f);

                // キャラ削除
                box.SetActive(false);
                boxShadow.SetActive(false);
                // The character is removed while the screen is black, and the game is saved after
                // the consumed flag and reward are in place.
                RemoveChara(position);
                GameData.Save();
                GameData.current.eventData.UpdateHappeningEventMenuExlamation();

                // フェードイン
                yield return new WaitForSeconds(1.0f);
                yield return ScreenFadeSystem.CoFadeIN(-1.0f);
                Utility.SetEventSystemEanble(true);
            }
        }

        // ========================================================================================================= //
    }
}
