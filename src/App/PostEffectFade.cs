/*
 * Holds the state of a pattern fade (color, direction and progress) while the component is
 * enabled. StartFadeIN and StartFadeOUT reset progress and enable it, SetFadeRate moves progress,
 * and SetEnable(false) turns it off.
 */
using UnityEngine;

namespace App
{
    /// <summary>
    /// カメラのポストエフェクトによる模様フェード（ScreenFadeSystemのPatern）。描画はしないので状態だけを持つ
    /// </summary>
    public class PostEffectFade : SingletoneMonoBehaviour<PostEffectFade>
    {
        Color _color;
        bool _fadeIN;
        float _fadeRate;

        public void StartFadeIN(Color color)
        {
            StartFade(color, true);
        }

        public void StartFadeOUT(Color color)
        {
            StartFade(color, false);
        }

        void StartFade(Color color, bool fadeIN)
        {
            _color = color;
            _fadeIN = fadeIN;
            // Every new fade restarts from zero, even if another fade was midway.
            _fadeRate = 0f;
            SetEnable(true);
        }

        public void SetEnable(bool enable)
        {
            enabled = enable;
        }

        /// フェードの進み具合（0～1）
        public void SetFadeRate(float rate)
        {
            _fadeRate = rate;
        }
    }
}
