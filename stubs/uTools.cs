// Stand-in for uTools: one tweener's progress; what the factor drives (alpha, scale) is not rebuilt.
using System;
using UnityEngine;

namespace uTools
{
    public class uTweener : MonoBehaviour
    {
        public float duration = 1f, factor;
        public int group;
        private bool forward, playing;
        private Action onFinished;

        public void Play(bool forward, Action onFinished)
        {
            this.forward = forward;
            this.onFinished = onFinished;
            this.playing = true;
        }

        void Update()
        {
            if (this.playing)
            {
                this.factor = Mathf.Clamp01(this.factor + (this.forward ? Time.deltaTime : -Time.deltaTime) / this.duration);
                if (this.factor == (this.forward ? 1f : 0f))
                {
                    this.playing = false;
                    this.onFinished?.Invoke();
                }
            }
        }
    }
}
