/*
 * Base class for per-scene controllers. SceneSystem drives it through Initialize, StartScene,
 * StartTick and EndScene, which move sceneState from BeforeInitialize to Ended and call the
 * virtual hooks that subclasses override. Besides the lifecycle, it keeps three kinds of per-scene
 * state: characters placed at numbered stand points, characters for pending events that start
 * their event when touched, and TouchRects that receive world-space taps. Tap routing and the
 * per-frame hook both run only while the state is Started.
 */
using System.Collections.Generic;
using UnityEngine;

namespace App
{
    /// <summary>
    /// シーンコントローラの基底（SceneSystemから Initialize → StartScene → StartTick → EndScene の順に呼ばれる）
    /// </summary>
    public abstract class SceneCtrl : SingletoneMonoBehaviour<SceneCtrl>
    {
        /// <summary>
        /// ByOrdinaryChanging is an alias of FirstStartup; both are zero. StartScene itself passes
        /// only FirstStartup or SecondTimeOnwards.
        /// </summary>
        public enum SceneStartCause
        {
            /// このシーンコントローラの初回開始（通常のシーン切り替えによる初回）
            FirstStartup,
            ByOrdinaryChanging = FirstStartup,
            /// キャッシュされたシーンへの2回目以降の切り替え
            SecondTimeOnwards,
            /// ストーリー再生後の再開
            RestartByStorySystem,
        }

        public enum SceneState
        {
            BeforeInitialize,
            Initialized,
            Starting,
            Started,
            Ended,
        }

        public abstract SceneName sceneName { get; }

        /// <summary>
        /// Readonly and created with the controller, so a scene keeps one UICtrl for its lifetime.
        /// EndScene and OnDestroy both call its OnDestroy.
        /// </summary>
        private readonly UICtrl _uiCtrl = new UICtrl();
        public UICtrl uiCtrl { get { return _uiCtrl; } }

        /// 開始時のフェードインをシーン側で行う場合にtrue
        public bool denyAutoStartSceneFadeIN { get; set; }

        public SceneState sceneState { get { return _sceneState; } }
        /// <summary>
        /// Starts at BeforeInitialize, so taps and LateUpdate do nothing until StartTick.
        /// </summary>
        private SceneState _sceneState = SceneState.BeforeInitialize;

        /// <summary>
        /// Set on the first StartScene and never cleared. It tells later starts of a cached scene
        /// apart from the first start.
        /// </summary>
        private bool _startedOnce;

        // ------------------------------------------------------
        // SceneSystemから呼ばれる

        // Unity's Start leaves the system-ready call to Initialize, which SceneSystem makes once it is the current scene
        protected new void Start()
        {
        }

        public void Initialize()
        {
            // OnSystemReady runs only on the first Initialize that finds _systemReady false.
            // Re-initializing a cached scene skips it, but still clears denyAutoStartSceneFadeIN,
            // so a scene must ask for manual fade-in each time.
            if (!_systemReady)
            {
                _systemReady = true;
                OnSystemReady();
            }
            denyAutoStartSceneFadeIN = false;
            _sceneState = SceneState.Initialized;
        }

        public void StartScene()
        {
            // The cause is computed before _startedOnce is set. The first call yields FirstStartup
            // and every later call yields SecondTimeOnwards.
            var cause = _startedOnce ? SceneStartCause.SecondTimeOnwards : SceneStartCause.FirstStartup;
            _startedOnce = true;
            // The state is Starting while OnStartScene runs, so taps stay ignored until StartTick.
            _sceneState = SceneState.Starting;
            OnStartScene(cause);
        }

        public void EndScene()
        {
            // The state changes before OnEndScene, so taps that arrive during teardown are already
            // ignored.
            _sceneState = SceneState.Ended;
            OnEndScene();
            _uiCtrl.OnDestroy();
        }

        public void StartTick()
        {
            _sceneState = SceneState.Started;
        }

        protected virtual void LateUpdate()
        {
            if (_sceneState == SceneState.Started)
            {
                OnAfterSceneStartTick();
            }
        }

        protected override void OnDestroy()
        {
            _uiCtrl.OnDestroy();
            base.OnDestroy();
        }

        public virtual void OnStartScene(SceneStartCause startCause)
        {
        }

        public virtual void OnEndScene()
        {
        }

        /// StartTick後、毎フレーム呼ばれる
        protected virtual void OnAfterSceneStartTick()
        {
        }

        // ------------------------------------------------------
        // キャラの立ち位置（子 P1, P2, ... が位置 0, 1, ...）

        private Transform _charaStandPointsRoot;
        /// <summary>
        /// Keyed by stand-point index. Entries remain after RemoveChara, because the removed
        /// instance is written back.
        /// </summary>
        private readonly Dictionary<int, CharaSetup.Instance> _charas = new Dictionary<int, CharaSetup.Instance>();

        public void InitializeCharaStandPoints(Transform root)
        {
            _charaStandPointsRoot = root;
        }

        public void SetupChara(int position, CharaSetupInfo setupInfo)
        {
            var instance = GetCharaInstance(position);
            // Position 0 maps to child P1, 1 to P2, and so on. InitializeCharaStandPoints must run
            // first, or _charaStandPointsRoot is null and Find throws. Any existing instance is
            // passed by ref so Setup can reuse or replace it.
            CharaSetup.Setup(ref setupInfo, _charaStandPointsRoot.Find("P" + (position + 1)), ref instance);
            _charas[position] = instance;
        }

        public void RemoveChara(int position)
        {
            var instance = GetCharaInstance(position);
            CharaSetup.Remove(ref instance);
            _charas[position] = instance;
        }

        public void RemoveAllChara()
        {
            // The keys are copied first because RemoveChara assigns into _charas, and changing a
            // Dictionary while enumerating it throws.
            foreach (var position in new List<int>(_charas.Keys))
            {
                RemoveChara(position);
            }
        }

        public MasterEnum.Person GetCharaPerson(int position)
        {
            var instance = GetCharaInstance(position);
            // An empty or removed slot reports Person.None.
            return instance.IsActive() ? instance.person : MasterEnum.Person.None;
        }

        public int FindCharaPosition(MasterEnum.Person person)
        {
            foreach (var pair in _charas)
            {
                if (pair.Value.IsActive() && pair.Value.person == person)
                {
                    // Returns the first active match in dictionary order, or -1 when the person is
                    // not placed.
                    return pair.Key;
                }
            }
            return -1;
        }

        public SimpleBreederCtrl GetCharaBreederCtrl(int position)
        {
            return GetCharaInstance(position).breederCtrl;
        }

        public GameObject GetCharaGameObject(int position)
        {
            return GetCharaInstance(position).go;
        }

        public void HideAllCharaExclamation()
        {
            SetAllCharaExclamation(false);
        }

        public void UnhideAllCharaExclamation()
        {
            SetAllCharaExclamation(true);
        }

        private void SetAllCharaExclamation(bool visible)
        {
            foreach (var instance in _charas.Values)
            {
                if (instance.IsActive() && instance.exclamRenderer != null)
                {
                    instance.exclamRenderer.enabled = visible;
                }
            }
        }

        private CharaSetup.Instance GetCharaInstance(int position)
        {
            CharaSetup.Instance instance;
            // A missing position leaves instance at its default value instead of throwing.
            _charas.TryGetValue(position, out instance);
            return instance;
        }

        // ------------------------------------------------------
        // 発生中イベントのキャラ

        private readonly Dictionary<int, MasterEnum.Event> _happenEventCharas = new Dictionary<int, MasterEnum.Event>();

        /// このシーンで発生中のイベントのキャラを配置する（タッチでイベント開始）
        public void SetupHappenEventChara()
        {
            var happenEvents = GameData.current.eventData.happenEventList;
            for (var i = 0; i < happenEvents.Count; i++)
            {
                var happen = happenEvents[i];
                // Consumed events are skipped, and only events whose master sceneName matches this
                // scene are placed.
                if (happen.consume) continue;

                var mstEvent = MasterData.Event.Select(happen.id);
                if (mstEvent.sceneName != sceneName) continue;

                var position = mstEvent.position;
                // position and happen are declared inside the loop body, so each onTouch closure
                // captures its own event rather than the last one.
                SetupChara(position, new CharaSetupInfo(
                    CharaType.SizeM,
                    mstEvent.person,
                    animName: SpriteAnim.AnimationName.Garden_Idle,
                    shadow: true,
                    exclamation: true,
                    onTouch: () => EventUtility.StartHappenEvent(position, happen)));
                // A second event at the same position replaces both the character and this
                // mapping.
                _happenEventCharas[position] = happen.id;
            }
        }

        /// 指定イベントのキャラを外す（None: 全イベント）
        public void RemoveHappenEventChara(MasterEnum.Event eventID)
        {
            // Iterates over a copy because matching entries are removed from _happenEventCharas
            // inside the loop.
            foreach (var pair in new List<KeyValuePair<int, MasterEnum.Event>>(_happenEventCharas))
            {
                // Event.None removes every event character; any other ID removes only the
                // characters mapped to it.
                if (eventID != MasterEnum.Event.None && pair.Value != eventID) continue;

                RemoveChara(pair.Key);
                _happenEventCharas.Remove(pair.Key);
            }
        }

        // ------------------------------------------------------
        // タッチ判定

        private readonly List<TouchRect> _touchRects = new List<TouchRect>();
        /// <summary>
        /// UI objects that let taps through. Any other UI under the finger cancels the tap.
        /// </summary>
        private readonly List<GameObject> _touchRectThroughUIs = new List<GameObject>();

        public void AddTouchRect(TouchRect touchRect)
        {
            if (!_touchRects.Contains(touchRect)) _touchRects.Add(touchRect);
        }

        public void RemoveTouchRect(TouchRect touchRect)
        {
            _touchRects.Remove(touchRect);
        }

        /// このUIの上のタッチはUIに遮られずにTouchRectへ通す
        public void AddTouchRectThroughUI(GameObject ui)
        {
            if (!_touchRectThroughUIs.Contains(ui)) _touchRectThroughUIs.Add(ui);
        }

        public void RemoveTouchRectThroughUI(GameObject ui)
        {
            _touchRectThroughUIs.Remove(ui);
        }

        protected virtual void OnEnable()
        {
            // LeanTouch.OnFingerTap is a static event, so the handler is added on enable and
            // removed on disable. Otherwise a disabled or destroyed scene would keep receiving
            // taps.
            Lean.Touch.LeanTouch.OnFingerTap += OnFingerTap;
        }

        protected virtual void OnDisable()
        {
            Lean.Touch.LeanTouch.OnFingerTap -= OnFingerTap;
        }

        /// UIに遮られていないタップを、一番近いTouchRectに渡す
        private void OnFingerTap(Lean.Touch.LeanFinger finger)
        {
            // Taps are dropped unless the scene is Started and the current UI layer allows
            // TouchRects.
            if (_sceneState != SceneState.Started) return;
            if (_uiCtrl.currentLayer == null || !_uiCtrl.currentLayer.IsEnableTouchRect()) return;

            // Every GUI object under the finger must be in the pass-through list. One other hit
            // returns before any TouchRect is touched.
            foreach (var result in Lean.Touch.LeanTouch.RaycastGui(finger.ScreenPosition))
            {
                if (!_touchRectThroughUIs.Contains(result.gameObject)) return;
            }

            var worldPos = Camera.main.ScreenToWorldPoint(finger.ScreenPosition);
            worldPos.z = 0f;

            TouchRect nearest = null;
            var nearestSqrDistance = 0f;
            foreach (var touchRect in _touchRects)
            {
                var sqrDistance = touchRect.CalcSqrDistance(worldPos);
                // A negative distance means the rect does not accept the point, and ties keep the
                // earlier rect. Example: distances 4, -1 and 1 select the third rect.
                if (sqrDistance < 0f || (nearest != null && sqrDistance >= nearestSqrDistance)) continue;

                nearest = touchRect;
                nearestSqrDistance = sqrDistance;
            }

            if (nearest != null)
            {
                nearest.OnTouch();
            }
        }
    }
}
