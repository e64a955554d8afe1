using DG.Tweening;
namespace App.ADV
{
    /// <summary>
    /// 風船制御
    /// </summary>
    public class ADVBalloonCtrl : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// Update switches on this state: FallingDown until the drop distance is reached, then
        /// Stay. A tap sets Bomb, which freezes movement until CoBomb either restores the state
        /// saved at tap time or sets FlyingAway.
        /// </summary>
        private enum Status
        {
            FallingDown,
            Stay,
            Bomb,
            FlyingAway,
        }

        /// <summary>
        /// Index into advCtrl.destData._balloons; CoBomb uses it to mark the matching entry broken
        /// and to read its prize.
        /// </summary>
        private int _balloonDataIndex;
        private ADVCtrl.BalloonUI _ui;
        private SpriteCtrl _spriteCtrl;
        private UnityEngine.Vector3 _initialPos;
        private float _falloutDist;
        /// <summary>
        /// Distance travelled downward from _initialPos; in both moving states the position is
        /// recomputed from _initialPos plus this value along Vector3.down.
        /// </summary>
        private float _initialPosDist;
        /// <summary>
        /// Phase for the cosine speed curves; Initialize seeds it randomly in [0, π) so each
        /// balloon starts at a different point on the curve.
        /// </summary>
        private float _cosTime;
        private Status _status;
        /// <summary>
        /// State at the moment of the tap, so a tap that pays no money puts the balloon back to
        /// falling or bobbing.
        /// </summary>
        private Status _tapedStatus;
        private float _velocity;
        private UnityEngine.Transform _tapTargetTrans;
        private float _tapRadius;

        public int balloonDataIndex { get { return _balloonDataIndex; } }

        private void Awake()
        {
            // Needs a SpriteCtrl among the children; its transform is the anchor for tap tests,
            // the burst effect and the prize UI.
            _spriteCtrl = this.GetComponentInChildren<SpriteCtrl>();
            _tapTargetTrans = _spriteCtrl.transform;
        }

        /// <summary>
        /// Uses _spriteCtrl, so it must run after Awake. It hides the prize UI, loads normal or
        /// rare sprite data, and rolls a random fall distance and a tap radius chosen by rarity.
        /// </summary>
        public void Initialize(int balloonDataIndex, bool rare, UnityEngine.Vector3 pos, ADVCtrl.BalloonUI ui)
        {
            _balloonDataIndex = balloonDataIndex;
            _ui = ui;
            _ui.SetActive(false);

            string path = AppPath.LoadPath_CharaSPA(AppPath.Filename_NPCSPA(rare ? MasterEnum.NPCKey.Balloon_R : MasterEnum.NPCKey.Balloon));
            var data = ResourceLoader.Load<SpriteAnim.SpriteData>(path);
            _spriteCtrl.SetData(data);
            _spriteCtrl.Play(SpriteAnim.AnimationName.Battle_Idle);

            this.transform.position = pos;
            _initialPos = pos;
            _falloutDist = UnityEngine.Random.Range(VarietyParam.instance.ADVBalloonFalloutDistMin, VarietyParam.instance.ADVBalloonFalloutDistMax);
            _cosTime = UnityEngine.Random.Range(0,UnityEngine.Mathf.PI);
            _tapRadius = (rare ? VarietyParam.instance.ADVBalloonTapRadiusR : VarietyParam.instance.ADVBalloonTapRadiusN);
        }

        private void Update()
        {
            switch(_status)
            {
                case Status.FallingDown:
                    if(_initialPosDist < _falloutDist)
                    {
                        _cosTime += UnityEngine.Time.unscaledDeltaTime;
                        float falloutSpeed = VarietyParam.instance.ADVBalloonFalloutSpeed;
                        // Speed swings between 0.25 and 1.75 times falloutSpeed over a period of
                        // 2π/3 seconds. For example, a speed of 2 gives 0.5 to 3.5 units per
                        // second; it never goes negative, so the balloon only descends. The phase
                        // advances in unscaled time, while the distance scales with timeScale.
                        _velocity = UnityEngine.Mathf.Cos(_cosTime * 3) * falloutSpeed * 0.75f + falloutSpeed;
                        _initialPosDist += _velocity * UnityEngine.Time.deltaTime;
                        this.transform.position = _initialPos + UnityEngine.Vector3.down * _initialPosDist;
                    }
                    else
                    {
                        // The overshoot from the last frame stays in _initialPosDist; bobbing
                        // continues from there.
                        _status = Status.Stay;
                    }
                    break;

                case Status.Stay:
                    {
                        _cosTime += UnityEngine.Time.unscaledDeltaTime;
                        // Here the velocity changes sign, so the balloon bobs up and down around
                        // its resting depth instead of drifting away.
                        _velocity = UnityEngine.Mathf.Cos(_cosTime) * VarietyParam.instance.ADVBalloonFloatRange;
                        _initialPosDist += _velocity * UnityEngine.Time.deltaTime;
                        this.transform.position = _initialPos + UnityEngine.Vector3.down * _initialPosDist;
                    }
                    break;

                // Held still while the burst coroutines decide the outcome.
                case Status.Bomb:
                    break;

                case Status.FlyingAway:
                    _velocity = VarietyParam.instance.ADVBalloonFlyAwaySpeed;
                    this.transform.position += UnityEngine.Vector3.up * _velocity * UnityEngine.Time.deltaTime;

                    // The balloon is removed once it rises above its spawn height, and its UI is
                    // hidden first.
                    if(this.transform.position.y > _initialPos.y)
                    {
                        _ui.SetActive(false);
                        SceneSystem.GetCurrent<ADVCtrl>().DestroyBalloon(this);
                    }
                    break;
            }
        }

        private void OnEnable()
        {
            // The handler is tied to the enabled state, so disabled balloons receive no taps.
            Lean.Touch.LeanTouch.OnFingerTap += OnFingerTap;
        }

        private void OnDisable()
        {
            Lean.Touch.LeanTouch.OnFingerTap -= OnFingerTap;
        }

        private void OnFingerTap(Lean.Touch.LeanFinger finger)
        {
            var advCtrl = SceneSystem.GetCurrent<ADVCtrl>();
            if (advCtrl == null) return;

            // Only falling or bobbing balloons react; the advCtrl flags below block taps while any
            // balloon is bursting or during the time-advance sequence.
            if(_status != Status.FallingDown && _status != Status.Stay) return;

            if(advCtrl.nowBombingBalloon) return;
            if(advCtrl.nowTimeAdvanceSequence) return;

            var pos = _tapTargetTrans.position;
            var worldFingerPos = UnityEngine.Camera.main.ScreenToWorldPoint(finger.ScreenPosition);
            pos.z = 0;
            // Both points are flattened to z=0, so the test is in 2D. Squared values are compared:
            // with a radius of 0.5, a tap 0.4 away gives 0.16 <= 0.25, which counts as a hit.
            worldFingerPos.z = 0;

            var distance = (worldFingerPos - pos).sqrMagnitude;
            if(distance > _tapRadius * _tapRadius) return;

            UnityEngine.Debug.Log("Tap Balloon! " + balloonDataIndex);

            // The flag is set before the coroutine starts, so other balloons handling the same tap
            // return early. CoBomb clears it.
            advCtrl.nowBombingBalloon = true;
            _tapedStatus = _status;
            _status = Status.Bomb;
            StartCoroutine(advCtrl.CoBalloonBroken(this));
        }

        public System.Collections.IEnumerator CoBomb(bool gaveMoney)
        {
            var advCtrl = SceneSystem.GetCurrent<ADVCtrl>();
            if (advCtrl == null) yield break;

            if(gaveMoney)
            {
                SingletoneMonoBehaviour<EffectManager>.instance.Play(MasterEnum.Effect.ADVBreakBalloon, _tapTargetTrans.position, false);
                SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.ADVBalloonBurst);

                var data = advCtrl.destData._balloons[balloonDataIndex];
                data.broken = true;

                _ui.SetActive(true);
                _ui._text.text = Utility.MoneyFormatString(data.prize);
                _ui._root.transform.position = _tapTargetTrans.position;
                // Alphas are reset to full because the fade sequence below leaves them at 0.
                _ui._text.color = _ui._text.color.SetAlpha(1);
                _ui._icon.color = _ui._icon.color.SetAlpha(1);

                var seq = DG.Tweening.DOTween.Sequence();
                seq.AppendInterval(VarietyParam.instance.ADVBalloonMoneyTextDuration);
                seq.Append(_ui._text.DOFade(0, 0.3f));
                seq.Join(_ui._icon.DOFade(0, 0.3f));

                _spriteCtrl.Play(SpriteAnim.AnimationName.Battle_Damage);

                // Dead and FlyingAway start only after the damage animation has finished.
                yield return new UnityEngine.WaitWhile(() => _spriteCtrl.IsPlaying());

                _spriteCtrl.Play(SpriteAnim.AnimationName.Battle_Dead);
                _status = Status.FlyingAway;

                GameData.current.recordData.balloonTapNum++;
                // The count rises before the check, so the 100th tap meets the condition.
                GameData.current.medalData.CheckAchieve(MasterEnum.Medal.Medal_BalloonTap100, () => GameData.current.recordData.balloonTapNum >= 100);
            }
            else
            {
                _status = _tapedStatus;
            }

            advCtrl.nowBombingBalloon = false;
        }

        private void OnDrawGizmos()
        {
            // The transform is only set in Awake, so gizmos drawn before that would hit null.
            if (_tapTargetTrans == null) return;
            UnityEngine.Gizmos.DrawWireSphere(_tapTargetTrans.position, _tapRadius);
        }
    }
}
