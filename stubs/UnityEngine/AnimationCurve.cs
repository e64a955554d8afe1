// Stands in for UnityEngine.AnimationCurve: keys read in JsonUtility's form ("m_Curve": time, value, inSlope,
// outSlope), evaluated as Hermite curves between keys.
using System;

namespace UnityEngine
{
    [Serializable]
    public class AnimationCurve
    {
        [Serializable]
        public struct Keyframe
        {
            public float time, value, inSlope, outSlope;
        }

        [SerializeField] Keyframe[] m_Curve = new Keyframe[0];

        public int length { get { return m_Curve.Length; } }
        public Keyframe this[int index] { get { return m_Curve[index]; } }

        public float Evaluate(float time)
        {
            if (m_Curve.Length == 0) return 0f;
            // Times outside the keys hold the first or last key's value, as Unity's default
            // clamping does; this stub has no other wrap modes.
            if (time <= m_Curve[0].time) return m_Curve[0].value;
            for (var i = 1; i < m_Curve.Length; i++)
            {
                var a = m_Curve[i - 1];
                var b = m_Curve[i];
                if (time > b.time) continue;
                var dt = b.time - a.time;
                if (dt <= 0f) return b.value;
                var t = (time - a.time) / dt;
                float t2 = t * t, t3 = t2 * t;
                return (2f * t3 - 3f * t2 + 1f) * a.value + (t3 - 2f * t2 + t) * a.outSlope * dt
                    + (-2f * t3 + 3f * t2) * b.value + (t3 - t2) * b.inSlope * dt;
            }
            return m_Curve[m_Curve.Length - 1].value;
        }
    }
}
