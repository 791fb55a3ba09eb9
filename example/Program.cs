// Does the engine's part: builds what the scenes would hold, runs frames and sends the clicks.
using uTools;
using UnityEngine;

// The managers come first, so their Awake calls set each singleton Instance before the scene
// objects are built.
new GameObject().AddComponent<TransitionManager>();
new GameObject().AddComponent<GameManager>();
new GameObject().AddComponent<WebManager>().cobrand = WebManager.Cobrands.y8;
GameObject animation = new GameObject();
animation.AddComponent<FramesAnimation>().frames = new[] { "logo1", "logo2" };
animation.AddComponent<uTweener>();
new GameObject().AddComponent<Preloader>().animationObject = animation;
// Frames run until a level load records a scene name; LoadLevel also empties the object list, so
// everything below starts a fresh scene.
while (Application.loadedLevelName == null)
{
    GameObject.Tick(.1f);
}

GameHud hud = new GameObject().AddComponent<GameHud>();
hud.playerCar = new GameObject().AddComponent<PlayerCar>();
hud.playerCar.trailerObject = new GameObject();
LevelClass level = hud.level = new GameObject().AddComponent<LevelClass>();
level.startPoint = new GameObject();
level.parkingSpotArray = new ParkingSpot[2];
for (int index = 0; index < 2; ++index)
{
    GameObject spot = new GameObject();
    spot.AddComponent<uTweener>();
    // Spots sit at z 20 and 40; index 0 and 1 cast to CheckPoint and ParkingPlace.
    spot.transform.position = new Vector3(0f, 0f, 20f * index + 20f);
    level.parkingSpotArray[index] = spot.AddComponent<ParkingSpot>();
    level.parkingSpotArray[index].type = (ParkingSpot.ParkingSpotType)index;
}
for (int index = 0; index < 2; ++index)
{
    GameObject.Tick(.1f);
    // After each tick the trailer is put 1 unit past a spot, at z 21 and then 41.
    hud.playerCar.trailerObject.transform.position = new Vector3(0f, 0f, 20f * index + 21f);
}
// One-second ticks run until won, and each prints the current timer text.
while (!hud.won)
{
    GameObject.Tick(1f);
    Debug.Log("Parking " + hud.parkTimer);
}

Credits credits = new GameObject().AddComponent<Credits>();
GameObject button = credits.gameUrls[1].gameObject = new GameObject();
GameObject.Tick(.1f);
credits.logoClick();
credits.facebookClick();
credits.gameClick(button);
GameObject moreGames = new GameObject();
moreGames.AddComponent<MoreGamesButton>().zone = MoreGamesButton.mZones.tutorial;
moreGames.SendMessage("OnClick");
