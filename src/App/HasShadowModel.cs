/*
 * Links a sprite character's hierarchy to a ground shadow. The constructor finds PosRoot, its
 * Sprite child with a SpriteCtrl, and an optional Shadow child whose starting local position and
 * scale are saved. Each OnUpdate places the shadow under the sprite horizontally and shrinks it as
 * the character rises; subclasses call it first and adjust the result.
 */
using UnityEngine;

namespace App
{
    /// <summary>
    /// 影を持つモデルクラス
    /// </summary>
    public class HasShadowModel
    {
        //============================================================
        // variables
        //============================================================
        //----------------------------------------------------------
        protected Transform _rootTrans;
        protected GameObject _root;
        protected SpriteCtrl _spriteCtrl;
        protected SpriteRenderer _shadowRenderer;
        protected Transform _spriteTransform;
        protected Transform _posRootTransform;
        protected Transform _shadowTransform;
        /// <summary>
        /// Saved once; OnUpdate starts from them every frame so adjustments never build up.
        /// </summary>
        protected Vector3 _initialShadowLocalPos = Vector3.zero;
        protected Vector3 _initialShadowLocalScale = Vector3.zero;

        //============================================================
        // functions
        //============================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HasShadowModel(Transform rootTrans)
        {
            _rootTrans = rootTrans;
            _root = rootTrans.gameObject;
            _posRootTransform = rootTrans.Find("PosRoot");
            _shadowTransform = rootTrans.Find("Shadow");
            if (_shadowTransform != null)
            {
                _initialShadowLocalPos = _shadowTransform.localPosition;
                _initialShadowLocalScale = _shadowTransform.localScale;
                _shadowRenderer = _shadowTransform.GetComponent<SpriteRenderer>();
            }
            // PosRoot and Sprite are required, and a missing one throws a null reference here. A
            // missing Shadow only turns OnUpdate into a no-op.
            _spriteTransform = _posRootTransform.Find("Sprite");
            _spriteCtrl = _spriteTransform.GetComponent<SpriteCtrl>();
        }

        public Transform rootTrans
        {
            get { return _rootTrans; }
        }

        public SpriteCtrl spriteCtrl
        {
            get { return _spriteCtrl; }
        }

        public SpriteRenderer shadowRenderer
        {
            get { return _shadowRenderer; }
        }

        public Transform spriteTransform
        {
            get { return _spriteTransform; }
        }

        public Transform posRootTransform
        {
            get { return _posRootTransform; }
        }

        public Transform shadowTransform
        {
            get { return _shadowTransform; }
        }

        public virtual void OnUpdate()
        {
            if (_shadowTransform == null)
            {
                return;
            }

            _shadowTransform.localPosition = _initialShadowLocalPos;

            Vector3 bodyPos = _spriteTransform.position;
            // Only x and z follow the sprite, so the shadow keeps its ground height.
            bodyPos.y = _shadowTransform.position.y;
            _shadowTransform.position = bodyPos;

            const float BaseHorizonPosY = 300.0f;

            float dist = _posRootTransform.localPosition.y + _spriteCtrl.GetCurrentFramePosOffset().y;
            // Height is PosRoot's local y plus the current frame's y offset. A height of 150 gives
            // (300-150)/300 = 0.5; 0 or below gives 1; 300 or more gives 0.
            float scale = Mathf.Clamp01((BaseHorizonPosY - dist) / BaseHorizonPosY);
            _shadowTransform.localScale = _initialShadowLocalScale * scale;
        }

        public void SetActive(bool active)
        {
            _root.SetActive(active);
        }

        public bool IsActive()
        {
            return _root.activeSelf;
        }

        public Vector3 GetFootPos()
        {
            // The sprite's parent is PosRoot, so this returns PosRoot's world position.
            return spriteTransform.parent.position;
        }
    }
}
