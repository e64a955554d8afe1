/*
 * Runs full-screen fade transitions using one of three modules: a tinted RawImage alpha fade, a
 * horizontally filled Image, or a post-effect pattern. A public call picks the module, sets a
 * "Now" status and resets a timer. Update then advances the timer each frame with unscaled time
 * and passes a 0..1 progress to the module until it reaches 1 and the status becomes "Completely".
 * The coroutine variants start the same fades and wait on the status. Fading out calls
 * Utility.SetEventSystemEanble with false and fading in calls it with true, both under the
 * ScreenFadeSystem layer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace App
{
    public class ScreenFadeSystem : SingletoneMonoBehaviour<ScreenFadeSystem> {

        /// <summary>
        /// Only the two "Now" values are advanced by Update; the "Completely" values stay put until
        /// another fade call.
        /// </summary>
        public enum Status {
            FadeIN_Now,
            FadeIN_Completely,
            FadeOUT_Now,
            FadeOUT_Completely,
        }
        public Status status { get { return _status; } }
        /// <summary>
        /// Starting at FadeIN_Completely makes an IN call before any fade out return immediately.
        /// </summary>
        private Status _status = Status.FadeIN_Completely;
        private float _duration;
        private float _timer;
        /// <summary>
        /// Lets Awake and outside callers both call Initialize while the modules are built only
        /// once.
        /// </summary>
        private bool _intialized = false;

        public enum FadeType {
            ColorAlpha,
            FillImage,
            Patern,
        }
        /// <summary>
        /// Stays set after a fade out so the following IN reverses the same effect. It is cleared
        /// when a fade in completes, which is why OUT and IN fall back to FillImage on null.
        /// </summary>
        private IFadeModule _currentFade;
        private ColorAlphaFade _colorAlphaFade;
        private ImageFade _imageFade;
        private PaternFade _paternFade;

        protected override void Awake() {
            base.Awake();
            Initialize();
        }
        public void Initialize() {
            if (_intialized) return;
            _intialized = true;

            // Both child paths must exist under this object. The three modules are created here
            // once and reused by every later fade.
            _colorAlphaFade = new ColorAlphaFade(transform.Find("FadeCanvas/RawImage").GetComponent<RawImage>());
            _imageFade = new ImageFade(transform.Find("FadeCanvas/Image").GetComponent<Image>());
            _paternFade = new PaternFade();
            SetFadeType(FadeType.FillImage);
        }
        private void SetFadeType(FadeType ft) {
            switch(ft) {
                case FadeType.ColorAlpha:_currentFade = _colorAlphaFade; break;
                case FadeType.FillImage:_currentFade = _imageFade; break;
                case FadeType.Patern:_currentFade = _paternFade; break;
            }
        }
        /// <summary>
        /// The result depends only on status: a second fade out of any type is ignored while one is
        /// running or finished, so the active module is never swapped mid-fade.
        /// </summary>
        private bool CheckCanFadeOUT(FadeType caller) {
            if (_status == Status.FadeOUT_Completely) {
                return false;
            }
            if (_status == Status.FadeOUT_Now) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The colour is stored before OUT so StartOUT applies it; the later IN reuses it because
        /// neither module nor colour is reset.
        /// </summary>
        public void ColorOUT(Color color, float duration = -1f) {
            if(!CheckCanFadeOUT(FadeType.ColorAlpha)) return; 
            SetFadeType(FadeType.ColorAlpha);
            _colorAlphaFade.color = color;
            OUT(duration);
        }
        public void ImageOUT(float duration = -1f) {
            if(!CheckCanFadeOUT(FadeType.FillImage)) return; 
            SetFadeType(FadeType.FillImage);
            OUT(duration);
        }
        public void PaternOUT(float duration = -1f) {
            if(!CheckCanFadeOUT(FadeType.Patern)) return; 
            SetFadeType(FadeType.Patern);
            OUT(duration);
        }

        /// <summary>
        /// The check runs before the module switch so a rejected call leaves the current fade
        /// untouched, and yield break ends the coroutine at once.
        /// </summary>
        public IEnumerator CoColorOUT(Color color, float duration = -1f) {
            if(!CheckCanFadeOUT(FadeType.ColorAlpha)) yield break; 
            SetFadeType(FadeType.ColorAlpha);
            _colorAlphaFade.color = color;
            yield return CoFadeOUT(duration);
        }
        public IEnumerator CoImageOUT(float duration = -1f) {
            if(!CheckCanFadeOUT(FadeType.FillImage)) yield break; 
            SetFadeType(FadeType.FillImage);
            yield return CoFadeOUT(duration);
        }
        public IEnumerator CoPaternOUT(float duration = -1f) {
            if(!CheckCanFadeOUT(FadeType.Patern)) yield break; 
            SetFadeType(FadeType.Patern);
            yield return CoFadeOUT(duration);
        }

        /// <summary>
        /// Example: a duration of 0.5 with frames of about 0.1 s gives progress 0.2, 0.4 and so on,
        /// completing on the fifth frame.
        /// </summary>
        private void OUT(float duration = -1f) {
            if (_currentFade == null) SetFadeType(FadeType.FillImage);

            _currentFade.StartOUT();
            _status = Status.FadeOUT_Now;
            _duration = duration >= 0 ? duration : VarietyParam.instance.DefaultScreenFadeDuration;
            _timer = 0f;
            // A zero duration would divide by zero in Update. With 0.0001 and an immediate Update,
            // the timer is clamped to 0.0001, progress is 1 and the fade completes within this
            // call.
            if (_duration == 0f) {
                _duration = 0.0001f;
                Update();
            }

            Utility.SetEventSystemEanble(false, Utility.EventSystemSetEnableLayer.ScreenFadeSystem);
        }
        /// <summary>
        /// Calling IN during a fade out takes over: StartIN resets the module to fully covered, the
        /// timer restarts and the reverse plays for the full duration.
        /// </summary>
        public void IN(float duration = -1f) {
            if (_status == Status.FadeIN_Completely || _status == Status.FadeIN_Now) return;
            if (_currentFade == null) SetFadeType(FadeType.FillImage);
            _currentFade.StartIN();
            _status = Status.FadeIN_Now;
            _duration = duration >= 0 ? duration : VarietyParam.instance.DefaultScreenFadeDuration;
            _timer = 0f;
            if (_duration == 0f) {
                _duration = 0.0001f;
                Update();
            }

            Utility.SetEventSystemEanble(true, Utility.EventSystemSetEnableLayer.ScreenFadeSystem);
        }
        /// <summary>
        /// Reached only after a Co*OUT method has chosen the module; WaitUntil re-checks the status
        /// every frame.
        /// </summary>
        private static IEnumerator CoFadeOUT(float duration = -1f) {
            instance.OUT(duration);
            yield return new WaitUntil(()=>instance.status==Status.FadeOUT_Completely);
        }
        /// <summary>
        /// Returns at once if fully in, and joins a running fade in without restarting it;
        /// otherwise it starts one.
        /// </summary>
        public static IEnumerator CoFadeIN(float duration = -1f) {
            if (instance.status != Status.FadeIN_Completely) {
                if (instance.status != Status.FadeIN_Now) {
                    instance.IN(duration);
                }
                yield return new WaitUntil(()=>instance.status==Status.FadeIN_Completely);
            }
        }

        private void Update() {
            switch(_status) {
                case Status.FadeIN_Now:
                case Status.FadeOUT_Now:
                    // Unscaled time keeps fades running while Time.timeScale is 0. Clamping to
                    // _duration makes progress land exactly on 1.
                    _timer = Mathf.Min(_timer+Time.unscaledDeltaTime, _duration);
                    float normal = Mathf.Clamp01(_timer/_duration);

                    _currentFade.Update(normal, _status==Status.FadeIN_Now);
                    if (normal >= 1f) {
                        // Completion hooks run only once per fade, because the status leaves the
                        // "Now" states here.
                        _status = _status==Status.FadeIN_Now ? Status.FadeIN_Completely : Status.FadeOUT_Completely;
                        switch (_status) {
                            case Status.FadeIN_Completely:
                                _currentFade.CompleteIN();
                                _currentFade = null;
                                break;
                            case Status.FadeOUT_Completely:
                                _currentFade.CompleteOUT();
                                break;
                        }
                    }
                    break;
            }
        }

        //------------------
        // Fade Change
        //------------------
        private interface IFadeModule {
            /// <summary>
            /// Modules get raw progress t plus a direction flag and map it themselves, so fade in
            /// runs t from 0 to 1 like fade out.
            /// </summary>
            FadeType fadeType{get;}
            void StartIN();
            void StartOUT();
            void CompleteIN();
            void CompleteOUT();
            void Update(float t, bool fadeIN);
        }

        private class ColorAlphaFade : IFadeModule {
            private RawImage _image;
            private Color _color;
            public ColorAlphaFade(RawImage image) {
                _image = image;
                // The RawImage stays hidden until the first colour fade; nothing shown here
                // disables it again.
                _image.enabled = false;
            }
            public FadeType fadeType { get { return FadeType.ColorAlpha; } }
            public Color color { set { _color = value; } }

            public void StartIN() {
                _image.enabled = true;
                _image.color = _color;
                _image.canvasRenderer.SetAlpha(1f);
            }
            public void StartOUT() {
                _image.enabled = true;
                _image.color = _color;
                _image.canvasRenderer.SetAlpha(0f);
            }
            public void CompleteIN() {
            }
            public void CompleteOUT() {
            }
            public void Update(float t, bool fadeIN) {
                // Fade in drives alpha from 1 down to 0, so t = 0.25 gives alpha 0.75; fade out
                // uses t directly.
                _image.canvasRenderer.SetAlpha(fadeIN? 1f-t: t);
            }
        }
        private class ImageFade : IFadeModule {
            private Image _image;
            public ImageFade(Image image) {
                _image = image;
                // With Horizontal fill, origin 0 is the left edge and 1 the right. The cover grows
                // in from the right on fade out and shrinks back toward the left on fade in.
                _image.fillMethod = Image.FillMethod.Horizontal;
                _image.fillOrigin = 0;
                _image.fillAmount = 0f;
            }
            public FadeType fadeType { get { return FadeType.FillImage; } }

            public void StartIN() {
                _image.fillOrigin = 0;
                _image.fillAmount = 1f;
            }
            public void StartOUT() {
                _image.fillOrigin = 1;
                _image.fillAmount = 0f;
            }
            public void CompleteIN() {
            }
            public void CompleteOUT() {
            }
            public void Update(float t, bool fadeIN) {
                _image.fillAmount = fadeIN? 1f-t: t;
            }
        }
        /// <summary>
        /// Delegates to PostEffectFade.instance with white. It passes t unchanged in both
        /// directions, so direction comes only from which Start call was made. CompleteIN disables
        /// the effect.
        /// </summary>
        private class PaternFade : IFadeModule {
            public PaternFade() {}
            public FadeType fadeType { get { return FadeType.Patern; } }
            public PostEffectFade postEffectFade { get { return PostEffectFade.instance; } }
            public void StartIN() {
                postEffectFade.StartFadeIN(Color.white);
            }
            public void StartOUT() {
                postEffectFade.StartFadeOUT(Color.white);
            }
            public void CompleteIN() {
                postEffectFade.SetEnable(false);
            }
            public void CompleteOUT() {
            }
            public void Update(float t, bool fadeIN) {
                postEffectFade.SetFadeRate(t);
            }
        }
    }
}
