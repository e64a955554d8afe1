/*
 * Runs a timed trip scene. A trip lasts takeTime minutes. The remaining seconds drop by one per
 * real second, and by a further amount on each tap. When the destination's elapsed time covers the
 * trip, CoTimeAdvance fades out and changes scene. Update is the hub: it reads the tap rate from
 * TPSMeasure, resyncs remaining time after pauses or blocking UI, routes one finger's touches into
 * OnTap, animates pooled floating "-Nsec" texts and toggles wind effects by tap rate. Every
 * subtraction of time passes through AddPastTime, which spawns due balloons (at most three alive,
 * each bound to a free status UI slot). OnStartScene builds the UI slots, the text pool and the
 * tap meter only on an ordinary scene change and reuses them otherwise, so that path must run
 * first.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine.UI;
using DG.Tweening;
using Lean.Touch;
using App.MasterEnum;
using App.MasterData;

namespace App.ADV
{
    /// <summary>
    /// Scene controller reported to the scene system as SceneName.ADV; its lifecycle hooks override
    /// SceneCtrl and Update only works once sceneState is Started.
    /// </summary>
    public class ADVCtrl : SceneCtrl
    {
        // ----------------------------------------------
        // public :

        public const int BalloonConcurrentlyNum = 3;
        /// <summary>
        /// Layer keys given to uiCtrl.Register; Update treats only these two layers as the state in
        /// which time counts down, and any other current layer pauses countdown and input.
        /// </summary>
        public const string UILayer_Default = "Default";
        public const string UILayer_Destination = "Destination";

        // ----------------------------------------------
        // private :

        // キャラ移動関連.
        [SerializeField]
        private Transform _scrollLeftSide;
        /// <summary>
        /// The two scroll edges are only exposed as world X values through scrollLeftSideX and
        /// scrollRightSideX; nothing in this class moves them.
        /// </summary>
        [SerializeField]
        private Transform _scrollRightSide;

        // 風船.
        // 風船プレハブは、動的生成にする事で、同時存在数を制御することにした.
        // UIを添付しているが、prefab自体はCanvasが無い. (Screen Space overlayに描画されてしまうため)
        [SerializeField]
        private GameObject _pfBalloon;
        /// <summary>
        /// Spawned balloons are parented here, and OnEndScene destroys every child of this root.
        /// </summary>
        [SerializeField]
        private Transform _balloonsRoot;
        /// <summary>
        /// Each child is one balloon spawn position; ChooseBalloonSpawnPos picks them by child
        /// index.
        /// </summary>
        [SerializeField]
        private Transform _balloonSpawnPointsRoot;

        private const int TPSUpperLimit = 30;    // これ以上のタップレートを測っても（応答しなさ過ぎるから）意味がない.
        /// <summary>
        /// Written each frame from the meter in Update, or by the DOTween ramp in CoTimeAdvance;
        /// read by animationSpeedRate and the wind effect thresholds.
        /// </summary>
        private float _tapPerSecond = 0f;   // 1秒あたりのタップ回数.
        /// <summary>
        /// Created only on an ordinary start, but re-initialized on every start, which drops
        /// earlier tap history.
        /// </summary>
        private TPSMeasure _tpsMeasure = null;

        // タップ.
        private int _touchedFingerID = 0;
        /// <summary>
        /// While true, only the finger in _touchedFingerID is followed until it ends or is
        /// canceled; other fingers are ignored.
        /// </summary>
        private bool _touched = false;

        /// <summary>
        /// Set from the current destination at start and cleared in OnEndScene; its takeTime,
        /// elapsed clock, boosters and balloon list drive the scene.
        /// </summary>
        private ADVData.Destination _destData = null;
        private bool[] _balloonSpawnedStats = null;  // 直前に出現した風船位置を冒頭で引いてしまわないように記録している. 要素の数はSpawnPointsRootの子の数と同じ値になる.
        /// <summary>
        /// Parallel to _destData._balloons by index, so a balloon is spawned at most once per scene
        /// start.
        /// </summary>
        private bool[] _balloonAppearStats = null;  // 風船が出現済みかどうかの記録. 

        // 風船の数.
        private int _balloonCount = 0;
        /// <summary>
        /// Slot i holds the balloon using _balloonUIs[i], or null when free; CheckBalloon fills the
        /// lowest null slot and DestroyBalloon clears it.
        /// </summary>
        private ADVBalloonCtrl[] _balloonUIOwners = new ADVBalloonCtrl[BalloonConcurrentlyNum];  // ステータスUIを使用中の風船.

        //風船ステータスUI.
        [Serializable]
        public class BalloonUI {
            /// <summary>
            /// Filled by OnStartScene from the "ItemN" children under UIRoot/BalloonUI.
            /// </summary>
            public GameObject _root;
            public Text _text;
            public Image _icon;
            public void SetActive( bool active ) {
                _root.SetActive( active );
            }
        }
        /// <summary>
        /// Stays null until the first ordinary start builds it.
        /// </summary>
        private BalloonUI[] _balloonUIs = null;

        // 演出管理
        private bool _nowTimeAdvanceSequence = false;   // 瞬間移動（時間の早送り）演出の途中か.

        private const int MoveFontReservedNum = 30; // フォントを飛ばせる最大数を30とする.
        /// <summary>
        /// Ring buffer of reusable floating texts; slots are overwritten oldest first once all 30
        /// have been used.
        /// </summary>
        private MoveFont[] _moveFonts = new MoveFont[MoveFontReservedNum];
        /// <summary>
        /// Next slot AppearFont writes; it wraps modulo the pool length, and the animation loop in
        /// Update walks backward from it.
        /// </summary>
        private int _moveFontsHead = 0;
        /// <summary>
        /// Local position of the template text, used as the base position of each spawned text.
        /// </summary>
        private Vector3 _moveFontInitialPos = Vector3.zero;

        // その他.
        public bool _cancelADV = false;
        /// <summary>
        /// Set on start, on resume from background, and whenever Update bails out for blocking UI
        /// or balloon bombing; the next running Update then recomputes remaining time from the
        /// destination clock.
        /// </summary>
        private bool _needSyncTime = false;
        private float _remainSeconds = 0;  //ADV残り時間（精度をタップ単位に合わせる）.
        /// <summary>
        /// Carries fractional seconds between frames; for example, deltas summing to 1.3 count one
        /// second and leave 0.3.
        /// </summary>
        private float _timeBuffer = 0f;    // 1秒以下の端数を記録しておく.
        /// <summary>
        /// Reset by SyncToProperTime and on every counting frame, so passSecond only covers time
        /// since the last counted frame.
        /// </summary>
        private DateTime _lastUpdateTimeDate;   // 更新関数を最後に実行した日時（Now）.

        // タップでどのくらい時間を縮められるか（秒数）.
        private float _tapShortingSec = -1f;

        // アニメーション倍率をタップ毎秒に合わせるのにタップ毎秒をマジックナンバーで設定するのは良くないため.
        [SerializeField]
        private float _animationBaseLineTPS = 5f;
        // アニメーション倍率は、TPS / 基準TPS とする事になっている. TPSを測る時に使う、測定時間、測定レートの2種.
        [SerializeField]
        private float _tpsMeasureSpan = 3f;    // 計測時間.
        /// <summary>
        /// With span 3 and interval 0.25 the meter keeps ceil(3 / 0.25) = 12 buckets.
        /// </summary>
        [SerializeField]
        private float _tpsMeasureInterval = 0.25f;    // 計測間隔.

        // エフェクト.
        private int _effHashWind2 = 0;
        /// <summary>
        /// Counts taps in the current streak to space out ADVWind1 effects; Update resets it when
        /// the rate falls below 0.5 taps per second.
        /// </summary>
        private int _windEffectTapCounter = 0;


        public GameObject pfBalloon { get { return _pfBalloon; } }
        public float scrollLeftSideX { get { return _scrollLeftSide.position.x; } }
        public float scrollRightSideX { get { return _scrollRightSide.position.x; } }
        /// <summary>
        /// Ratio of measured rate to the baseline; for example, 7.5 taps per second over a baseline
        /// of 5 gives 1.5, and the cap of 10 is reached at 50 taps per second.
        /// </summary>
        public float animationSpeedRate { get { return Mathf.Min( _tapPerSecond / _animationBaseLineTPS, 10f ); } }  // 上限10倍.
        public ADVData.Destination destData { get { return _destData; } }
        public bool nowTimeAdvanceSequence { get { return _nowTimeAdvanceSequence; } }
        /// <summary>
        /// Set from outside this class; while true, Update skips countdown and input and requests a
        /// resync.
        /// </summary>
        public bool nowBombingBalloon { get; set; }   // 風船を割っている最中かどうか.


        public override SceneName sceneName { get { return SceneName.ADV; } }


        /// <summary>
        /// Registers the two UI layers under UIRoot; OnStartScene later switches to the default
        /// one.
        /// </summary>
        protected override void OnSystemReady()
        {
            uiCtrl.Initialize(this, transform.Find("UIRoot"));
            uiCtrl.Register(UILayer_Default, new UIADV_Default(), null);
            uiCtrl.Register(UILayer_Destination, new UIADV_Destination(), null);

            return;
        }


        /// <summary>
        /// Resets per-visit state, then reads the current destination and the tap skill. It builds
        /// or reuses the balloon UI, tap meter and text pool, and starts counting with a forced
        /// time sync.
        /// </summary>
        public override void OnStartScene(SceneCtrl.SceneStartCause startCause)
        {
            _tapPerSecond = 0f;
            _touchedFingerID = 0;
            _touched = false;
            _nowTimeAdvanceSequence = false;
            _moveFontsHead = 0;
            _cancelADV = false;
            _needSyncTime = false;
            _remainSeconds = 0f;
            _timeBuffer = 0f;
            _effHashWind2 = 0;
            _windEffectTapCounter = 0;
            nowBombingBalloon = false;

            // ヘッダ.
            HeaderUICtrl.instance.SetSeqWinText( LTX.ADV_SeqWin );
            HeaderUICtrl.instance.SetVisibilityMenuWin(false);
            HeaderUICtrl.instance.RegisterButtonsUI(uiCtrl);

            // 行き先を保存.
            _destData = GameData.current.advData.GetCurrentDest();

            // 時刻の記録.
            _lastUpdateTimeDate = GameClock.Now;

            // タップ短縮力の算出.
            int tapSkillLevel = GameData.current.breederData.GetSkillLevel(MasterEnum.BSkillKind.BSkillKind_ADVTap);
            // One second per tap plus the skill's effValue when the level is above zero; for
            // example, an effValue of 0.5 gives 1.5 seconds per tap.
            _tapShortingSec = 1f + (tapSkillLevel == 0 ? 0f : MasterData.BSkill.Select(MasterEnum.BSkillKind.BSkillKind_ADVTap, tapSkillLevel).effValue);

            // 風船.
            if (startCause == SceneStartCause.ByOrdinaryChanging){
                // Built only on an ordinary scene change; other start causes reuse the slots in
                // _balloonUIs.
                Transform balloons = transform.Find("UIRoot/BalloonUI");
                balloons.gameObject.SetActive(true);
                _balloonUIs = new BalloonUI[BalloonConcurrentlyNum];
                for (int i = 0; i < BalloonConcurrentlyNum; ++i)
                {
                    var ui = new BalloonUI();
                    // Expects children named Item0 to Item2, one per concurrent balloon.
                    ui._root = balloons.Find(string.Format("Item{0}", i)).gameObject;
                    ui._text = ui._root.transform.Find("Text").GetComponent<Text>();
                    ui._icon = ui._root.transform.Find("Text/Icon").GetComponent<Image>();
                    ui.SetActive(false);
                    _balloonUIs[i] = ui;
                }
            }
            else{
                // The reuse path assumes an earlier ordinary start filled _balloonUIs.
                for (int i = 0; i < _balloonUIs.Length; ++i){ _balloonUIs[i].SetActive(false); }
            }
            // Length zero when the destination has no balloon list, matching the early return in
            // CheckBalloon.
            _balloonAppearStats = new bool[_destData._balloons != null ? _destData._balloons.Length : 0];
            _balloonCount = 0;
            // A fresh owner array drops references to balloons from the previous visit.
            _balloonUIOwners = new ADVBalloonCtrl[BalloonConcurrentlyNum];
            _balloonSpawnedStats = null;   // 最大存在数が可変なので、スポーン位置の記録配列を動的生成にすることにしている.

            // タップ計測機能.
            if (startCause == SceneStartCause.ByOrdinaryChanging){
                // If UIRoot/Debug is absent, Find returns null and the meter runs without its
                // debug display.
                _tpsMeasure = new TPSMeasure(transform.Find("UIRoot/Debug"));
            }
            // Rebuilds the buckets from the serialized span and interval on every start.
            _tpsMeasure.Initialize(_tpsMeasureSpan, _tpsMeasureInterval);  // ※デバッグ用（デバッグ表示用オブジェクトが無いと省略される）


            // 時間アイテムの残りの再利用.
            if (startCause == SceneStartCause.ByOrdinaryChanging){
                // Clones the first child of UIRoot/FontUI 30 times as siblings of it, then hides
                // the template, so the pool is made once per ordinary start.
                _moveFonts = new MoveFont[MoveFontReservedNum];
                Transform parent = transform.Find("UIRoot/FontUI");
                parent.gameObject.SetActive(true);
                GameObject orgFontGo = parent.GetChild(0).gameObject;
                // パラメータクラスの初期化.
                for (int i = 0; i < MoveFontReservedNum; ++i)
                {
                    var go = GameObject.Instantiate(orgFontGo);
                    var font = new MoveFont(go);
                    // Passing false keeps the clone's local position, rotation and scale as they
                    // were on the template.
                    font._trans.SetParent( orgFontGo.transform.parent, false );
                    font.SetActive(false);
                    _moveFonts[i] = font;
                }
                _moveFontInitialPos = orgFontGo.transform.localPosition;   // Nullチェックは省略する.
                orgFontGo.SetActive(false);
            }else {
                // On other start causes the existing pool is only hidden.
                for (int i = 0; i < _moveFonts.Length; ++i) {
                    Debug.Log("MoveFont init2: " + _moveFonts[i]._go.name);
                    _moveFonts[i].SetActive(false);
                }
            }

            // ドラゴンコントローラ
            ADVDragonCtrl.instance.OnStartScene();
            
            // その他イベント登録.
            SystemObject.instance.ApplicationPausedEvent += OnApplicationPaused;    // バックグラウンドから戻った際に、時間経過の追いつきを行いたいため.

            // From here the default layer is active, so Update starts counting down and taking
            // input.
            uiCtrl.Change(UILayer_Default, false);
            _needSyncTime = true;   // 初期化時刻に基づいた時間の進行具合を調整するフラグ.
            return;
        }


        /// <summary>
        /// Tears down the visit: it destroys spawned balloons, unhooks the pause handler, stops
        /// both wind effects, saves, and refreshes the notification unless the trip was canceled.
        /// </summary>
        public override void OnEndScene()
        {
            // 風船削除
            for (int i = 0; i < _balloonsRoot.childCount; ++i)
            {
                // Destroy takes effect at the end of the frame, so childCount stays stable and
                // indexing by i still reaches every child.
                var child = _balloonsRoot.GetChild(i);
                GameObject.Destroy(child.gameObject);
            }
            // イベント解除
            SystemObject.instance.ApplicationPausedEvent -= OnApplicationPaused;

            // エフェクト消去.
            EffectManager.instance.Stop(MasterEnum.Effect.ADVWind2, true);
            // Stops the effects by kind; _effHashWind2 is cleared on the next OnStartScene.
            EffectManager.instance.Stop(MasterEnum.Effect.ADVWind1, true);

            // セーブ.
            GameData.Save();

            // メモリ解放.
            if (!(GameData.current.advData.cancel))
            { // 行き先廃止を行っていなければ.
                GameData.current.advData.UpdateNotification();   // 通知を上書き.
            }
            // Dropped here; nothing in this class reads it again until OnStartScene sets it.
            _destData = null;
            return;
        }


        // ------------------------------------------------------------


        public void AppearFont(int second, Color color, bool drawFront)
        {
            // Takes the head slot even if that text is still showing, so when more than 30 are
            // alive the oldest one restarts.
            MoveFont moveFont = _moveFonts[_moveFontsHead];
            moveFont.SetActive( true );
            // The amount is an int, so OnTap's 1.5 seconds displays as "-1sec" while the full 1.5
            // is subtracted.
            moveFont._text.text = string.Format("-{0}sec", second);
            moveFont._time = 0f;
            // Adds a random horizontal offset of up to 3 local units either way.
            moveFont._trans.localPosition = _moveFontInitialPos + new Vector3(UnityEngine.Random.Range(-3f, 3f), 0f, 0f);  // ちょっと風に煽られるような感じのランダムさを付加する.
            moveFont._renderer.SetAlpha(1f);
            moveFont._text.color = color;
            if (drawFront)
            {
                // Front texts move to the last sibling so they draw above the others, at 1.15
                // scale; per-second ticks use this and taps do not.
                moveFont._trans.SetAsLastSibling();
                moveFont._trans.localScale = new Vector3(1.15f, 1.15f, 1.15f);
            }
            else
            {
                moveFont._trans.localScale = Vector3.one;
            }
            _moveFontsHead = (_moveFontsHead + 1) % _moveFonts.Length;
        }


        // 瞬間移動開始処理.
        public void StartTimeAdvance()
        {
            // Update calls this on the frame of arrival; the flag keeps a second call from
            // starting another coroutine.
            if (_nowTimeAdvanceSequence){ return; }
            Debug.Log("StartTimeAdvance");
            _nowTimeAdvanceSequence = true;   // 演出中に戻るボタンを押されないようにする.
            GameData.current.advData.UpdateNotification();   // この時点で目的地に到着しているため(バックグラウンドで到達しても問題ない).
            // CoTimeAdvance disables input and stores the destination clocks. It tweens
            // _tapPerSecond from 0 to five times the baseline over 1.5 seconds, so
            // animationSpeedRate climbs to 5, then fades out and changes scene.
            StartCoroutine(CoTimeAdvance());
            return;
        }


        // 瞬間移動直前演出のコルーチン.
        private IEnumerator CoTimeAdvance()
        {

            // 入力停止.
            Utility.SetEventSystemEanble(false, Utility.EventSystemSetEnableLayer.Unknown);

            // セーブした時刻に戻さないためセーブ前に記録を反映しておく.
            GameData.current.advData.UpdateDestinationsClock();

            // 回転数を加速させる.
            yield return DOTween.To((float t) => { _tapPerSecond = t; }, 0f, _animationBaseLineTPS * 5f, 1.5f)
                .SetEase(Ease.OutExpo)
                .WaitForCompletion();

            // フェードアウト演出.
            yield return ScreenFadeSystem.instance.CoPaternOUT(0.7f);

            // SE再生.
            AudioManager.instance.PlaySE(MasterEnum.SoundEffect.JingleADVFinish);

            // フェードアウト後に目的地到着演出 に移動する.
            if (GameData.current.advData.IsLastDestination(_destData))
            {
                // Goes to the World scene straight from the fade.
                SceneSystem.instance.ChangeScene(SceneName.World, false);  // 最後の1個だった場合は、目的地演出無しにする.
            }
            else
            {
                // Re-enters this scene through a blank one; the new OnStartScene then reads the
                // current destination again.
                SceneSystem.instance.ChangeSceneAcrossBlank(SceneName.ADV, false);
            }

            // 入力再開.
            Utility.SetEventSystemEanble(true, Utility.EventSystemSetEnableLayer.Unknown);
        }

        // ------------------------------------------------------------


        private void OnApplicationPaused(bool pauseStatus)
        {
            // Going to background saves and refreshes the notification; coming back only flags a
            // resync, since Update did not run while paused.
            if (pauseStatus)
            {
                GameData.Save();
                GameData.current.advData.UpdateNotification();
            }
            else
            {
                _needSyncTime = true;
            }
            return;
        }


        /// <summary>
        /// Order matters each frame: bail out for blocking UI, measure taps, stop if canceled,
        /// resync if flagged, check arrival or count time and read input, animate texts, then
        /// toggle wind effects.
        /// </summary>
        private void Update()
        {

            // シーンループ第2段階後から動作させる.
            if (sceneState != SceneState.Started) { return; }

            // While a result window or dialog layer is current, time does not count here; the
            // resync flag makes up for it later.
            bool isActiveUI = !((uiCtrl.currentLayer is UIADV_Default) || (uiCtrl.currentLayer is UIADV_Destination));   // リザルトウィンドウやダイアログウィンドウがアクティブなら処理対象外として抜ける.
            if (isActiveUI || nowBombingBalloon) {
                _needSyncTime = true;   // 処理を抜ける時間が長い（ユーザ操作が必要な）ならば、軽く記録して持っておく（入力待ち中はupdateを止めてあるため）.
                return;
            }

            // タップ機能.
            if (!_nowTimeAdvanceSequence)
            {
                // 羽ばたき速度(タップ回数/秒に依存させる.). 
                _tpsMeasure.Update(Time.deltaTime);
                // Recomputed every frame except during the time advance, when the tween drives the
                // value.
                _tapPerSecond = _tpsMeasure.CalcTPS();

                // Does nothing unless the static debugDisplay flag is set and the debug UI exists.
                _tpsMeasure.DebugDisplay(_tapPerSecond, _animationBaseLineTPS);

            }

            // ここから先は、帰還演出が発生した際は停止する( タップしても時間が戻ってしまう等が起きないように ).
            if (_cancelADV) { return; }


            // 時間計測.
            if (_needSyncTime == true) {

                // Resyncs before the arrival check, so the first frame after a pause or blocking
                // UI works from the destination clock.
                SyncToProperTime();
                _needSyncTime = false;  // 終了.
            }

            if (!_nowTimeAdvanceSequence){

                // Arrival comes from the destination's own clock, not from _remainSeconds; for
                // example, takeTime 10 gives 600 seconds, and 650 elapsed seconds makes suppose 0.
                int elapasedSec = (int)_destData.CalcElapsedSeconds();
                int tripSecond = _destData.takeTime * 60;
                int suppose = Mathf.Max(0, tripSecond - elapasedSec);
                bool arrived = (suppose == 0);
                if (arrived)
                {
                    // Remaining time is forced to zero so the gauge draws as full before the
                    // transition starts.
                    _remainSeconds = 0;
                    UpdateTimeGuageUI();  // ゲージ演出を最後までさせる為.
                    DialogWindow.Close();  // 講評ダイアログが開いていると行き先リストの処理が呼ばれない場合があるので、とりあえず終了する.
                    StartTimeAdvance();
                }
                else{

                    // 前回演出してからの経過時間を計測.
                    float passSecond = (float)((GameClock.Now - _lastUpdateTimeDate).TotalSeconds);
                    // Taken before UpdateTime so the next frame measures only the time after this
                    // point.
                    _lastUpdateTimeDate = GameClock.Now;
                    // 経過時間を反映.
                    UpdateTime(passSecond);

                    // タップ開始.
                    for (int i = 0; i < Input.touches.Length; ++i)
                    {

                        // At most one touch event is handled per frame, because each handled case
                        // breaks out of the loop.
                        Touch touch = Input.touches[i];

                        // 記録しているものと同じFingerか調べる. 
                        if (_touched)
                        {
                            // Skips touches from other fingers while one is tracked.
                            if (touch.fingerId != _touchedFingerID) { continue; }

                            // 離しタイミングを描いた場合、完了したタップのみ反応させる（止まっている指は無視する）.
                            if ((touch.phase == TouchPhase.Ended) || (touch.phase == TouchPhase.Canceled))
                            {
                                // Released on Ended or Canceled, but only Ended counts as a tap.
                                _touchedFingerID = 0;
                                _touched = false;

                                //タップ処理を呼ぶ.
                                if (touch.phase == TouchPhase.Ended)
                                {
                                    // The tap fires on release, so a finger held still never
                                    // shortens the trip.
                                    OnTap(touch.position);
                                }

                                //処理終了.
                                break;
                            }

                        } else{

                            //タップの入り始めをチェック
                            if (touch.phase == TouchPhase.Began)
                            {
                                // Starts tracking the first finger that begins while none is
                                // tracked.
                                _touchedFingerID = touch.fingerId;
                                _touched = true;

                                //処理終了.
                                break;
                            }
                        }
                    }
                }
            }

            // フォントの動作.

            for (int i = _moveFonts.Length - 1; i >= 0; --i)
            {
                // Walks from the newest slot (head - 1) back toward older ones. Texts expire in
                // the order they appeared, so the first inactive slot ends the live run.
                int index = (_moveFontsHead + i) % _moveFonts.Length;
                if (_moveFonts[index]._go.activeSelf == false) { break; }

                // テキストの移動.
                MoveFont moveFont = _moveFonts[index];
                // Each text lives 0.75 seconds, rising 200 local units per second.
                moveFont._time += Time.deltaTime;

                if (moveFont._time > 0.75f)
                {
                    moveFont.SetActive(false);
                }
                else
                {
                    // 後半0.15秒はフェードアウトさせる.
                    if (moveFont._time > 0.6f)
                    {
                        // Fades over the last 0.15 seconds; at a _time of 0.675 the alpha is 0.5.
                        float decAlpha = 1f - Mathf.Clamp01((moveFont._time - 0.6f) / 0.15f);
                        moveFont._renderer.SetAlpha(decAlpha);
                    }
                    moveFont._trans.Translate(0, 200f * Time.deltaTime, 0, Space.Self);
                }
            }

            // Separate start and stop thresholds keep ADVWind2 from flickering; a nonzero handle
            // means it is playing.
            if (_tapPerSecond > VarietyParam.instance.ADVWind2EffectStartTPS)
            {
                if (_effHashWind2 == 0)
                {
                    _effHashWind2 = EffectManager.instance.Play(MasterEnum.Effect.ADVWind2, false);
                }
            }else if (_tapPerSecond < VarietyParam.instance.ADVWind2EffectStopTPS)
            {
                if (_effHashWind2 != 0)
                {
                    EffectManager.instance.Stop(_effHashWind2, false);
                    _effHashWind2 = 0;
                }
            }
            // Ends the tap streak so the next taps count from one again.
            if (_tapPerSecond < 0.5f)
            {
                _windEffectTapCounter = 0; //連続タップが途切れた場合リセット
            }

        }


        /// <summary>
        /// Ignores taps over UI. It counts the tap and subtracts the shortening time from the
        /// remaining seconds and the destination's extra elapsed time. It also shows the amount,
        /// flashes the gauge, records stats and plays effects.
        /// </summary>
        private void OnTap(Vector2 screenPosition)
        {

            // 帰還演出中はタップ出来ないようにする.
            if (_nowTimeAdvanceSequence) { return; }

            // 上にボタンなどがあったら動かないように.
            var gui = LeanTouch.RaycastGui(screenPosition);
            // Any GUI element hit by the raycast cancels the tap entirely, so it is not counted
            // toward the tap rate either.
            if (gui.Count > 0) { return; }

            // タップ回数の計測.
            _tpsMeasure.Tap();

            // タップで短縮する時間を調べる.
            float appearSecond = _tapShortingSec;
            // Booster bonuses stack on top of the skill-based amount.
            if (_destData.itemUseClickBooster1) { appearSecond += VarietyParam.instance.ADVClickBooster1Effect; }
            if (_destData.itemUseClickBooster2) { appearSecond += VarietyParam.instance.ADVClickBooster2Effect; }

            /* タップで短縮されたタイム表示を出す. */
            AppearFont((int)appearSecond, Color.green, false);
            /* ゲージを光らせる. */
            if (uiCtrl.currentLayer is UIADV_Default) { (uiCtrl.currentLayer as UIADV_Default).FlashGuage(); }

            // 残り時間の反映.
            AddPastTime(appearSecond);
            // Persists the shortened time on the destination, in addition to lowering the in-scene
            // countdown.
            _destData.extraElapsedSec = _destData.extraElapsedSec + appearSecond;

            // 記録. タップ回数.
            GameData.current.recordData.advTapNum++;

            // 記録. 実績のチェック.
            GameData.current.medalData.CheckAchieve(MasterEnum.Medal.Medal_ADVTap10thou,   // 1万回タップ.
                () => (GameData.current.recordData.advTapNum > 10000)
            );

            /* タップするたび、一定間隔で風エフェクトを出す. */
            _windEffectTapCounter++;
            // Wind puffs fire on the 3rd, 6th, 10th, 20th, 30th tap and so on within a streak.
            if (_windEffectTapCounter == 3 || _windEffectTapCounter == 6 || (_windEffectTapCounter % 10) == 0)
            {
                EffectManager.instance.Play(MasterEnum.Effect.ADVWind1, false);
            }

            // SE.
            AudioManager.instance.PlaySE(MasterEnum.SoundEffect.ADVTap);

            // 終了.
            return;
        }


        // ----------------------------------------------------------------


        private void SyncToProperTime()
        {

            // 開始時刻 から 経過した時間を求める（秒単位）.
            int elapasedSec = (int)(_destData.CalcElapsedSeconds());
            // Recomputes remaining time from the destination's clock; for example, 600 trip
            // seconds with 90 elapsed gives 510.
            int tripSecond = _destData.takeTime * 60;
            _remainSeconds = Mathf.Max(0, tripSecond - elapasedSec);

            Debug.LogFormat("SyncToProperTime: {0}, {1}, {2}", elapasedSec, tripSecond, _remainSeconds);


            UpdateTimeGuageUI();
            // Restarts per-frame measuring from now, so time spent paused or in dialogs is not
            // counted twice.
            _lastUpdateTimeDate = GameClock.Now;

            return;
        }


        /// <summary>
        /// Handles at most one whole second per call; a large delta stays in the buffer and drains
        /// one second per frame.
        /// </summary>
        private void UpdateTime(float deltaTime)
        {
            _timeBuffer += deltaTime;
            if (_timeBuffer >= 1f)
            {

                // 記録しておく（ゲージ用）
                _timeBuffer = _timeBuffer - 1f;

                // その秒にそのぶんの経過時間の表示を行う.
                int thisTurn = 1;
                // The fast spender adds its effect to each tick; for example, an effect of 2
                // removes 3 seconds per real second.
                if (_destData.itemUseFastSpendner) { thisTurn += VarietyParam.instance.ADVFastTimeSpendnerEffect; }
                AppearFont(thisTurn, Color.cyan, true);

                AddPastTime(thisTurn);
            }
            return;
        }


        private void AddPastTime(float addTime)
        {
            // Clamped at zero. The ceiling gives whole seconds, so 479.3 remaining counts as 480.
            _remainSeconds = Mathf.Max(0f, _remainSeconds - addTime);
            int remainSec = Mathf.CeilToInt(_remainSeconds);

            int tripSecond = _destData.takeTime * 60;
            bool arrived = (remainSec == 0);
            if ((arrived == false) && (nowTimeAdvanceSequence == false))
            {
                // Converts back to elapsed seconds for balloon timing; for example, 600 - 480 =
                // 120 seconds, which is minute 2.
                CheckBalloon(tripSecond - remainSec);
            }
            UpdateTimeGuageUI();
            return;
        }


        private void UpdateTimeGuageUI()
        {
            // The gauge is only refreshed while the default layer is current.
            UIADV_Default ui = uiCtrl.currentLayer as UIADV_Default;
            if (ui != null)
            {
                ui.UpdateTimeUI(Mathf.CeilToInt(_remainSeconds));
            }
            return;
        }


        // 風船の出現処理.
        private void CheckBalloon(int elapasedSec)
        {

            var data = GameData.current.advData;

            // 行き先に何も付いていなかったら.
            if (_destData._balloons == null || _destData._balloons.Length == 0)
            {
                // Destinations without balloons spawn nothing.
                return;
            }

            // 秒単位の値を 分 に変換.
            int minute = elapasedSec / 60;


            // Scans the balloons from last to first; any balloon that comes due while three are
            // alive is marked skip.
            for (int i = _destData._balloons.Length - 1; i >= 0; --i)
            {

                // 表示チェック.
                var balloon = _destData._balloons[i];
                // Broken or skipped balloons, and ones already spawned this visit, are passed
                // over.
                if (balloon.broken == true) { continue; }  // 割れていたら表示はしない.
                if (balloon.skip == true){ continue; }  // スキップが入っていたら.
                if (_balloonAppearStats[i] == true) { continue; } // 出てたら飛ばす.
                if (minute < balloon.time) { continue; } // まだ早かったら.

                // 風船数を超えたらスキップしてもらう.
                if (_balloonCount >= BalloonConcurrentlyNum)
                {
                    // Setting skip makes the check above pass over this balloon from then on, so a
                    // balloon due while three are alive does not appear later.
                    balloon.skip = true;
                }
                else
                {

                    // プレハブを生成.
                    var newBalloon = GameObject.Instantiate(pfBalloon, _balloonsRoot);

                    // 風船に情報を渡す.
                    ADVBalloonCtrl balloonCtrl = newBalloon.GetComponent<ADVBalloonCtrl>();
                    // Takes the lowest free status UI slot.
                    int uiIndex = Array.IndexOf(_balloonUIOwners, null);
                    // The data index lets CoBalloonBroken look the balloon data up again.
                    balloonCtrl.Initialize(i, balloon.rare, ChooseBalloonSpawnPos(), _balloonUIs[uiIndex]);
                    _balloonUIOwners[uiIndex] = balloonCtrl;

                    // 出現したことで次回呼んでも大丈夫なように記録を取っておく.
                    _balloonAppearStats[i] = true;
                    _balloonCount++;

                    // 効果音（ベル）.
                    AudioManager.instance.PlaySE(MasterEnum.SoundEffect.BalloonAppear);

                    // 記録.
                    {
                        // seenByPlayer is kept on the balloon data, so a balloon is counted only
                        // once even if it is spawned again after a scene restart.
                        if (balloon.seenByPlayer == false)
                        {
                            balloon.seenByPlayer = true;
                            if (balloon.rare)
                            {
                                GameData.current.recordData.appearRareBalloonNum++;
                            }
                            else
                            {
                                GameData.current.recordData.appearBalloonNum++;
                            }
                        }
                    }
                }
            }
        }


        private Vector3 ChooseBalloonSpawnPos()
        {
            // 前提が崩れているのでチェック.
            if (_balloonSpawnPointsRoot.childCount == 0) { return Vector3.zero; }

            if (_balloonSpawnedStats == null)
            {
                // Sized lazily to the spawn point count; OnStartScene nulls it, and a position is
                // only released when that happens.
                _balloonSpawnedStats = new bool[_balloonSpawnPointsRoot.childCount];
            } // 最大の数の分だけつくる.

            // 空(false)の位置を探して集める.
            var emptyAreas = new List<int>();
            for (int i = 0; i < _balloonSpawnedStats.Length; ++i)
            {
                if (_balloonSpawnedStats[i]) { continue; }
                emptyAreas.Add(i);
            }

            // すべて埋まっていたら、既定位置を返して、処理終了.
            if (emptyAreas.Count == 0) { return Vector3.zero; }

            // 出現した.
            int ramdomPosBufferIndex = UnityEngine.Random.Range(0, emptyAreas.Count);
            // Picks uniformly among unused positions and marks the chosen one used.
            int requestIndex = emptyAreas[ramdomPosBufferIndex];
            _balloonSpawnedStats[requestIndex] = true;

            // 位置情報を返す.
            return _balloonSpawnPointsRoot.GetChild(requestIndex).position;
        }


        // 風船を壊された時のための.
        public IEnumerator CoBalloonBroken(ADVBalloonCtrl balloonCtrl)
        {

            // 風船のデータ.
            var advData = GameData.current.advData;
            // Uses the index given to the balloon at spawn.
            var balloon = _destData._balloons[balloonCtrl.balloonDataIndex];

            bool gaveMoney = false;
            // A rare balloon pays only if the player agrees to watch an ad and the ad reports a
            // reward; a normal one pays at once.
            if (balloon.rare)
            {
                // ダイアログで広告を見るか尋ねる.
                yield return DialogWindow.CoOpenYesNo(string.Format(LTX.ADV_ConfirmBalloonAd, Utility.MakeMoneyText(balloon.prize)));

                if (DialogWindow.result == DialogWindow.Result.Yes)
                {
                    // お金を入れるために広告を見せる.
                    yield return AdUtility.CoShow(balloon.prize, true);
                    // Records whether the ad run granted its reward.
                    gaveMoney = AdUtility.lastShowAdvertiseGotReward;
                }
            }
            else
            {
                // 直接お金を入れる.
                GameData.current.AddMoney(balloon.prize, true);
                gaveMoney = true;
            }
            
            // 風船を割る演出処理(広告を見ると追加でコルーチンが走るため、それが終わった後にしたい).
            StartCoroutine(balloonCtrl.CoBomb(gaveMoney));
        }
        
        
        // 割れた風船を消す.
        public void DestroyBalloon(ADVBalloonCtrl balloonCtrl)
        {
            // Frees the status UI slot and the concurrency count so CheckBalloon can spawn another
            // balloon.
            Destroy(balloonCtrl.gameObject);
            int uiIndex = Array.IndexOf(_balloonUIOwners, balloonCtrl);
            if (uiIndex >= 0) { _balloonUIOwners[uiIndex] = null; }
            _balloonCount--;
        }
        
        
        // ----------------------------------------------------------------


        // 空中に浮くフォント制御用の構造体(リサイクル).
        private class MoveFont
        {
            /// <summary>
            /// Cached parts of one pooled text, built once per clone so per-frame updates skip
            /// component lookups.
            /// </summary>
            public GameObject _go;
            public Transform _trans;
            public Text _text;
            public CanvasRenderer _renderer;
            /// <summary>
            /// Seconds since AppearFont reused this slot; Update uses it for the rise, the fade and
            /// the 0.75 second lifetime.
            /// </summary>
            public float _time;

            public MoveFont(GameObject go)
            {
                _go = go;
                _trans = go.transform;
                _text = go.GetComponent<Text>();
                _renderer = _text.canvasRenderer;
            }

            /// <summary>
            /// Each toggle clears the text; AppearFont sets the new text right after activating.
            /// </summary>
            public void SetActive(bool active)
            {
                _go.SetActive(active);
                _text.text = string.Empty;
            }
        }


        // ----------------------------------------------------------------


        // タップの回数測定.
        public class TPSMeasure
        {
            //tap per second を算出する.

            public static bool debugDisplay = false;

            /// <summary>
            /// One time bucket: taps counted and time spent in it.
            /// </summary>
            private struct Unit
            {
                public int _count;
                public float _time;
                public void Reset()
                {
                    _count = 0;
                    _time = 0f;
                }
            };

            /// <summary>
            /// Ring of buckets covering about span seconds; _head is the bucket currently filling.
            /// </summary>
            private Unit[] _units = null;
            private int _head = 0;
            private float _span = 0f;
            private float _interval = 0f;

            // デバッグ用.
            private GameObject _debugRoot = null;
            private Text _debugText = null;
            private Image _debugGuage = null;

            /// <summary>
            /// All debug UI is skipped when no root is given; it starts hidden with an empty gauge.
            /// </summary>
            public TPSMeasure(Transform debugRoot)
            {
                // UIが無かったら使わない事にする.
                if (debugRoot != null)
                {
                    _debugText = debugRoot.Find("Panel/Text").GetComponent<Text>();
                    _debugGuage = debugRoot.Find("Panel/Image/Image").GetComponent<Image>();
                    _debugText.text = string.Empty;
                    _debugGuage.fillMethod = Image.FillMethod.Horizontal;
                    _debugGuage.fillAmount = 0f;
                    _debugRoot = debugRoot.gameObject;
                    _debugRoot.SetActive(false);
                }
            }

            // span 秒の計測. interval 秒ごとに計測. 今までのデータは消える事になる.
            public void Initialize(float measureSpan, float measureInterval)
            {
                _head = 0;
                _span = measureSpan;
                _interval = measureInterval;
                // Rounded up, so span 3 with interval 0.4 gives 8 buckets covering 3.2 seconds.
                _units = new Unit[Mathf.CeilToInt(measureSpan / measureInterval)];
            }


            // タップ記録
            public void Tap()
            {
                // Taps are added to the bucket currently filling.
                _units[_head]._count++;
                return;
            }

            public void Update(float deltaTime)
            {

                // When a bucket reaches the interval, the head moves on and the oldest bucket is
                // cleared for reuse; the overshoot is not carried over.
                _units[_head]._time += deltaTime;
                if (_units[_head]._time >= _interval)
                {
                    _head = (_head + 1) % _units.Length;
                    _units[_head].Reset();
                }
                return;
            }


            public float CalcTPS()
            {
                int sumCount = 0;
                float sumTime = 0f;
                for (int i = 0; i < _units.Length; ++i)
                {
                    // Buckets with no time, such as unused ones or the one just reset, are left
                    // out of the average.
                    if (_units[i]._time <= 0) { continue; }

                    sumCount += _units[i]._count;
                    sumTime += _units[i]._time;
                }
                // Total taps over total bucket time; for example, 15 taps across 12 full buckets
                // of 0.25 seconds gives 15 / 3 = 5.
                return (sumCount / sumTime);
            }


            public void DebugDisplay(float tps, float tpsBaseLine)
            {
                // Returns at once unless the static flag is on and the debug UI was found.
                if (!debugDisplay) { return; }
                if (_debugText == null) { return; }

                if (!_debugRoot.activeSelf)
                {
                    _debugRoot.SetActive(true);
                }
                StringBuilder t = new StringBuilder();
                t.AppendFormat(
                    "MeasureSpan:{0}\nInterval:{1}\nTPS:{2}\nTPSBaseLine:{3}",
                    _span,
                    _interval,
                    tps, 
                    tpsBaseLine
                );
                _debugText.text = t.ToString();

                //ゲージには基準比の0.1倍を反映する.
                _debugGuage.fillAmount = (tps / tpsBaseLine) * 0.1f;
            }
        }
    }

}
