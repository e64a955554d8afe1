/*
 * Renders the attached camera into an offscreen texture that is then copied to the screen, and
 * eases the camera's position toward a target each frame. Awake creates the texture, scaled to
 * three quarters of the screen size on Android players. OnPreRender points the camera at the
 * texture, and OnPostRender detaches it and blits it to the screen. LateUpdate moves the transform
 * by linear interpolation toward a target in priority order: a followed Transform or fixed point
 * first, then the base position. It uses the rate set by the last Follow call.
 */
using UnityEngine;

namespace App{

    [RequireComponent(typeof(Camera))]
    public class AppCamera : SingletoneMonoBehaviour<AppCamera>{

        /// <summary>
        /// Bit flags: X, Y and Z each own one bit and the combined members are their ORs, so
        /// LateUpdate tests each axis with a mask.
        /// </summary>
        private enum FollowAxis{
            X = 1 << 0,
            Y = 1 << 1,
            Z = 1 << 2,
            XY = (1 << 0) | (1 << 1),
            XZ = (1 << 0) | (1 << 2),
            YZ = (1 << 1) | (1 << 2),
            XYZ = (1 << 0) | (1 << 1) | (1 << 2),
        }

        private Camera _cam = null;
        private bool _enableBasePosition = false;
        private Vector3 _basePosition = Vector3.zero;
        private Transform _followTarget = null;
        private bool _followToFixPos = false;
        private Vector3 _followFixTarget = Vector3.zero;
        private float _followMoveRate = 0.2f;
        /// <summary>
        /// Only X is followed by default, and nothing in this class changes it, so Y and Z keep the
        /// camera's current values while following.
        /// </summary>
        private FollowAxis _followAxis = FollowAxis.X;
        private RenderTexture _renderTexture = null;
        public static Camera cam {
            get { return AppCamera.instance._cam; }
        }
        
        protected override void Awake()
        {
            base.Awake();
            _cam = GetComponent<Camera>();
            int scrSizeW = Screen.width;
            int scrSizeH = Screen.height;
            Debug.LogFormat("AppCamera Screen.w:{0}, Screen.h:{1}", scrSizeW, scrSizeH);
            if(!Application.isEditor && Application.platform == RuntimePlatform.Android){
                // Example: a 1920x1080 Android screen gives a 1440x810 texture; FloorToInt drops
                // any fraction.
                scrSizeW = Mathf.FloorToInt(scrSizeW * 0.75f);
                scrSizeH = Mathf.FloorToInt(scrSizeH * 0.75f);
            }
            Debug.LogFormat("AppCamera New Screen.w:{0}, Screen.h:{1}", scrSizeW, scrSizeH);
            // The third argument requests a 24-bit depth buffer for the offscreen render.
            _renderTexture = new RenderTexture(scrSizeW, scrSizeH, 24, RenderTextureFormat.Default);
            _renderTexture.useMipMap = false;
            _renderTexture.antiAliasing = 1;
            _renderTexture.enableRandomWrite = false;
        }

        private void OnPreRender()
        {
            _cam.targetTexture = _renderTexture;
        }

        private void OnPostRender()
        {
            // Detaching the texture and then blitting to a null destination copies the offscreen
            // image to the screen.
            _cam.targetTexture = null;
            Graphics.Blit(_renderTexture, null as RenderTexture);
        }


        private void LateUpdate()
        {
            if(_followTarget != null || _followToFixPos){
                // A fixed point wins over the Transform, and Follow(Vector3) also clears the
                // Transform.
                Vector3 pos = _followToFixPos ? _followFixTarget : _followTarget.position;
                Vector3 current = transform.position;
                if((_followAxis & FollowAxis.X) == 0){
                    pos.x = current.x;
                }
                if((_followAxis & FollowAxis.Y) == 0){
                    pos.y = current.y;
                }
                if((_followAxis & FollowAxis.Z) == 0){
                    pos.z = current.z;
                }
                // A constant Lerp rate covers a fixed fraction of the remaining gap each frame: at
                // 0.2 a 10-unit gap becomes 8, then 6.4. The camera approaches without
                // overshooting, and its speed depends on the frame rate.
                current = Vector3.Lerp(current, pos, _followMoveRate);
                transform.position = current;
            }
            else if(_enableBasePosition){
                Vector3 current = transform.position;
                // The base position is used only while neither follow mode is active.
                current = Vector3.Lerp(current, _basePosition, _followMoveRate);                
                transform.position = current;
            }
        }

        public void SetBasePosition(Vector3 basePos)
        {
            // Once set, the base position stays enabled, and it takes the follow rate from the
            // last Follow call.
            _enableBasePosition = true;
            _basePosition = basePos;
        }

        public void Follow(Transform target, float moveRate)
        {
            _followTarget = target;
            _followToFixPos = false;
            _followMoveRate = moveRate;
        }

        public void Follow(Vector3 target, float moveRate)
        {
            _followTarget = null;
            _followFixTarget = target;
            _followToFixPos = true;
            _followMoveRate = moveRate;
        }
    }
}
