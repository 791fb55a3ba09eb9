/*
 * Start initializes the level, and every frame hands control to the level's update until won is
 * set. The other methods share one spotsDone count for checkpoints and parks, keep the parking
 * progress and timer text, and set won.
 */
using UnityEngine;

public class GameHud : CustomUnitySingleton<GameHud>
{
    public PlayerCar playerCar;
    public LevelClass level;
    public int spotsDone;
    public float parkProgress;
    public string parkTimer = string.Empty;
    public bool won;

    void Start()
    {
        this.level.initialize();
    }

    void Update()
    {
        if (!this.won)
        {
            this.level.mUpdate();
        }
    }

    public void hitCheckPoint()
    {
        Debug.Log("Checkpoint " + ++this.spotsDone);
    }

    public void hitParkSpot()
    {
        Debug.Log("Parked " + ++this.spotsDone);
    }

    public void closeToPark(float normalizedPark, bool isParking, float timer)
    {
        this.parkProgress = 1f - normalizedPark;
        // The timer is cut toward zero, so 6.9 shows as 6.
        this.parkTimer = isParking ? ((int)timer).ToString() : string.Empty;
    }

    public void winGame()
    {
        this.won = true;
        Debug.Log("Level won");
    }
}
