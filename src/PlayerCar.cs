using UnityEngine;

public class PlayerCar : MonoBehaviour
{
    public GameObject trailerObject;

    // The hitch is the car's own position and rotation.
    public void moveTrailer()
    {
        this.trailerObject.transform.position = this.transform.position;
        this.trailerObject.transform.eulerAngles = this.transform.eulerAngles;
    }
}
