/*
 * Scrolls the main texture of this object's renderer at a constant velocity in UV units per
 * second, keeping both offsets in [0, 1).
 */
using UnityEngine;

namespace App
{
    public class UVScroll : MonoBehaviour
    {
        /// <summary>
        /// Shared by all instances; 0 means the property ID has not been looked up yet, so the
        /// lookup runs only once.
        /// </summary>
        static int ShaderProp_MainTex = 0;

        Material _material;

        [SerializeField]
        private Vector2 _velocity = Vector2.zero;
        private Vector2 _offset = Vector2.zero;

        private void Awake()
        {
            Renderer renderer = GetComponent<Renderer>();
            if (null == renderer)
            {
                return;
            }

            // Renderer.material returns a material instance for this renderer, so offset changes
            // do not affect other objects using the same material.
            _material = renderer.material;

            if (0 == ShaderProp_MainTex)
            {
                ShaderProp_MainTex = Shader.PropertyToID("_MainTex");
            }
        }

        private void Update()
        {
            if (null == _material)
            {
                return;
            }
            // Mathf.Repeat wraps the offset, so 0.95 plus a step of 0.1 becomes 0.05.
            _offset.x = Mathf.Repeat(_offset.x + _velocity.x * Time.deltaTime, 1);
            _offset.y = Mathf.Repeat(_offset.y + _velocity.y * Time.deltaTime, 1);

            _material.SetTextureOffset(ShaderProp_MainTex, _offset);
        }
    }
}
