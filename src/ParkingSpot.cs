/*
 * Marks a spot as a checkpoint or a parking place; setFocus shows or hides it, and showing it
 * plays its tweens forward.
 */
using UnityEngine;

public class ParkingSpot : MonoBehaviour
{
    public enum ParkingSpotType
    {
        CheckPoint,
        ParkingPlace
    }

    public ParkingSpotType type;

    public void setFocus(bool focus)
    {
        this.gameObject.SetActive(focus);
        if (focus)
        {
            this.gameObject.playTween(true);
        }
    }
}
