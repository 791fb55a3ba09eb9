/*
 * Plays a list of sprite names once, forward or reversed, then runs a callback.
 */
using System;
using UnityEngine;

public class FramesAnimation : MonoBehaviour
{
    public string[] frames;
    public float fps = 30f;
    public string sprite;
    private bool forward, playing;
    private float time;
    private Action onComplete;

    public void play(bool forward, Action onComplete)
    {
        this.forward = forward;
        this.onComplete = onComplete;
        this.time = 0f;
        this.playing = true;
    }

    void Update()
    {
        if (this.playing)
        {
            // The index uses the time from before this delta is added, so at 4 fps with .25-second
            // frames the updates show frames 0, 1 and 2, and the fourth update ends play.
            int index = (int)(this.time * this.fps);
            this.time += Time.deltaTime;
            if (index < this.frames.Length)
            {
                this.sprite = this.frames[this.forward ? index : this.frames.Length - 1 - index];
            }
            else
            {
                this.playing = false;
                this.onComplete?.Invoke();
            }
        }
    }
}
