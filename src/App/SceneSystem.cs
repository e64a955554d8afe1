/*
 * Drives transitions between scenes. ChangeScene stores a ChangeSceneParam, blocks input through
 * Utility and starts CoChangeScene. That coroutine fades out, ends the current SceneCtrl, loads
 * the target scene, and sets BGM, header, footer and turn indicator from the SceneSettings table.
 * It then starts the new controller and fades in. The CommonUI and Debug scenes are loaded
 * additively on the first transition and their roots kept alive across later loads. Controllers of
 * scenes whose setting has cache set are kept in _loadedSceneCtrls and survive scene loads, so
 * returning to them skips loading.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using App;
using App.MasterData;
using App.MasterEnum;

namespace App
{
    /// シーン管理
    public class SceneSystem : SingletoneMonoBehaviour<SceneSystem>
    {
        /// 現在アクティヴなシーン
        private SceneCtrl _currentSceneCtrl;

        /// 全シーン共通のUIが読み込まれたかどうか
        private bool _commonUISceneLoaded;

        /// デバッグUIが読み込まれたかどうか
        private bool _debugSceneLoaded;

        /// シーン切り替え中かどうか
        private bool _nowChangingScene;

        /// 全シーン共通のシーン名
        public const string CommonUISceneName = "CommonUI";
        /// <summary>
        /// Name of the additively loaded debug scene, which is kept alive in the same way as the
        /// common UI.
        /// </summary>
        public const string DebugSceneName = "Debug";

        /// <summary>
        /// 現在のシーンコントローラの取得
        /// </summary>
        public static T GetCurrent<T>() where T : SceneCtrl
        {
            // Returns null when no SceneSystem exists or when the current controller isn't a T,
            // because the as cast yields null.
            if (instance == null)
            {
                return null;
            }

            return instance._currentSceneCtrl as T;
        }


        /// <summary>
        /// 現在のシーン名取得
        /// </summary>
        /// <returns></returns>
        public static SceneName GetCurrentSceneName()
        {
            if (instance == null)
            {
                return SceneName.None;
            }

            // SceneName.None covers both a missing system and the time before any controller has
            // been found.
            return instance._currentSceneCtrl != null ? instance._currentSceneCtrl.sceneName : SceneName.None;
        }

        public bool nowChangingScene
        {
            get { return _nowChangingScene; }
        }

        /// <summary>
        /// シーン切り替え要求
        /// </summary>
        /// <param name="nextScene"></param>
        /// <param name="withFadeOut"></param>
        public void ChangeScene(SceneName nextScene, bool withFadeOut = true)
        {
            // withFadeOut is inverted into withoutFadeout; the other fields keep their defaults,
            // so no turn indicator is shown.
            ChangeScene(new ChangeSceneParam { nextScene = nextScene, withoutFadeout = !withFadeOut});
        }

        public void ChangeScene(SceneName nextScene, bool withTurnIndi, int turnNum)
        {
            // This overload always fades out, since withoutFadeout stays false.
            ChangeScene(new ChangeSceneParam { nextScene = nextScene, withTurnIndicator = withTurnIndi, indicateTurnNum = turnNum });
        }

        public void ChangeScene(ChangeSceneParam param)
        {
            // 既に同じシーンの場合
            if (_currentSceneCtrl != null && _currentSceneCtrl.sceneName == param.nextScene)
            {
                // Nothing else is touched here, so input state and the changing flag stay as they
                // were.
                return;
            }

            var prevSceneName = _currentSceneCtrl != null ? _currentSceneCtrl.sceneName : SceneName.None;

            _nowChangingScene = true;
            Debug.LogFormat("ChangeScene {1} ==> {0}", param.nextScene, prevSceneName);
            // Stored before the coroutine starts because CoChangeScene reads this field instead of
            // taking a parameter.
            _changeSceneParam = param;

            // シーン変更中にシーン内の処理でシーンの復帰タスクとかが適切に動かないので変更シーン中はインプット管理
            Utility.SetEventSystemEanble(false, Utility.EventSystemSetEnableLayer.SceneSystem);

            // A new request cancels one in progress. The stopped run never reaches its end, so
            // re-enabling input and clearing the flag are left to the new run.
            if (_coChangeScene != null)
            {
                StopCoroutine(_coChangeScene);
                _coChangeScene = null;
            }
            _coChangeScene = StartCoroutine(CoChangeScene());
        }

        /// <summary>
        /// 中間シーンを捨て込んだシーン変更
        /// </summary>
        /// <param name="nextScene"></param>
        /// <param name="withFadeOut"></param>
        public void ChangeSceneAcrossBlank(SceneName nextScene, bool withFadeOut = true)
        {
            ChangeSceneAcrossBlank(new ChangeSceneParam { nextScene = nextScene, withoutFadeout = !withFadeOut });
        }
        public void ChangeSceneAcrossBlank(SceneName nextScene, bool withTurnIndi, int turnNum)
        {
            ChangeSceneAcrossBlank(new ChangeSceneParam { nextScene = nextScene, withTurnIndicator = withTurnIndi, indicateTurnNum = turnNum });
        }
        public void ChangeSceneAcrossBlank(ChangeSceneParam param)
        {
            
            // The full target is handed to BlankScene first; only the fade choice carries over to
            // the change into Blank itself.
            BlankScene.SetChangeSceneParam(param);
            ChangeScene(SceneName.Blank, !param.withoutFadeout);
        }

        /// <summary>
        /// シーンのルートゲームオブジェクトをdonotdestroy化
        /// </summary>
        /// <param name="sceneName"></param>
        private static void SetDontDestroySceneRoot(string sceneName, bool withActivateAll = false)
        {
            // Only the first loaded scene with this name is handled, then the loop breaks.
            for (var i = 0; i < SceneManager.sceneCount; i++)
            {
                var scene = SceneManager.GetSceneAt(i);

                if (scene.name != sceneName)
                {
                    continue;
                }
                var gs = scene.GetRootGameObjects();

                foreach (var g in gs)
                {
                    // DontDestroyOnLoad moves each root out of the scene, so the unload below
                    // discards the scene while its objects live on.
                    DontDestroyOnLoad(g);

                    if (withActivateAll)
                    {
                        g.SetActive(true);
                    }
                }
                SceneManager.UnloadSceneAsync(scene);

                break;
            }
        }

        // ------------------------------------------------------
        public event Action onStartScene;

        /// <summary>
        /// 入力受付状態で切り替えた後のシーンで呼び出し
        /// </summary>
        protected override void OnSystemReady()
        {
        }

        /// <summary>
        /// Defaults mean fade out and no turn indicator; the field is reset after each completed
        /// change.
        /// </summary>
        private ChangeSceneParam _changeSceneParam = new ChangeSceneParam();

        /// <summary>
        /// シーン切り替えの演出を含める
        /// </summary>
        /// <returns></returns>
        private IEnumerator CoChangeScene()
        {
            // A transition can be requested before system setup finishes; the coroutine holds here
            // until the setup flag is set.
            while (SystemObject.systemSetupDone == false)
            {
                yield return null;
            }

            if (!_changeSceneParam.withoutFadeout)
            {
                yield return ScreenFadeSystem.instance.CoImageOUT();
            }

            // システムメッセージ非表示
            if (StoryUICtrl.instance)
            {
                StoryUICtrl.instance.CloseTutorial();
            }

            if (InfoMessageUICtrl.instance)
            {
                InfoMessageUICtrl.instance.Hide();
            }

            // ダイアログが開いていれば閉じる
            if (DialogWindow.isOpen)
            {
                DialogWindow.Close();
            }

            // 終了
            if (_currentSceneCtrl != null)
            {
                Debug.Log("EndScene: " + _currentSceneCtrl.sceneName);
                // The old controller is ended and deactivated before loading. A cached one
                // survives in this inactive state and is reactivated when the player returns to
                // it.
                _currentSceneCtrl.EndScene();
                _currentSceneCtrl.gameObject.SetActive(false);
            }

            // The table is indexed by the integer value of SceneName, so enum order and table
            // order must match. Slot 0 is default(SceneSetting), which is null for this class.
            SceneSetting sceneSetting = SceneSettings[(int)_changeSceneParam.nextScene];


            // ======================================================
            /// 読み込み

            {
                // The shared scenes load in parallel and are awaited together; on later
                // transitions the list is empty and the wait loop does nothing.
                var loadOps = new List<AsyncOperation>();

                // 全シーン共通のUI
                if (!_commonUISceneLoaded)
                {
                    loadOps.Add(SceneManager.LoadSceneAsync(CommonUISceneName, LoadSceneMode.Additive));
                }

                if (!_debugSceneLoaded)
                {
                    loadOps.Add(SceneManager.LoadSceneAsync(DebugSceneName, LoadSceneMode.Additive));
                }

                // 読み込みが終わるまで待つ
                for (var i = 0; i < loadOps.Count; i++)
                {
                    while (loadOps[i].isDone == false)
                    {
                        yield return null;
                    }
                }
            }

            // シーン問わずに存在し続けるシーンを残しておく
            if (!_commonUISceneLoaded)
            {
                _commonUISceneLoaded = true;
                // Runs once: the flag stops later transitions from loading or moving CommonUI
                // again. Its roots are also activated.
                SetDontDestroySceneRoot(CommonUISceneName, true);
            }

            if (!_debugSceneLoaded)
            {
                _debugSceneLoaded = true;
                SetDontDestroySceneRoot(DebugSceneName, true);
            }

            // シーンを読み込む場合
            if (!HadSceneLoaded(_changeSceneParam.nextScene))
            {
                // Single mode unloads the other scenes, while objects moved to DontDestroyOnLoad,
                // including cached controllers and the shared UI, survive.
                yield return SceneManager.LoadSceneAsync(sceneSetting.name, LoadSceneMode.Single);
            }
            // 既にロードしているシーンの場合、工程がロードのみだとロードしない
            else
            {
                // 現在のシーンのキャッシュ設定がfalseの場合
                if (_currentSceneCtrl != null)
                {
                    // When the target is already present, the current scene is cleared by loading
                    // Dummy in Single mode unless the current scene's own setting is cached. For
                    // example, leaving Battle (cache false) for an already cached Garden loads
                    // Dummy.
                    var currentSceneSetting = SceneSettings[(int)_currentSceneCtrl.sceneName];

                    if (!currentSceneSetting.cache)
                    {
                        yield return SceneManager.LoadSceneAsync("Dummy", LoadSceneMode.Single);
                    }
                }
            }

            // ======================================================
            /// 次のシーンで再生するBGM
            if (sceneSetting.bgm != MasterEnum.BGM.None)
            {
                // BGM.None leaves the current music as it is.
                AudioManager.instance.PlayBGM(sceneSetting.bgm);
            }

            // ヘッダと外部への表示
            HeaderUICtrl.instance.SetVisibility(sceneSetting.needHeader);
            if (sceneSetting.needHeader)
            {
                HeaderUICtrl.instance.OpenWithAnim();
            }

            // Header buttons are hidden at this step on every transition, whatever the table says
            // about the header itself.
            HeaderUICtrl.instance.SetVisibilityButtons(false);

            FooterUICtrl.instance.SetVisibility(sceneSetting.needFooter);
            if (sceneSetting.needFooter)
            {
                FooterUICtrl.instance.OpenWithAnim();
            }

            // ターン表示
            if (_changeSceneParam.withTurnIndicator)
            {
                TurnIndicatorCtrl.instance.Appear(_changeSceneParam.indicateTurnNum, 0.5f);
            }

            // フッターのアクティブ項目選択
            if (sceneSetting.activeMenu != FooterMenu._None)
            {
                FooterUICtrl.instance.SetActiveSceneButton(sceneSetting.activeMenu);
            }

            // ======================================================
            /// 次のシーンセットアップ
            _currentSceneCtrl = FindSceneCtrlInScenes(_changeSceneParam.nextScene);

            if (_currentSceneCtrl != null)
            {
                // キャッシュ指定がある場合
                if (sceneSetting.cache)
                {
                    // Cached on the first arrival; later visits find the controller through
                    // _loadedSceneCtrls in both HadSceneLoaded and the lookup above.
                    _loadedSceneCtrls[(int)_changeSceneParam.nextScene] = _currentSceneCtrl;
                    DontDestroyOnLoad(_currentSceneCtrl.gameObject);
                }

                while (SystemObject.systemSetupDone == false)
                {
                    yield return null;
                }

                // The order is Initialize, clear the changing flag, activate, StartScene, then
                // onStartScene. StartTick waits until after the fade-in and the input re-enable at
                // the end.
                _currentSceneCtrl.Initialize();

                _nowChangingScene = false;
 
                if (!_currentSceneCtrl.gameObject.activeSelf)
                {
                    _currentSceneCtrl.gameObject.SetActive(true);
                }
                
                Debug.Log("StartScene: " + _currentSceneCtrl.sceneName);
                _currentSceneCtrl.StartScene();

                if (onStartScene != null)
                    onStartScene();
            }
            else
            {
                // Without a matching controller the flag is still cleared, so nowChangingScene
                // doesn't stay true.
                _nowChangingScene = false;
            }

            if (sceneSetting.fadeIN)
            {
                //既にフェードインしてないと次のシーンでフェードしない場合
                if (_currentSceneCtrl == null || !_currentSceneCtrl.denyAutoStartSceneFadeIN)
                {
                    // Skipped when the scene's setting has fadeIN false or the controller sets
                    // denyAutoStartSceneFadeIN.
                    yield return ScreenFadeSystem.CoFadeIN();
                }
            }

            /// 変更シーンパラメータクリア
            _changeSceneParam = new ChangeSceneParam();

            // Input comes back only after any fade-in has finished.
            Utility.SetEventSystemEanble(true, Utility.EventSystemSetEnableLayer.SceneSystem);

            if (_currentSceneCtrl != null)
            {
                _currentSceneCtrl.StartTick();
            }
        }

        /// <summary>
        /// シーン内に存在するシーンコントローラを検索
        /// </summary>
        /// <returns></returns>
        private SceneCtrl FindSceneCtrlInScenes()
        {
            /// 存在するシーンの中からシーンコントローラを検索
            for (var i = 0; i < SceneManager.sceneCount; i++)
            {
                var scene = SceneManager.GetSceneAt(i);

                /// シーンルート上のオブジェクトからSceneCtrlコンポーネントを検索
                var roots = scene.GetRootGameObjects();
                for (var j = 0; j < roots.Length; j++)
                {
                    // Returns the first SceneCtrl found on any root object, in scene order,
                    // whatever its sceneName.
                    var sc = roots[j].GetComponent<SceneCtrl>();
                    if (sc == null) continue;

                    return sc;
                }
            }

            return null;
        }

        /// <summary>
        /// シーン内に存在する指定名のシーンコントローラを検索
        /// </summary>
        /// <param name="findSceneName"></param>
        /// <returns></returns>
        private SceneCtrl FindSceneCtrlInScenes(SceneName findSceneName)
        {
            // Cached controllers are checked first, so a controller kept alive outside its scene
            // is still found.
            if (_loadedSceneCtrls[(int)findSceneName] != null)
            {
                return _loadedSceneCtrls[(int)findSceneName];
            }

            /// 存在するシーンの中からシーンコントローラを検索
            for (var i = 0; i < SceneManager.sceneCount; i++)
            {
                var scene = SceneManager.GetSceneAt(i);

                /// シーンルート上のオブジェクトからSceneCtrlコンポーネントを検索
                var roots = scene.GetRootGameObjects();
                for (var j = 0; j < roots.Length; j++)
                {
                    var sc = roots[j].GetComponent<SceneCtrl>();
                    if (sc == null) continue;
                    if (sc.sceneName != findSceneName) continue;

                    return sc;
                }
            }

            return null;
        }

        /// <summary>
        /// One entry per SceneName in enum order, as named by each block's comment. The 13 real
        /// entries plus the placeholder make 14, which matches the size of _loadedSceneCtrls.
        /// </summary>
        private static readonly SceneSetting[] SceneSettings =
            new[]
            {
                default(SceneSetting),

                // Boot
                new SceneSetting
                {
                    name = SceneName.Boot.ToString(),
                    needFooter = false,
                    needHeader = false,
                    needHeaderButtons = false,
                    bgm = MasterEnum.BGM.None,
                    fadeIN = false,
                    activeMenu = FooterMenu._None,
                    cache = false,
                },
			
                // Blank
                new SceneSetting
                {
                    name = SceneName.Blank.ToString(),
                    needFooter = false,
                    needHeader = false,
                    needHeaderButtons = false,
                    bgm = MasterEnum.BGM.None,
                    fadeIN = false,
                    activeMenu = FooterMenu._None,
                    cache = false,
                },

                // Home
                new SceneSetting
                {
                    name = SceneName.Garden.ToString(),
                    needFooter = true,
                    needHeader = true,
                    needHeaderButtons = true,
                    bgm = MasterEnum.BGM.ADV,
                    fadeIN = true,
                    activeMenu = FooterMenu.Garden,
                    cache = true,
                },

                // World
                new SceneSetting
                {
                    name = SceneName.World.ToString(),
                    needFooter = true,
                    needHeader = true,
                    needHeaderButtons = true,
                    bgm = MasterEnum.BGM.ADV,
                    fadeIN = true,
                    activeMenu = FooterMenu.Adventure,
                    cache = true,
                },
                
                // ADV
                new SceneSetting
                {
                    name = SceneName.ADV.ToString(),
                    needFooter = true,
                    needHeader = true,
                    needHeaderButtons = true,
                    bgm = MasterEnum.BGM.ADV,
                    fadeIN = true,
                    activeMenu = FooterMenu.Adventure,
                    cache = true,
                },

                // Arena
                new SceneSetting
                {
                    name = SceneName.Areana.ToString(),
                    needFooter = true,
                    needHeader = true,
                    needHeaderButtons = true,
                    bgm = MasterEnum.BGM.ADV,
                    fadeIN = true,
                    activeMenu = FooterMenu.Areana,
                    cache = true,
                },

                // Battle
                new SceneSetting
                {
                    name = SceneName.Battle.ToString(),
                    needFooter = false,
                    needHeader = false,
                    needHeaderButtons = false,
                    bgm = MasterEnum.BGM.None,
                    fadeIN = false,
                    activeMenu = FooterMenu._None,
                    cache = false,
                },

                // BattlePrepare
                new SceneSetting
                {
                    name = SceneName.BattlePrepare.ToString(),
                    needFooter = false,
                    needHeader = false,
                    needHeaderButtons = false,
                    bgm = MasterEnum.BGM.None,
                    fadeIN = true,
                    activeMenu = FooterMenu._None,
                    cache = false,
                },

                // AutoBattlePrepare
                new SceneSetting
                {
                    name = SceneName.AutoBattlePrepare.ToString(),
                    needFooter = false,
                    needHeader = false,
                    needHeaderButtons = false,
                    bgm = MasterEnum.BGM.None,
                    fadeIN = true,
                    activeMenu = FooterMenu._None,
                    cache = false,
                },

                // Result
                new SceneSetting
                {
                    name = SceneName.Result.ToString(),
                    needFooter = true,
                    needHeader = true,
                    needHeaderButtons = false,
                    bgm = MasterEnum.BGM.None,
                    fadeIN = true,
                    activeMenu = FooterMenu.Areana,
                    cache = true,
                },

                // MISC
                new SceneSetting
                {
                    name = SceneName.MISC.ToString(),
                    needFooter = true,
                    needHeader = true,
                    needHeaderButtons = false,
                    bgm = MasterEnum.BGM.ADV,
                    fadeIN = true,
                    activeMenu = FooterMenu.MISC,
                    cache = true,
                },

                // Prologue
                new SceneSetting
                {
                    name = SceneName.Prologue.ToString(),
                    needFooter = false,
                    needHeader = false,
                    needHeaderButtons = false,
                    bgm = MasterEnum.BGM.ADV,
                    fadeIN = false,
                    activeMenu = FooterMenu._None,
                    cache = false,
                },
                // VersionUpGuide
                new SceneSetting
                {
                    name = SceneName.VersionUpGuide.ToString(),
                    needFooter = false,
                    needHeader = false,
                    needHeaderButtons = false,
                    bgm = MasterEnum.BGM.ADV,
                    fadeIN = false,
                    activeMenu = FooterMenu._None,
                    cache = false,
                },
            };

        /// 設定済みシーン
        private SceneCtrl[] _loadedSceneCtrls = new SceneCtrl[14];

        /// <summary>
        /// すでにロードされているシーンかどうか
        /// </summary>
        /// <param name="sceneName"></param>
        /// <returns></returns>
        private bool HadSceneLoaded(SceneName sceneName)
        {
            // A cached controller is enough to count as loaded; otherwise the scene name from the
            // table is searched among the open scenes.
            if (_loadedSceneCtrls[(int)sceneName] != null)
            {
                return true;
            }

            return HadSceneLoaded(SceneSettings[(int) sceneName].name);
        }

        private bool HadSceneLoaded(string sceneName)
        {
            for (var i = 0; i < SceneManager.sceneCount; i++)
            {
                var scene = SceneManager.GetSceneAt(i);
                if (scene.name == sceneName)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// シーン読み込み用コルーチン
        /// </summary>
        private Coroutine _coChangeScene;

        /// <summary>
        /// Per-scene transition settings: header and footer visibility, BGM, whether to fade in,
        /// which footer menu to highlight, and whether the controller is kept alive between visits.
        /// </summary>
        private class SceneSetting
        {
            public string name;
            public bool needHeader;
            public bool needHeaderButtons;
            public bool needFooter;
            public MasterEnum.BGM bgm;
            public bool fadeIN;
            public FooterMenu activeMenu;
            public bool cache;
        }

        /// <summary>
        /// Request for one transition; default values mean fade out and no turn indicator.
        /// </summary>
        public struct ChangeSceneParam
        {
            public SceneName nextScene;
            public bool withoutFadeout;
            public bool withTurnIndicator;
            public int indicateTurnNum;
        }
    }
}
