/*
 * Runs the world scene. OnSystemReady registers its UI layers and stand points once, and the first
 * start builds the player's and enemy's dragon models, which later starts reuse. Each start hides
 * both dragons, clears characters and chooses a path: the result layers for a finished adventure,
 * a story episode, the default layer, or the map layer when the game was opened through a URL
 * scheme. The static startParam carries that URL scheme into the scene and is cleared in
 * OnEndScene, and after start each tick only the player's dragon model is updated.
 */
using UnityEngine;
using DG.Tweening;
using App;

namespace App
{
    using MasterData = App.MasterData;

    namespace World
    {
        // ========================================================================================================= //

        public class WorldCtrl : SceneCtrl
        {
            public class StartParam
            {
                public string _urlScheme;

                public StartParam()
                {
                    Clear();
                }
                public void Clear()
                {
                    _urlScheme = null;
                }
            }
            /// <summary>
            /// Static, so it can be filled before the world scene starts and outlives any single
            /// WorldCtrl instance.
            /// </summary>
            public static WorldCtrl.StartParam startParam = new WorldCtrl.StartParam();
            
            public const string UILayer_Default = "Default";
            public const string UILayer_Multi = "Multi";
            public const string UILayer_UseMap = "UseMap";
            public const string UILayer_GetMap = "GetMap";
            public const string UILayer_DetailDialog = "DetailDialog";
            public const string UILayer_Result = "Result";
            public const string UILayer_ResultDetail = "ResultDetail";

            DragonModel _myDragonModel;
            public DragonModel myDragonSpriteCtrl { get { return _myDragonModel; } }
            DragonModel _enemyDragonModel;
            public DragonModel enemyDragonSpriteCtrl { get { return _enemyDragonModel; } }
            SimpleBreederCtrl _breederCtrl;
            public SimpleBreederCtrl breederCtrl { get { return _breederCtrl; } }
            
            public override SceneName sceneName { get { return SceneName.World; } }

            protected override void OnSystemReady()
            {
                uiCtrl.Initialize(this, transform.Find("UIRoot"));
                uiCtrl.Register(UILayer_Default, new UIWorld_Default());
                uiCtrl.Register(UILayer_Multi, new UIWorld_Multi());
                uiCtrl.Register(UILayer_UseMap, new UIWorld_UseMap());
                uiCtrl.Register(UILayer_GetMap, new UIWorld_GetMap());
                uiCtrl.Register(UILayer_DetailDialog, new UIWorld_DetailDialog());
                uiCtrl.Register(UILayer_Result, new UIWorld_Result());
                uiCtrl.Register(UILayer_ResultDetail, new UIWorld_ResultDetail());

                InitializeCharaStandPoints(transform.Find("SpriteRoot/Objects/Chara"));
            }

            public override void OnStartScene(SceneStartCause startCause)
            {
                SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetSeqWinText(LTX.World_SeqWin);
                SingletoneMonoBehaviour<HeaderUICtrl>.instance.RegisterButtonsUI(uiCtrl);
                
                // The dragon models are built only on the first startup; the SetActive calls below
                // and the per-tick update rely on that first start having happened.
                if (startCause == SceneStartCause.FirstStartup)
                {
                    // ドラゴン類を生成
                    Transform trans = transform.Find("SpriteRoot/MyDragon");
                    _myDragonModel = new DragonModel(trans, DragonModel.Mode.Result);
                    _breederCtrl = trans.GetComponentInChildren<SimpleBreederCtrl>();
                    Transform trans2 = transform.Find("SpriteRoot/EnDragon");
                    _enemyDragonModel = new DragonModel(trans2, DragonModel.Mode.Result);
                }

                _myDragonModel.SetActive(false);
                _enemyDragonModel.SetActive(false);

                // キャラ全削除
                RemoveAllChara();
                
                // 冒険終了後の結果表示
                if (GameData.current.advData.IsGoingAndFinished())
                {
                    // 結果表示しなければならない
                    var num = GameData.current.advData.GetFinishedDestinationNum();
                    // With nothing to show, the result is closed and saved at once and the default
                    // layer is shown instead.
                    if (num > 0)
                    {
                        SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetVisibilityButtons(false);
                        uiCtrl.Change(UILayer_Result);
                    }
                    else
                    {
                        // 表示できるものがなかった
                        GameData.current.advData.FinishResult();
                        GameData.Save();

                        // メニューにもどる
                        uiCtrl.Change(UILayer_Default);
                    }
                }
                else
                {
                    // Event characters are placed only when no finished adventure is waiting for
                    // its result screen.
                    SetupHappenEventChara();

                    // A missing or whitespace-only URL scheme means a normal entry; any other
                    // value goes straight to the map layer.
                    if (StringExtension.IsNullOrWhiteSpace(startParam._urlScheme))
                    {
                        if (SingletoneMonoBehaviour<StorySystem>.instance.TryPlayEpisode(MasterEnum.Episode.Episode_Adventure1, true, true))
                        {
                            denyAutoStartSceneFadeIN = true;
                        }
                        else if (GameData.current.storyProgress == StoryProgress.PlayAdv
                                 && SingletoneMonoBehaviour<StorySystem>.instance.TryPlayEpisode(MasterEnum.Episode.Episode_Adventure2, true, true))
                        {
                            GameData.current.storyProgress = StoryProgress.GotoAreana;
                            denyAutoStartSceneFadeIN = true;
                        }
                        else if (SingletoneMonoBehaviour<StorySystem>.instance.TryPlayableEpisode())
                        {
                            // Each played episode takes over the fade-in, so the automatic scene
                            // fade is suppressed.
                            denyAutoStartSceneFadeIN = true;
                        }
                        else
                        {
                            // With no episode to play, the arena menu is marked while the story
                            // points there.
                            if (GameData.current.storyProgress == StoryProgress.GotoAreana)
                            {
                                SingletoneMonoBehaviour<FooterUICtrl>.instance.GetMenuButton(FooterMenu.Areana).SetTapArrow();
                            }

                            uiCtrl.Change(UILayer_Default);
                        }
                    }
                    else
                    {
                        // 外部からURLスキームでゲーム開始
                        uiCtrl.Change(UILayer_GetMap);
                    }
                }
            }

            /// <summary>
            /// Clears the start request before the base class runs its own end-of-scene work.
            /// </summary>
            public override void OnEndScene()
            {
                startParam.Clear();
                base.OnEndScene();
            }
            protected override void OnAfterSceneStartTick()
            {
                _myDragonModel.OnUpdate();
            }
        }

        // ========================================================================================================= //
    }
}
