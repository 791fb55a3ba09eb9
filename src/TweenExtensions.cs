using System;
using System.Linq;
using uTools;
using UnityEngine;

public static class TweenExtensions
{
    // Plays the group's tweeners (-1 for all); onFinished runs once the last has finished.
    public static void playTween(this GameObject go, bool forward, Action<GameObject> onFinished = null, bool reset = false, int group = -1, float duration = -1f)
    {
        uTweener[] tweens = go.GetComponents<uTweener>().Where(tween => group == -1 || tween.group == group).ToArray();
        int left = tweens.Length + 1;
        Action finished = () =>
        {
            if (--left == 0)
            {
                onFinished?.Invoke(go);
            }
        };
        foreach (uTweener tween in tweens)
        {
            if (reset)
            {
                tween.factor = forward ? 0f : 1f;
            }
            if (duration >= 0f)
            {
                tween.duration = duration;
            }
            tween.Play(forward, finished);
        }
        // The extra count is this call's own, so that no tweener means done at once.
        finished();
    }
}
