/*
 * Shows up to two sprite parts of a character accessory described by an Accessory master record.
 * SetData decides for each part whether it draws a fixed sprite from the Character atlas, plays a
 * sprite animation loaded from the accessory SPA path, or stays hidden. SetupSortingStuff then
 * layers both parts relative to the character's renderer. Each frame the owner passes locators
 * into OnUpdate, and a part moves only when the locator matches the accessory's category. The
 * constructor turns off selfUpdate on every SpriteCtrl, so their animations advance only through
 * OnUpdate.
 */
using UnityEngine;

namespace App
{
    /// <summary>
    /// SPAアクセサリーを管理します。
    /// </summary>
    internal class AccessoryCtrl
    {
        /// <summary>
        /// Parallel arrays: entry i of each refers to the same child object, and all are filled
        /// once in the constructor.
        /// </summary>
        private Transform[]         _transforms;
        private SpriteCtrl[]        _ctrls;
        private SpriteRenderer[]    _renderers;
        private MasterData.Accessory _mstAcce;


        /// <summary>
        /// Each transform must carry both a SpriteCtrl and a SpriteRenderer, or the selfUpdate
        /// assignment fails on a null. At least two transforms are needed, since SetData,
        /// SetupSortingStuff and OnUpdate index parts 0 and 1 directly, while SetHide loops over
        /// all of them.
        /// </summary>
        public AccessoryCtrl(params Transform[] transforms)
        {
            _transforms = transforms;
            _ctrls = new SpriteCtrl[transforms.Length];
            _renderers = new SpriteRenderer[transforms.Length];

            for (int i = 0; i < transforms.Length; ++i)
            {
                _ctrls[i] = transforms[i].GetComponent<SpriteCtrl>();
                _renderers[i] = transforms[i].GetComponent<SpriteRenderer>();

                //自分自身でローケーターの更新をしない
                _ctrls[i].selfUpdate = false;
            }
        }

        /// <summary>
        /// マスターデータ
        /// </summary>
        public MasterData.Accessory mstAcce
        {
            get { return _mstAcce; }
        }


        /// <summary>
        /// アクセサリーマスタを指定します。
        /// </summary>
        /// <param name="mstAcce">アクセサリーマスタ</param>
        public void SetData(MasterData.Accessory mstAcce)
        {
            // A null record hides every renderer and disables every controller, and OnUpdate and
            // SetupSortingStuff then return early until a record is set again.
            _mstAcce = mstAcce;

            if (_mstAcce != null)
            {

                SetParts(_ctrls[0], _renderers[0], _mstAcce.tex1, _mstAcce.spa1);
                SetParts(_ctrls[1], _renderers[1], _mstAcce.tex2, _mstAcce.spa2);

            }
            else
            {
                SetHide();

                for (int i = 0; i < _ctrls.Length; ++i)
                {
                    _ctrls[i].enabled = false;
                }
            }
        }

        /// <summary>
        /// There are three outcomes. With no texture, the part is hidden. With a texture but no
        /// SPA, the controller is off and a static atlas sprite is shown. With both, the controller
        /// is enabled and plays the loaded animation, or the part is hidden if the data cannot be
        /// loaded.
        /// </summary>
        private void SetParts(SpriteCtrl ctrl, SpriteRenderer renderer, string tex, string spa)
        {
            if (string.IsNullOrEmpty(tex))
            {
                //テクスチャ指定無し
                ctrl.enabled = false;
                renderer.enabled = false;
            }
            else
            {
                renderer.enabled = true;

                if (string.IsNullOrEmpty(spa))
                {
                    //SPA指定無し
                    ctrl.enabled = false;
                    var sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.Character).GetSprite(tex);
                    renderer.sprite = sprite;
                }
                else
                {
                    //SPA指定有り

                    string spaPath = AppPath.LoadPath_AccessorySPA(spa);
                    var data = ResourceLoader.Load<SpriteAnim.SpriteData>(spaPath);
                    if (data == null)
                    {
                        Debug.LogWarning("SPA Data未能找到 => " + spaPath);
                        renderer.enabled = false;
                        ctrl.enabled = false;
                    }
                    else
                    {
                        ctrl.enabled = true;
                        ctrl.SetData(data);
                        ctrl.Play(SpriteAnim.AnimationName.Battle_Idle, 1.0f);
                    }
                }
            }
        }

        /// <summary>
        /// キャラクター画像のSortingスタッフに合わせます。
        /// </summary>
        /// <param name="charaRenderer"></param>
        public void SetupSortingStuff(Renderer charaRenderer)
        {
            // Call this after SetData, because with no record or no character renderer the sorting
            // is left unchanged. For example, a character sortingOrder of 10 with prio1 = -1 and
            // prio2 = 2 puts part 0 at 9 and part 1 at 12, both on the character's sorting layer.
            if (_mstAcce == null || charaRenderer == null )
                return;

            _renderers[0].sortingLayerID = charaRenderer.sortingLayerID;
            _renderers[1].sortingLayerID = charaRenderer.sortingLayerID;

            _renderers[0].sortingOrder = charaRenderer.sortingOrder + _mstAcce.prio1;
            _renderers[1].sortingOrder = charaRenderer.sortingOrder + _mstAcce.prio2;
        }

        public void SetHide()
        {
            for (int i = 0; i < _renderers.Length; ++i)
            {
                _renderers[i].enabled = false;
            }
        }

        public void OnUpdate(ref App.SpriteAnim.SpriteData.Locator locator)
        {
            OnUpdate(ref locator, Time.deltaTime);
        }

        public void OnUpdate(ref App.SpriteAnim.SpriteData.Locator locator, float deltaTime)
        {
            if (_mstAcce == null)
                return;

            if (!string.IsNullOrEmpty(_mstAcce.tex1))
                Update(ref locator, _transforms[0], _ctrls[0], _renderers[0], deltaTime);

            if (!string.IsNullOrEmpty(_mstAcce.tex2))
                Update(ref locator, _transforms[1], _ctrls[1], _renderers[1], deltaTime);
        }

        private void Update(ref App.SpriteAnim.SpriteData.Locator locator, Transform transform, SpriteCtrl ctrl, SpriteRenderer renderer, float deltaTime)
        {
            if (renderer.sprite == null)
                return;

            // Each call handles a single locator and returns unless its ID is the one for the
            // accessory's category. A category outside these four cases is not filtered, so every
            // locator moves that part.
            switch (_mstAcce.category)
            {
                case MasterEnum.AcceCategory.Head: 
                    if (locator._locatorID != App.SpriteAnim.SpriteData.LocatorID.AcceHead) return;
                    break;
                case MasterEnum.AcceCategory.Body:
                    if (locator._locatorID != App.SpriteAnim.SpriteData.LocatorID.AcceBody) return;
                    break;
                case MasterEnum.AcceCategory.Side:
                    if (locator._locatorID != App.SpriteAnim.SpriteData.LocatorID.AcceSide) return;
                    break;
                case MasterEnum.AcceCategory.Body2:
                    if (locator._locatorID != App.SpriteAnim.SpriteData.LocatorID.AcceBody2) return;
                    break;
            }

            // The renderer is re-enabled on each matching locator, so a part hidden by SetHide
            // shows again on the next matching update.
            renderer.enabled = true;

            if (ctrl.enabled)
            {
                ctrl.baseOffset = locator._offset;
                ctrl.UpdateAnimation(deltaTime);
            }
            else
            {
                // For a static part the offset is in pixels. For example, a locator offset of (10,
                // 20) and a sprite 40 px high give (10, 40). With a scale of 1, no flip and 100
                // pixels per unit, the local position becomes (0.1, 0.4).
                Vector2 offset = locator._offset;
                offset.y += renderer.sprite.rect.height * 0.5f;
                offset = Vector2.Scale(offset, transform.localScale).Flip(renderer.flipX, renderer.flipY);

                float unit = 1.0f / renderer.sprite.pixelsPerUnit;
                transform.localPosition = offset * unit;
                transform.localRotation = Quaternion.Euler(0.0f, 0.0f, -locator._rotation);
            }
        }
    }
}
