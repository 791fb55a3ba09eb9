/*
 * Chains the object's frame animation and tween, then opens the game scene.
 */
using UnityEngine;

public class Preloader : MonoBehaviour
{
    public GameObject animationObject;
    void Start()
    {
        animationObject.GetComponent<FramesAnimation>().play(true, () =>
        {
            // Runs only once the frame animation's completion callback fires.
            animationObject.playTween(true, t =>
            {
                TransitionManager.Instance.navigateToScene("GameScene");
            });
        });
    }
}
