/*
 * Runs one level as a sequence of spots the trailer must reach in array order. initialize focuses
 * only the first spot and places the car at the start point. mUpdate subtracts Time.deltaTime, so
 * it expects one call per frame; it checks the trailer against the current spot and reports to the
 * GameHud singleton. Checkpoints count by distance alone, while parking places need a timed hold.
 * The last spot wins the game, and any other spot advances through goNextSpot.
 */
using uTools;
using UnityEngine;

public class LevelClass : MonoBehaviour
{
    private const float MAX_DISTANCE_CHECK = 6f;

    private const float MAX_DISTANCE_TO_PARK = 1.4f;

    private const float MAX_ROTATION_TO_PARK = 5f;

    private const float MAX_VELOCITY_TO_PARK = 4f;

    private const float TIME_TO_PARK = 5f;

    public GameObject mapObject;

    public ParkingSpot[] parkingSpotArray;

    public GameObject startPoint;

    public float[] timeLevel;

    internal int currentSpotIndex;

    internal bool isParking;

    /// <summary>
    /// Seconds left in the parking countdown. It is reset to TIME_TO_PARK only on entering the
    /// parking state, so leaving and re-entering restarts it.
    /// </summary>
    private float winTimer;

    public ParkingSpot currentSpot
    {
        get
        {
            return this.parkingSpotArray[this.currentSpotIndex];
        }
    }

    public GameHud game
    {
        get
        {
            return CustomUnitySingleton<GameHud>.Instance;
        }
    }

    public void initialize()
    {
        this.currentSpotIndex = 0;
        for (int index = 0; index < this.parkingSpotArray.Length; ++index)
        {
            this.parkingSpotArray[index].setFocus(index == 0);
        }     

        Transform transform = this.startPoint.transform;
        this.game.playerCar.transform.position = transform.position;
        this.game.playerCar.transform.eulerAngles = transform.eulerAngles;
        this.game.playerCar.moveTrailer();
    }

    private void OnDisable()
    {
    }

    public void mUpdate()
    {
        float dist = Vector3.Distance(this.game.playerCar.trailerObject.transform.position, this.currentSpot.transform.position);
        // DeltaAngle folds the yaw difference into -180..180 and Abs makes it positive, so 350
        // against 10 degrees gives 20.
        float angle = Mathf.Abs(Mathf.DeltaAngle(this.game.playerCar.trailerObject.transform.eulerAngles.y, this.currentSpot.transform.eulerAngles.y));

        switch (this.currentSpot.type)
        {
            case ParkingSpot.ParkingSpotType.CheckPoint:
                {
                    if (dist < MAX_DISTANCE_CHECK)
                    {
                        if (this.currentSpotIndex == this.parkingSpotArray.Length - 1)
                        {
                            this.game.winGame();
                        }
                        else
                        {
                            this.goNextSpot();
                            this.game.hitCheckPoint();
                        }
                    }
                }
                break;
            case ParkingSpot.ParkingSpotType.ParkingPlace:
                {

                    // Sums a distance term and an angle term, each 0 inside its limit. Example:
                    // dist 2.0 and angle 8 give 0.6/6 = 0.1 plus 3/30 = 0.1, a total of 0.2, which
                    // is outside the 0.1 threshold. Dist 1.4 or less with angle 5 or less gives 0.
                    float normalizedPark = Mathf.Clamp01((Mathf.Clamp01((dist - MAX_DISTANCE_TO_PARK) / MAX_DISTANCE_CHECK) + Mathf.Clamp01((angle - MAX_ROTATION_TO_PARK) / 30f)));

                    if (normalizedPark < .1f)
                    {
                        if (!this.isParking)
                        {
                            this.isParking = true;
                            this.winTimer = TIME_TO_PARK;
                        }
                    }

                    // A value of exactly 0.1 matches neither test, so the current parking state is
                    // kept.
                    if (normalizedPark > .1f)
                    {
                        if (this.isParking)
                        {
                            this.isParking = false;
                        }
                    }

                    // Passes the timer plus one, for example 6 at the start of a 5 second
                    // countdown.
                    this.game.closeToPark(normalizedPark, this.isParking, this.winTimer + 1);

                    if (this.isParking)
                    {                       
                        this.winTimer -= Time.deltaTime;
                        if (this.winTimer <= 0)
                        {
                            this.isParking = false;
                            this.game.closeToPark(1, false, 1);
                            if (this.currentSpotIndex == this.parkingSpotArray.Length - 1)
                            {
                                this.game.winGame();
                            }
                            else
                            {
                                this.goNextSpot();
                                this.game.hitParkSpot();
                            }
                        }                    
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Must not be called on the last spot, because the index is incremented and currentSpot is
    /// read without a bounds check. mUpdate calls winGame in that case instead.
    /// </summary>
    public void goNextSpot()
    {
        GameObject spotObject = this.currentSpot.gameObject;
        spotObject.playTween(false, delegate(GameObject a)
        {
            spotObject.SetActive(false);
        }, true, -1, -1f);

        this.currentSpotIndex++;
        this.currentSpot.setFocus(true);
    }
}
