/*
 * Drives a battle status panel made of HP and rod gauges, a row of status-effect icons and pop-up
 * status text. Start must run first, because SetDisplay and Tick rely on what it builds: the icon
 * images with their home positions, the per-kind, per-level sprites preloaded from an atlas, and
 * the text slots. SetDisplay adds, relevels, blinks or removes icons as each call arrives.
 * AddDisplayStatusEffectText only queues a kind in a fixed buffer, and the next Tick hands queued
 * kinds to free text slots with staggered delays. Tick also advances both gauges each time it is
 * called.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace App.Battle
{
    public class StatusUICtrl : MonoBehaviour
    {
        /// <summary>
        /// One shown icon. It holds the kind and level it displays and the pooled Image it borrows
        /// from _statusEffectImages; _blinkTween is non-null only while the blink loop runs.
        /// </summary>
        class EnableStatus
        {
            public MasterEnum.StatusEffectKind _kind;
            public Image _image;
            public int _level;

            Tween _blinkTween;

            public void Appear()
            {
                // Tweens on both the image and its transform are killed first, so an earlier fade,
                // punch or blink cannot fight the new fade-in when an icon reappears or changes
                // level.
                DOTween.Kill(_image, false);
                DOTween.Kill(_image.transform, false);
                StopBlink();

                // Starting fully transparent makes the fade-in run from alpha 0 to 1, while the
                // scale is briefly punched by 0.4 over half a second and settles back.
                _image.color = new Color(1f, 1f, 1f, 0f);
                _image.DOFade(1f, VarietyParam.instance.StatusEffectIconFadeInDuration);
                _image.transform.DOPunchScale(Vector3.one * 0.4f, 0.5f, 10, 1.0f);
            }

            public void Disappear()
            {
                DOTween.Kill(_image, false);
                DOTween.Kill(_image.transform, false);
                StopBlink();

                // Full opacity is forced first so the fade-out always runs from 1 to 0, even if a
                // blink had left the icon half transparent.
                _image.color = new Color(1f, 1f, 1f, 1f);
                _image.DOFade(0f, VarietyParam.instance.StatusEffectIconFadeOutDuration);
            }

            public void StartBlink()
            {
                // Returns early so repeated calls, which SetDisplay makes while the remaining time
                // stays low, do not restart the loop.
                if (_blinkTween != null) { return; }
                DOTween.Kill(_image, false);
                _image.color = new Color(1f, 1f, 1f, 1f);
                // Loops forever (-1), fading from 1 to 0 and back at 0.4 s each way; the handle is
                // kept so StopBlink kills only this tween.
                _blinkTween = _image.DOFade(0f, 0.4f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InCirc);
            }

            public void StopBlink()
            {
                if (_blinkTween == null) { return; }
                _blinkTween.Kill(false);
                _blinkTween = null;
                // Full alpha is restored because the killed loop may have stopped mid-fade.
                _image.color = new Color(1f, 1f, 1f, 1f);
            }
        }

        /// <summary>
        /// A reusable label that plays one status message: it fades in after a delay with a sound,
        /// holds, fades out, then hides. appeared stays true across that whole cycle, which is how
        /// Tick tells busy slots from free ones.
        /// </summary>
        class TextDisplaySlot
        {
            Text _text;
            Outline _outline;
            bool _positive;
            bool _appeared;

            public TextDisplaySlot(Transform trans)
            {
                _text = trans.GetComponent<Text>();
                _outline = trans.GetComponent<Outline>();
                _positive = false;
                // The slot starts hidden and free; no sequence exists yet, so Hide skips its tween
                // kills.
                Hide();
            }

            public bool appeared { get { return _appeared; } }

            void Hide()
            {
                _text.enabled = false;
                _appeared = false;
                // _disappearSequence is set only after the first Disappear, so a slot that has
                // never played skips the kills.
                if (_disappearSequence != null)
                {
                    _text.DOKill(false);
                    _outline.DOKill(false);
                    _appearSequence.Kill(false);
                    _disappearSequence.Kill(false);
                }
            }

            public void Appear(MasterEnum.StatusEffectKind kind, float delay)
            {
                _text.enabled = true;
                _appeared = true;
                var info = MasterData.StatusEffectKind.Select(kind);
                // badSE picks both the palette and the sound: a kind that is not bad gets the
                // positive colours and GoodStatusEffect.
                _positive = !info.badSE;

                _text.text = info.displayText;
                var seID = _positive ? MasterEnum.SoundEffect.GoodStatusEffect : MasterEnum.SoundEffect.BadStatusEffect;

                _text.DOKill(false);
                _outline.DOKill(false);

                var v = VarietyParam.instance;

                // Colours start with zero alpha so the sequence's fades bring text and outline in
                // from invisible.
                _text.color = (_positive ? v.PositiveStatusEffectTextColor : v.NegativeStatusEffectTextColor).ZeroAlpha();
                _outline.effectColor = (_positive ? v.PositiveStatusEffectTextOutlineColor : v.NegativeStatusEffectTextOutlineColor).ZeroAlpha();

                var sq = DOTween.Sequence();

                // With a delay d, the sound plays at d and the fade-in starts at d; on completion
                // the sequence chains straight into Disappear.
                sq.AppendInterval(delay);
                sq.AppendCallback(() => { AudioManager.instance.PlaySE(seID); });
                sq.Append(_text.DOFade(1f, VarietyParam.instance.StatusEffectTextFadeInDuration));
                sq.Join(_outline.DOFade(1f, VarietyParam.instance.StatusEffectTextFadeInDuration));
                sq.OnComplete(() => { Disappear(); });

                _appearSequence = sq;
                _appearSequence.Restart(initializeCallback: true);
            }


            /// <summary>
            /// Holds the text fully opaque for StatusEffectTextDisplayDuration, then fades text and
            /// outline together. Only after that does it call Hide, which frees the slot for Tick.
            /// </summary>
            private void Disappear()
            {
                _text.DOKill(false);
                _outline.DOKill(false);

                var v = VarietyParam.instance;

                _text.color = _text.color.Opaque();
                _outline.effectColor = _outline.effectColor.Opaque();

                var sq = DOTween.Sequence();
                sq.AppendInterval(v.StatusEffectTextDisplayDuration);
                sq.Append(_text.DOFade(0f, VarietyParam.instance.StatusEffectTextFadeOutDuration));
                sq.Join(_outline.DOFade(0f, VarietyParam.instance.StatusEffectTextFadeOutDuration));
                sq.OnComplete(() => { Hide(); });

                _disappearSequence = sq;
                _disappearSequence.Restart(initializeCallback: true);
            }

            DG.Tweening.Sequence _appearSequence;
            DG.Tweening.Sequence _disappearSequence;
        }

        /// <summary>
        /// Width of the level dimension of _statusEffectSprites, so levels 1 and 2 map to columns 0
        /// and 1.
        /// </summary>
        const int StatusEffectIconLevelMax = 2;
        /// <summary>
        /// Icons currently shown, in display order; entry i sits at _statusEffectImagePositions[i].
        /// </summary>
        readonly List<EnableStatus> _enableStatusList = new List<EnableStatus>();
        HPGuageUICtrl _hpGuageUICtrl = new HPGuageUICtrl();
        RodGuageUICtrl _rodGuageUICtrl = new RodGuageUICtrl();

        void Start()
        {
            _hpGuageUICtrl.Initialize(transform.Find("Guages/HPGuage"));
            _rodGuageUICtrl.Initialize(transform.Find("Guages/RodGuage"));

            var statusTransform = transform.Find("Status");

            // Sorting by sibling index fixes the slot order. Each captured local position becomes
            // the fixed home of its slot index, reused when icons shift after a removal, and every
            // image starts disabled.
            _statusEffectImages = statusTransform.GetComponentsInChildren<Image>(true).OrderBy((x) => x.transform.GetSiblingIndex()).ToArray();
            _statusEffectImagePositions = new Vector3[_statusEffectImages.Length];
            for (var i = 0; i < _statusEffectImages.Length; i++)
            {
                var image = _statusEffectImages[i];
                image.enabled = false;
                _statusEffectImagePositions[i] = image.transform.localPosition;
            }

            // Rows cover the first 28 StatusEffectKind values. A kind's columns hold sprites for
            // levels 1 to maxLevel, where maxLevel is 1 unless the kind has a BuffST.
            _statusEffectSprites = new Sprite[28, StatusEffectIconLevelMax];
            _existsStatusEffectIconPerLevel = new bool[28];

            SpriteAtlas atlas = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.BattleB);
            for (int i = 0; i < 28; i++)
            {
                var kind = (MasterEnum.StatusEffectKind)i;
                int maxLevel = 1;
                var info = MasterData.StatusEffectKind.Select(kind);
                var BST = info.buffST;
                if (BST != MasterEnum.BuffST.None)
                {
                    maxLevel = MasterData.BuffST.Select(BST).maxLevel;
                }

                for (int j = 0; j < maxLevel; j++)
                {
                    // Sprite names take the form iconName_01 for level 1 and iconName_02 for level
                    // 2.
                    var spriteName = string.Format("{0}_{1:D2}", info.iconName, j + 1);
                    var sprite = atlas.GetSprite(spriteName);
                    _statusEffectSprites[i, j] = sprite;
                }

                // Kinds without per-level icons always show column 0, whatever their level.
                _existsStatusEffectIconPerLevel[i] = info.existsIconPerLv;
            }

            var textDisplayRot = transform.Find("StatusEffect");

            var slotList = new List<TextDisplaySlot>();
            // Children are fetched by the names item_0, item_1 and so on up to the child count, so
            // slot order follows those names rather than the hierarchy.
            for (var i = 0; i < textDisplayRot.childCount; i++)
            {
                var name = string.Format("item_{0}", i);
                var slot = new TextDisplaySlot(textDisplayRot.Find(name));
                slotList.Add(slot);
            }
            _textDisplaySlots = slotList.ToArray();
            // The queue has one entry per text slot, and None marks an empty entry.
            _displayTextKindBuffer = new MasterEnum.StatusEffectKind[_textDisplaySlots.Length];
            for (var i = 0; i < _displayTextKindBuffer.Length; i++)
            {
                _displayTextKindBuffer[i] = MasterEnum.StatusEffectKind.None;
            }
        }

        public void Tick(float deltaTime)
        {
            _hpGuageUICtrl.Tick(deltaTime);
            _rodGuageUICtrl.Tick(deltaTime);

            // idx is shared across the outer loop, so each queued kind takes the next free slot
            // after the one used before it.
            var idx = 0;
            for (var iB = 0; iB < _displayTextKindBuffer.Length; iB++)
            {
                if (_displayTextKindBuffer[iB] == MasterEnum.StatusEffectKind.None) { continue; }
                for (; idx < _textDisplaySlots.Length; idx++)
                {
                    if (!_textDisplaySlots[idx].appeared)
                    {
                        // The delay grows with queue position: with StatusEffectTextDelay at 0.2,
                        // entries 0, 1 and 2 start at 0, 0.2 and 0.4 seconds.
                        _textDisplaySlots[idx].Appear(_displayTextKindBuffer[iB], VarietyParam.instance.StatusEffectTextDelay * iB);
                        break;
                    }
                }
                // The entry is cleared whether or not a slot was found, so a kind that finds every
                // slot busy is dropped rather than retried on the next tick.
                _displayTextKindBuffer[iB] = MasterEnum.StatusEffectKind.None;
            }
        }

        public void SetHPGuage(float newHP, float oldHP, float maxHP)
        {
            // Rates are fractions of maxHP: 30 and 50 of 100 give 0.3 and 0.5. A maxHP of 0 yields
            // infinity or NaN, not an exception.
            float newRate = newHP / maxHP;
            float oldRate = oldHP / maxHP;
            _hpGuageUICtrl.SetGuage(newRate, oldRate);
        }

        public void OnRunOutHitTimer()
        {
            _hpGuageUICtrl.BeginMoveRedGuage(true);
        }

        public void SetRodGuage(float newRate, float oldRate)
        {
            _rodGuageUICtrl.SetGuage(newRate, oldRate);
        }

        /// <summary>
        /// With display true, this shows kind at level or updates its level and blink; with display
        /// false, it removes kind. For kinds with per-level icons, level must be 1 or 2 because it
        /// indexes column level-1.
        /// </summary>
        public void SetDisplay(MasterEnum.StatusEffectKind kind, bool display, int level, float remainTime)
        {
            if (display)
            {
                var idxOfArray = GetIndexOfEnableStatus(kind);

                if (idxOfArray < 0)
                {
                    Debug.LogFormat("Display StatusEffect. {0}, Lv.{1}", kind, level);
                    // The new icon borrows the first unused pooled image, at index Count, and
                    // takes that slot's home position; when every image is in use, the request is
                    // only logged.
                    if (_enableStatusList.Count < _statusEffectImages.Length)
                    {
                        var effect = new EnableStatus();
                        effect._kind = kind;
                        effect._level = level;
                        effect._image = _statusEffectImages[_enableStatusList.Count];
                        effect._image.enabled = true;
                        if (_existsStatusEffectIconPerLevel[(int)kind])
                        {
                            effect._image.sprite = _statusEffectSprites[(int)kind, level - 1];
                        }
                        else
                        {
                            effect._image.sprite = _statusEffectSprites[(int)kind, 0];
                        }
                        effect._image.transform.localPosition = _statusEffectImagePositions[_enableStatusList.Count];
                        effect.Appear();
                        _enableStatusList.Add(effect);
                    }
                    else
                    {
                        Debug.LogWarningFormat("StatusEffect cannot set, cause _statusEffectImages not enought. len:{0}", _statusEffectImages.Length);
                    }
                }

                // A kind added by this call left idxOfArray at -1, so the level and blink checks
                // apply only from the next call for it.
                if (idxOfArray >= 0)
                {
                    if (_enableStatusList[idxOfArray]._level != level)
                    {
                        Debug.LogFormat("Display Diffrent Level StatusEffect. {0}, Lv.{1}", kind, level);
                        if (_existsStatusEffectIconPerLevel[(int)kind])
                        {
                            _enableStatusList[idxOfArray]._image.sprite = _statusEffectSprites[(int)kind, level - 1];
                        }
                        else
                        {
                            _enableStatusList[idxOfArray]._image.sprite = _statusEffectSprites[(int)kind, 0];
                        }
                        _enableStatusList[idxOfArray]._level = level;
                        // Replaying Appear fades and punches the icon again so the level change is
                        // visible; Appear also stops any blink, which the check below may restart.
                        _enableStatusList[idxOfArray].Appear();
                    }

                    // The icon blinks while remainTime is under StatusEffectIconBlinkRemainTime:
                    // with a threshold of 3, a remainTime of 2.5 blinks and 3.5 stops.
                    if (remainTime < VarietyParam.instance.StatusEffectIconBlinkRemainTime)
                    {
                        _enableStatusList[idxOfArray].StartBlink();
                    }
                    else
                    {
                        _enableStatusList[idxOfArray].StopBlink();
                    }
                }
            }
            // remove
            else
            {
                var idxOfArray = GetIndexOfEnableStatus(kind);
                if (idxOfArray >= 0)
                {
                    Debug.LogFormat("Remove StatusEffect. {0}, Lv.{1}", kind, level);
                    var effect = _enableStatusList[idxOfArray];

                    // The pool keeps the images in use in its first Count entries. Swapping the
                    // freed image to the last used position preserves that, so the next add at
                    // index Count gets it back; with 3 icons, removing the one on image 0 swaps
                    // images 0 and 2.
                    var lastIdx = _enableStatusList.Count - 1;
                    var idxOfImage = GetIndexOfEffectImage(effect._image);
                    if (lastIdx != idxOfImage)
                    {
                        var tempUIImg = _statusEffectImages[idxOfImage];
                        _statusEffectImages[idxOfImage] = _statusEffectImages[lastIdx];
                        _statusEffectImages[lastIdx] = tempUIImg;
                    }
                    effect._image.sprite = null;
                    effect._image.enabled = false;
                    effect.Disappear();

                    // Later icons shift one place left, each moving to the home position of its
                    // new list index, which closes the gap.
                    _enableStatusList.RemoveAt(idxOfArray);

                    for (var i = idxOfArray; i < _enableStatusList.Count; i++)
                    {
                        _enableStatusList[i]._image.transform.localPosition = _statusEffectImagePositions[i];
                    }
                }
            }
        }

        /// <summary>
        /// Queues kind for Tick in the first empty buffer entry, and duplicates are allowed. If the
        /// buffer is full, the loop ends at its length, a warning is logged and the kind is
        /// skipped.
        /// </summary>
        public void AddDisplayStatusEffectText(MasterEnum.StatusEffectKind kind)
        {
            var i = 0;
            for (; i < _displayTextKindBuffer.Length; i++)
            {
                if (_displayTextKindBuffer[i] == MasterEnum.StatusEffectKind.None)
                {
                    _displayTextKindBuffer[i] = kind;
                    break;
                }
            }
            if (i == _textDisplaySlots.Length)
            {
                Debug.LogWarningFormat("能力值效果的文本显示空位不足。 效果:{0} 的显示被SKIP", kind);
            }
        }

        /// <summary>
        /// True when kind currently has an icon shown.
        /// </summary>
        bool ContainEnableStatus(MasterEnum.StatusEffectKind kind)
        {
            return GetIndexOfEnableStatus(kind) >= 0;
        }

        /// <summary>
        /// Linear search over the shown icons, returning -1 when kind is not shown.
        /// </summary>
        int GetIndexOfEnableStatus(MasterEnum.StatusEffectKind kind)
        {
            for (var i = 0; i < _enableStatusList.Count; i++)
            {
                if (_enableStatusList[i]._kind == kind)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Position of img in the pool array, which removals reorder; -1 if it is absent.
        /// </summary>
        int GetIndexOfEffectImage(Image img)
        {
            for (var i = 0; i < _statusEffectImages.Length; i++)
            {
                if (_statusEffectImages[i] == img)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Pool of icon images, swapped in place on removal, so its order can drift from hierarchy
        /// order.
        /// </summary>
        Image[] _statusEffectImages;
        /// <summary>
        /// Home position for each slot index, captured once in Start and never reordered.
        /// </summary>
        Vector3[] _statusEffectImagePositions;
        Sprite[,] _statusEffectSprites;
        bool[] _existsStatusEffectIconPerLevel;

        TextDisplaySlot[] _textDisplaySlots;
        /// <summary>
        /// Kinds waiting for Tick, where None marks a free entry.
        /// </summary>
        MasterEnum.StatusEffectKind[] _displayTextKindBuffer;
    }
}
