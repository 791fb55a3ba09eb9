/*
 * Plays a tween on the logo and opens the game scene once it completes.
 */
using UnityEngine;

public class Preloader1 : MonoBehaviour
{
    public GameObject logo;
    void Start()
    {
        logo.playTween(true, t =>
        {
            TransitionManager.Instance.navigateToScene("GameScene");
        });
    }
}
