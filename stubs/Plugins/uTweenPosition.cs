// Stand-in for uTools' uTweenPosition (the tween plug-in; the rest of uTools stays in src/uTools):
// moves its transform from `from` to `to` over `duration` frames, then invokes onFinished.
using UnityEngine;
using UnityEngine.Events;

namespace uTools
{
    public class uTweenPosition : MonoBehaviour
    {
        public Vector3 from;
        public Vector3 to;
        public int duration = 10;
        public UnityEvent onFinished = new UnityEvent();

        int m_frame = -1;

        /// <summary>Puts the transform at `from` and plays the move again.</summary>
        public void ResetPosition()
        {
            transform.localPosition = from;
            m_frame = 0;
        }

        void Update()
        {
            if (m_frame < 0)
                return;
            ++m_frame;
            transform.localPosition = Vector3.Lerp(from, to, (float)m_frame / duration);
            if (m_frame >= duration)
            {
                m_frame = -1;
                onFinished.Invoke();
            }
        }
    }
}
