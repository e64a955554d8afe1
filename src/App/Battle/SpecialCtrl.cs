/*
 * Drives the three special-skill buttons of one dragon in battle. Each Work wraps one button: it
 * finds its UI parts and tracks the recast timer, the use count, the gauge and the blink effect.
 * Tick turns a click into _activeWork, whether it comes from a human tap or from AI input. The
 * click is only accepted if the controller is clickable and the skill is usable and fully
 * recharged. Otherwise Tick advances the timers, and it freezes them while a special is active or
 * sealed. UseActive consumes the active special, and OnRoundStart rescales the recast times from
 * this dragon's abilities and the enemy's.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using App;
using App.MasterData;
using App.MasterEnum;
using Special = App.MasterData.Special;
using SpecialID = App.MasterEnum.Special;
using StatusEffectKind = App.MasterEnum.StatusEffectKind;

namespace App.Battle
{
    public class SpecialCtrl
    {
        /// <summary>
        /// The constructor reads specials[0..2] and looks up Button_Skill_0..2, so both must
        /// provide at least three entries.
        /// </summary>
        private const int SpecialMaxNum = 3;

        private readonly DragonCtrl _owner;
        private readonly Transform _skillButtonsRoot;

        /// <summary> 特殊技数ぶんの技ボタン情報 </summary>
        private Work[]  _works;
        /// <summary> クリックされた技情報 </summary>
        private Work _clickedWork;

        /// <summary> 現在押せる状態まで発動条件を満たしていて、
        /// 押したら発動を開始するのを待っている技情報 </summary>
        private Work _activeWork;

        public SpecialCtrl(DragonCtrl owner, Transform skillButtonsRoot)
        {
            _owner = owner;
            _skillButtonsRoot = skillButtonsRoot;
            _works = new Work[SpecialMaxNum];
            for (var i = 0; i < SpecialMaxNum; ++i)
            {
                _works[i] = new Work(this, _skillButtonsRoot.Find("Button_Skill_" + i), owner.dragonData.specials[i]);
                // Only human players press these buttons; an AI operator feeds its choice through
                // Tick instead.
                _works[i].button.enabled = owner.battleOperator.isHuman;
                // Sets each timer to 0, so no special starts out ready unless its recast time is
                // 0.
                _works[i].ResetRecastTimer();
            }
        }

        /// <summary> 現在起動待ちの特殊技。nullなら無し </summary>
        public Special activeSpecial
        {
            get
            {
                if (_activeWork == null)    return null;
                return _activeWork.special;
            }
        }

        /// <summary>
        /// ラウンドが始まった後のフレームで呼ばれる
        ///
        /// 再使用時間の再設定。
        /// </summary>
        public void OnRoundStart()
        {
            ApplyRecastTimeScalingAbilities();

            // Drops any click that was recorded before the round began.
            _clickedWork = null;
        }

        /// <summary>
        /// 再使用時間が飛躍する効果を適用
        ///
        /// masterdata/Ability.jsonにあるrecastTimeに設定された効果を適用する
        /// </summary>
        private void ApplyRecastTimeScalingAbilities()
        {
            // The two ability values are added to 1 as they are; for example returns of -0.2 and
            // 0.3 give 1.1, so a 10 s recast becomes 11 s.
            var scale = 1f + _owner.abilityCtrl.CheckReduceRecastTime() + _owner.enemy.abilityCtrl.CheckExtendEnemyRecastTime();

            Debug.Log("ApplyRecastTimeScalingAbilities: scale:"+scale+", "+_owner.side);
            ScaleRecastTime(scale);
        }

        /// <summary>
        /// 使用までにかかる時間を追加で指定された時間倍の時間になるようにスケールする
        /// </summary>
        /// <param name="scale">使用までに時間にかける倍率</param>
        private void ScaleRecastTime(float scale)
        {
            for (var i = 0; i < SpecialMaxNum; ++i)
            {
                _works[i].ScaleRecastTime(scale);
            }
        }

        /// <summary>
        /// 発動までの時間を計測するタイマーのリセット
        /// </summary>
        public void ResetRecastTimer()
        {
            for (var i = 0; i < SpecialMaxNum; ++i)
            {
                _works[i].ResetRecastTimer();
            }
        }

        /// <summary>
        /// 使用可能回数の範囲内である全てのスペシャルの再使用割合を再使用すべき時間の指定された割合に設定する
        /// </summary>
        /// <param name="rate">再使用までの待ち時間の割合</param>
        public void SetRecastRate(float rate)
        {
            for (var i = 0; i < SpecialMaxNum; ++i)
            {
                // Specials that have used up their count keep their timer as it is.
                if (!_works[i].usable)  continue;   //--使用回数超えてる

                // For example a rate of 0.5 on an 8 s recast puts the timer at 4 s; empty slots
                // and zero recast times ignore the call.
                _works[i].recastRate = rate;
            }
        }

        /// <summary>
        /// 現在押せるSFの数を調べる。（Active状態のものは含まない。）
        ///
        /// 使用済の回数が規定の回数を超えていないか
        /// 使用までにかかる時間を使用中に何パーセント消化したかが指定値以上になっているか
        /// をもとに数える
        /// </summary>
        /// <returns>押せるSFの数。0から3まで</returns>
        public int GetCastableCount()
        {
            var result = 0;
            // _works always has SpecialMaxNum entries, so the result is 0 to 3.
            for (var i = 0; i < _works.Length; ++i)
            {
                if (IsCastable(i))  ++result;
            }

            return result;
        }

        /// <summary>
        /// 現在押せるSFかを確かめる。（Active状態のものは含まない。）
        ///
        /// 使用済の回数が規定の回数を超えていないか
        /// 使用までにかかる時間を使用中に何パーセント消化したかが指定値以上になっているか
        /// をもとに判定する
        /// </summary>
        /// <param name="index">SFの番号。0から2</param>
        /// <returns>押せるならtrue</returns>
        public bool IsCastable(int index)
        {
            // Empty slots are not null here; they fail the usable check below instead.
            if (_works[index] == null) return false;        //--エラー
            if (!_works[index].usable) return false;        //--使用回数超えてる
            // A recast time of 0 reports a rate of 1, so such a special is castable at once.
            if (_works[index].recastRate < 1f) return false;   //--時間が足りない

            return true;
        }

        /// <summary>
        /// アイコンのグレアウトを更新
        /// </summary>
        public void UpdateIconGrayout()
        {
            // Clickability is evaluated once for the whole controller, so all three icons share
            // the same grey state whatever each one's own readiness.
            var clickable = IsClickable();
            for (var i = 0; i < _works.Length; ++i)
            {
                _works[i].UpdateIconColor(clickable);
            }
        }

        /// <summary>
        /// 時間進行。リキャストを進めたりします
        /// </summary>
        public void Tick(float deltaTime)
        {
            // While sealed, every button shows its cross, and any pending click is dropped. The
            // early return also stops the recast timers from advancing.
            var isSealed = _owner.status.IsEnabledEffect(StatusEffectKind.Seal);
            for (var i = 0; i < _works.Length; ++i)
            {
                _works[i].SetSealImage(isSealed);
            }
            if (isSealed) {
                _clickedWork = null;
                return;
            }

            // The click was stored by Click or by the AI branch on an earlier Tick. Clickability
            // and readiness are checked again here because the state may have changed since then.
            // The click is consumed whether or not it activates.
            if (_clickedWork != null)
            {
                //---------------------
                // クリックがあったら、
                //---------------------

                if (IsClickable()
                    && _clickedWork.usable && _clickedWork.recastRate >= 1f)
                {
                    //---手動操作であり使用可能なら使用
                    _activeWork = _clickedWork;
                }

                _clickedWork = null;
            }
            else if (!_owner.battleOperator.isHuman && IsClickable())
            {
                // Non-human operators must be AIOperator here. The chosen slot only becomes
                // _clickedWork, so an AI activation takes effect on the following Tick; other
                // commands are ignored.
                switch ((_owner.battleOperator as AIOperator).UpdateInput(deltaTime))
                {
                    case InputCommandType.PushSpecial0:
                        _clickedWork = _works[0];
                        break;
                    case InputCommandType.PushSpecial1:
                        _clickedWork = _works[1];
                        break;
                    case InputCommandType.PushSpecial2:
                        _clickedWork = _works[2];
                        break;
                }
            }

            //-----------------------------------------
            // 再使用待ちの計算
            // 使用中であれば、この工程はすっ飛ばす
            //-----------------------------------------
            if (_activeWork != null) return;

            // Reached only while no special is active, so recast timers pause between activation
            // and UseActive.
            for (var i = 0; i < _works.Length; ++i)
            {
                // Exhausted specials stop recharging.
                if (!_works[i].usable)  continue;

                _works[i].Tick(deltaTime);
            }
        }

        /// <summary>
        /// アクティブ化待機中のスペシャルがあれば、このタイミングで発動し、
        /// リキャスト・時間の計算を開始します
        /// </summary>
        public void UseActive()
        {
            // Nothing happens unless Tick accepted a click earlier.
            if (_activeWork == null) return;

            // When CheckNoTimeRecast returns true, the timer stays full and the use is not
            // counted, so the same special stays ready.
            if (!_owner.abilityCtrl.CheckNoTimeRecast()) {
                //--アビリティで完了クリアしていなかったら
                _activeWork.ResetRecastTimer();
                _activeWork.CountUpUseNum();
            }

            // Clearing this re-enables IsClickable and lets the timers run again.
            _activeWork = null;
        }

        /// <summary>
        /// 今アクティブ化を押しても効くかどうかを返します
        /// </summary>
        private bool IsClickable()
        {
            //-----------------------------
            // 特殊技の再選択を防止
            //-----------------------------
            if (_activeWork != null) return false;

            //-----------------------------
            // 動物による特殊スキル処理中
            //-----------------------------
            if (BattleCtrl.instance.IsAnyBreederSkillProcessing()) return false;

            //-----------------------------
            // 特殊技が使ってはいけない状況にもかかわらず、使用を求められた場合
            //-----------------------------
            if (_owner.status.IsEnabledEffect(StatusEffectKind.Sleep)) return false;

            //-----------------------------
            // いつでも使える系特殊技使用中（時間停止前提のもの）
            //-----------------------------
            if (_owner.IsActionSpecial()) return true;

            //-----------------------------
            // ここより下は、時間停止中はタップもさせない
            //-----------------------------
            if (BattleCtrl.instance.TimeProgressStopped) return false;

            // Reached only when no blocking check applied. Because the action-special test returns
            // true before the time-stop test, taps are still accepted during a time stop while
            // such a special runs.
            return true;
        }

        /// <summary>
        /// 発動ボタンタップ時のコールバック
        /// </summary>
        private void Click(Work work)
        {
            // Checked at tap time and again in Tick; this method only records the work and never
            // activates it directly.
            if (!IsClickable()) return;

            _clickedWork = work;
        }

        /// <summary>
        /// １個の特殊スキルの状態を管理する構造体
        ///
        /// 旧C++版で言うブリーダースキル構造体
        /// </summary>
        private class Work
        {
            private static readonly Color UsableTextColor = new Color(1f, 1f, 1f, 1f);
            /// <summary>
            /// Used for the remaining-count text once the special is exhausted.
            /// </summary>
            private static readonly Color DontUsableTextColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);

            private readonly SpecialCtrl _ctrl;
            private readonly Special _special;
            private readonly Transform _root;
            private readonly UIButton _button;
            private readonly Image _fadeImage;
            private readonly Image _fullImage;
            private readonly Image _frameImage;
            private readonly Image _iconImage;
            private readonly Image _sealImage;
            private readonly Text _usableNumText;
            private readonly SkillButton _skillButton;

            /// <summary> 使用までにかかる時間を計測するタイマー </summary>
            private float _countupTimer;
            /// <summary> 使用までにかかる時間 </summary>
            private float _recastTime;
            /// <summary>
            /// Counts uses charged by UseActive; compared against the master usableNum.
            /// </summary>
            private int _useCount;

            public Work(SpecialCtrl ctrl, Transform root, SpecialID specialID)
            {
                _ctrl = ctrl;
                _root = root;
                _button = _root.GetComponent<UIButton>();
                // Each of these child names must exist under the button, or GetComponent runs on a
                // null Transform and throws.
                _fadeImage = _root.Find("guage").GetComponent<Image>();
                _fullImage = _root.Find("guage_on").GetComponent<Image>();
                _frameImage = _root.Find("frame").GetComponent<Image>();
                _iconImage = _root.Find("icon").GetComponent<Image>();
                _sealImage = _root.Find("batsu").GetComponent<Image>();
                _usableNumText = _root.Find("usableNum").GetComponent<Text>();
                // SpecialID.None gives a null _special; the null checks throughout Work exist for
                // these empty slots.
                _special = (specialID == SpecialID.None) ? null : Special.Select(specialID);
                _skillButton = _button.GetComponent<SkillButton>();

                _useCount = 0;
                if (_special == null)
                {
                    // Empty slot: not interactable, blank sprite, and every child hidden; no
                    // listener is added and _recastTime stays 0.
                    _button.interactable = false;
                    (_button.targetGraphic as Image).sprite = _skillButton.blankSprite;
                    for(int i = 0; i < _root.childCount; i++)
                    {
                        _root.GetChild(i).gameObject.SetActive(false);
                    }
                }
                else
                {
                    _button.interactable = true;
                    (_button.targetGraphic as Image).sprite = _skillButton.defaultSprite;
                    for(int i = 0; i < _root.childCount; i++)
                    {
                        _root.GetChild(i).gameObject.SetActive(true);
                    }
                    // Master recast time; ScaleRecastTime later replaces it with a scaled copy.
                    _recastTime = _special.recastTime;
                    _button.onClickDown.AddListener(OnClickButton);
                    // The button's own press sound is turned off because OnClickButton plays
                    // Decide itself.
                    _button.pressSE = UIButton.SoundType.None;
                    // With the timer at 0 the gauge starts empty, unless the recast time is 0, in
                    // which case it is full and starts blinking.
                    UpdateFadeImage();
                    UpdateUsableNumText();
                    string iconName = Special.Select(specialID).iconName;
                    if(string.IsNullOrEmpty(iconName))
                    {
                        _iconImage.sprite = null;
                    }
                    else
                    {
                        _iconImage.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB)
                            .GetSprite(iconName);
                    }
                }

                SetSealImage(false);
            }

            /// <summary> 使用回数 </summary>
            public int useCount { get { return _useCount; } }

            public Special special { get { return _special; } }

            public UIButton button { get { return _button; } }

            /// <summary>
            /// このスペシャルの使用回数が使用可能回数の範囲内ならtrue
            /// </summary>
            public bool usable
            {
                get
                {
                    if (_special == null) return false;
                    // A usableNum of 0 means unlimited uses; with usableNum 2, use counts 0 and 1
                    // are usable and 2 is not.
                    if (_special.usableNum == 0) return true;
                    if (_useCount >= _special.usableNum) return false;
                    return true;
                }
            }

            public float recastRate
            {
                get
                {
                    if (_special == null) return 0f;
                    if (_recastTime == 0f) return 1f;
                    // For example 3 s counted of a 12 s recast gives 0.25; anything past the
                    // recast time reads as 1.
                    return Mathf.Clamp01(_countupTimer / _recastTime);
                }

                set
                {
                    if (_special == null) return;

                    //--再使用までにかかる時間が0なら処理しない
                    if (_recastTime == 0f) return;

                    // The value is not clamped; 0.5 on an 8 s recast sets the timer to 4 s.
                    _countupTimer = _recastTime * value;

                    //--再使用までにかかる時間の100%かどうかのチェック
                    if (value == 1f) {
                        // Only an exact 1 plays the ready sound; other values, such as 0.99, set
                        // the timer silently.
                        SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(App.MasterEnum.SoundEffect.SpecialReadyToUse);
                    }
                }
            }

            /// <summary>
            /// アイコンサスプレの状態を更新
            /// </summary>
            public void UpdateIconColor(bool clickable)
            {
                _iconImage.color = clickable ? Color.white : Color.gray;
            }

            /// <summary>
            /// 再使用までにかかる時間を指定された時間倍の時間になるようにスケールする
            /// </summary>
            /// <remarks>
            /// アビリティによって使用可能になるまでにかかる時間を増減させる効果を適用するなどのために使われる
            /// </remarks>
            /// <param name="scale">再使用までに時間にかける倍率</param>
            public void ScaleRecastTime(float scale)
            {
                // Scales from the master recast time and not from the current one, so repeated
                // calls do not compound. Negative results become 0, and empty slots get 0. The
                // timer is left alone, so the rate can jump; for example a timer of 6 s with the
                // recast cut from 10 s to 5 s reads as 1.
                _recastTime = (_special != null) ? Mathf.Max(0f, _special.recastTime * scale) : 0f;
                UpdateFadeImage();
            }

            /// <summary>
            /// 石化等の効果により使用不能かを表現する画像の表示・非表示を設定する
            /// </summary>
            public void SetSealImage(bool enable)
            {
                _sealImage.enabled = enable;
            }

            /// <summary>
            /// 時間進行
            /// </summary>
            public void Tick(float deltaTime)
            {
                // A battle-wide time stop freezes every special's recharge.
                if (BattleCtrl.instance.TimeProgressStopped) return;

                if (_countupTimer < _recastTime)
                {
                    // Capped at the recast time; for example a timer of 4.9 on a 5 s recast with
                    // deltaTime 0.2 becomes 5.
                    _countupTimer = Mathf.Min(_recastTime, _countupTimer + deltaTime);

                    //--再使用までにかかる時間の100%かどうかのチェック
                    if (Mathf.Approximately(_countupTimer, _recastTime)) {
                        // Fires on the tick that fills the gauge; later ticks take the else
                        // branch, so the sound plays once per fill.
                        SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(App.MasterEnum.SoundEffect.SpecialReadyToUse);
                    }
                }
                else
                {
                    //--再使用までにかかる時間になるのはここ
                    _countupTimer = _recastTime;
                }
                // Called every tick, but it only changes visuals when the gauge height differs
                // from the last one.
                UpdateFadeImage();
            }

            /// <summary>
            /// 経過時間をリセット
            /// </summary>
            public void ResetRecastTimer()
            {
                // Empty slots have nothing to reset.
                if (_special == null) return;
                _countupTimer = 0f;
                UpdateFadeImage();
            }

            /// <summary>
            /// スペシャルの使用回数を増加
            /// </summary>
            public void CountUpUseNum()
            {
                // No upper bound; usable turns false once the count reaches usableNum, and the
                // text colour follows.
                ++_useCount;
                UpdateUsableNumText();
            }

            private void OnClickButton()
            {
                SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(App.MasterEnum.SoundEffect.Decide);
                // Goes through the controller so that its clickability rules decide whether the
                // tap counts.
                _ctrl.Click(this);
            }

            private void UpdateFadeImage()
            {
                var baseScale = _fadeImage.transform.localScale;
                var rate = recastRate;
                // Comparing against the current scale means the blink sequences below start once
                // when the gauge fills instead of restarting on every tick.
                if (baseScale.y != rate) {
                    _fadeImage.transform.localScale = new Vector3(1f, rate, 1f);
                    // 再使用までにかかる時間に足りているかの度合いが100%に達したら点滅を始める
                    _frameImage.enabled = recastRate == 1f;
                    // Both the frame and the full gauge are shown only when the gauge is exactly
                    // full.
                    _fullImage.enabled = recastRate == 1f;

                    if (recastRate == 1f) {
                        var vp = VarietyParam.instance;
                        // Alpha is set to 0 so that the fade-in starts from invisible.
                        _frameImage.color = new Color(1f, 1f, 1f, 0f);
                        // Fades in to full over BlinkTime1, then loops back and forth to the alpha
                        // given by BlinkTime2, taking BlinkTime3 each way.
                        var seq1 = DOTween.Sequence();
                            seq1.Append(_frameImage.DOFade(1f, vp.BattleSpecialButtonBlinkTime1));
                            seq1.Append(_frameImage.DOFade(vp.BattleSpecialButtonBlinkTime2, vp.BattleSpecialButtonBlinkTime3).SetLoops(int.MaxValue, LoopType.Yoyo));
                        _fullImage.color = new Color(1f, 1f, 1f, 0f);
                        var seq2 = DOTween.Sequence();
                            seq2.Append(_fullImage.DOFade(1f, vp.BattleSpecialButtonBlinkTime1));
                            seq2.Append(_fullImage.DOFade(vp.BattleSpecialButtonBlinkTime2, vp.BattleSpecialButtonBlinkTime3).SetLoops(int.MaxValue, LoopType.Yoyo));
                    }
                    else {
                        // Stops the blink when the gauge is no longer full, for example after a
                        // use resets the timer.
                        _frameImage.DOKill();
                        _fullImage.DOKill();
                    }
                }
            }

            private void UpdateUsableNumText()
            {
                if (_special == null) return;
                // Unlimited specials show no count; otherwise remaining/total, for example
                // usableNum 3 with one use shows "2/3".
                if (_special.usableNum == 0)
                    _usableNumText.text = String.Empty;
                else
                    _usableNumText.text = string.Format("{0}/{1}", _special.usableNum - _useCount, _special.usableNum);
                _usableNumText.color = usable ? UsableTextColor : DontUsableTextColor;
            }
        }
    }
}
