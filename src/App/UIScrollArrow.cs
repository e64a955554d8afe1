/*
 * Swings this object's first child left and right in a sine wave around its starting local
 * position, using the distance and rate from VarietyParam.
 */
using UnityEngine;
using DG.Tweening;
using Lean.Touch;

namespace App
{
    public class UIScrollArrow : MonoBehaviour
    {
        Transform _moveTrans;
        Vector3 _initialLocalPos = Vector3.zero;

        // Use this for initialization
        void Start()
        {
            _moveTrans = transform.GetChild(0);
            _initialLocalPos = _moveTrans.localPosition;
        }

        // Update is called once per frame
        void Update()
        {
            // Real time since startup ignores Time.timeScale. The parameter multiplies the time,
            // so a value of 0.5 gives one full swing every 2 seconds.
            var sin = Mathf.Sin(2 * Mathf.PI * Time.realtimeSinceStartup * VarietyParam.instance.ScrollArrowAnimationDuration);
            _moveTrans.localPosition = _initialLocalPos + new Vector3(VarietyParam.instance.ScrollArrowAnimationDist * sin, 0, 0);
        }
    }
}
