/*
 * Prepares the display for the screen's aspect ratio and defines the bundle of settings used to
 * place a character. CanvasWorldCameraSetter puts its canvas in camera space, draws it through the
 * UI camera held by the SystemObject singleton, and makes a CanvasScaler follow height when
 * OrthoCameraSizer reports a screen wider than 16:9. OrthoCameraSizer sets its camera's
 * orthographic size once in Awake: on wide screens it keeps the base size, and on taller screens
 * it scales that size by how much taller the screen is than its base aspect. CharaSetupInfo is an
 * immutable-by-default value passed to the scene controllers' character setup.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace App
{
    // ========================================================================================================= //
    
    [RequireComponent(typeof(Canvas))]
    public class CanvasWorldCameraSetter : MonoBehaviour
    {
        /// <summary>
        /// Runs once per canvas object; the SystemObject singleton must already exist by then,
        /// since its UI camera is read without a null check.
        /// </summary>
        void Awake()
        {
            var canvas = gameObject.GetComponent<Canvas>();
            
            canvas.renderMode = RenderMode.ScreenSpaceCamera;
            
            var scaler = gameObject.GetComponent<CanvasScaler>();
            if (scaler != null)
            {
                // Only for screens wider than 16:9 is the scaler switched fully to height (1.0);
                // otherwise the scaler's serialized match value is left as it is.
                if (OrthoCameraSizer.IsUnderHeightRatio())
                {
                    scaler.matchWidthOrHeight = 1.0f;
                }
            }
            
            canvas.worldCamera = SingletoneMonoBehaviour<SystemObject>.instance.uiCamera;
        }
    }
    
    // ========================================================================================================= //

    [RequireComponent(typeof(Camera))]
    public class OrthoCameraSizer : MonoBehaviour
    {
        /// <summary>
        /// Width and height are stored as (16, 9), so the derived height ratio below is 9 / 16 =
        /// 0.5625.
        /// </summary>
        public static readonly Vector2 ReferenceAspectRatio = new Vector2(16, 9);
        public static readonly float ReferenceHeightRatio = ReferenceAspectRatio.y / ReferenceAspectRatio.x;

        Camera _camera = null;

        [SerializeField]
        Vector2 _baseAspectRatio = Vector2.one;
        [SerializeField]
        float _baseCameraSize = 1.0f;
        
        /// <summary>
        /// Returns true when height / width is below 0.5625, i.e. the screen is wider than 16:9;
        /// for example 2340x1080 gives 0.4615, so true, while 1920x1080 gives exactly 0.5625, so
        /// false.
        /// </summary>
        public static bool IsUnderHeightRatio()
        {
            float screenHeightRatio = (float) Screen.height / Screen.width;
            return ReferenceHeightRatio > screenHeightRatio;
        }

        void Awake()
        {
            UpdateCameraSize();
        }

        /// <summary>
        /// The camera is fetched lazily and cached, so repeated calls reuse the component.
        /// </summary>
        void UpdateCameraSize()
        {
            if (_camera == null)
            {
                _camera = GetComponent<Camera>();
            }

            // On screens wider than the reference, the base size is used unchanged, so the visible
            // height stays fixed and only extra width is revealed.
            if (IsUnderHeightRatio())
            {
                _camera.orthographicSize = _baseCameraSize;
            }
            else
            {
                float screenHeightRatio = (float) Screen.height / Screen.width;
                float baseHeightRatio = _baseAspectRatio.y / _baseAspectRatio.x;

                // Worked example: base aspect (16, 9) gives 0.5625; a 1080x1920 portrait screen
                // gives 1.7778; the factor is 1.7778 / 0.5625 = 3.16, so a base size of 5 becomes
                // 15.8. With the default base aspect (1, 1) the factor is just height / width.
                float screenBaseHeightRatio = screenHeightRatio / baseHeightRatio;

                Debug.LogFormat("UpdateCameraSize: {0}, {1}, {2}, {3}, {4}", Screen.width, Screen.height, screenHeightRatio, baseHeightRatio, screenBaseHeightRatio);
                _camera.orthographicSize = _baseCameraSize * screenBaseHeightRatio;
            }
        }
    }
    
    // ========================================================================================================= //
    
    public struct CharaSetupInfo
    {
        /// <summary>
        /// Every parameter has a default, so callers name only what differs; an empty SPA name and
        /// Garden_Idle are used when those are omitted.
        /// </summary>
        public CharaSetupInfo(
            CharaType type = CharaType.None,
            MasterEnum.Person person = MasterEnum.Person.None,
            string spaName = "",
            SpriteAnim.AnimationName animName = App.SpriteAnim.AnimationName.Garden_Idle,
            bool shadow = true,
            bool exclamation = false,
            System.Action onTouch = null,
            bool flipX = false
        )
        {
            _type = type;
            _person = person;
            _spaName = spaName;
            _animName = animName;
            _shadow = shadow;
            _exclamation = exclamation;
            _onTouch = onTouch;
            _flipX = flipX;
        }

        public CharaType _type { get; private set; }
        public MasterEnum.Person _person { get; private set; }
        public string _spaName { get; private set; }
        public SpriteAnim.AnimationName _animName { get; private set; }
        public bool _shadow { get; private set; }
        /// <summary>
        /// Unlike the other properties this one has a public setter, so a caller can attach a touch
        /// handler to its local copy after construction, as GardenCtrl does for the waiting
        /// breeder.
        /// </summary>
        public System.Action _onTouch { get; set; }
        public bool _exclamation { get; private set; }
        public bool _flipX { get; private set; }

        public override string ToString()
        {
            return $"({_type}, {_person}, {_spaName}, {_animName}, {_shadow}, {_onTouch}, {_exclamation}, {_flipX})";
        }
    }

    // ========================================================================================================= //
}
