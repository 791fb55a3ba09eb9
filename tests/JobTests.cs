/*
 * xUnit tests that drive the game scripts through the stub frame loop and check their state and
 * console output. Each test's constructor sends Console to its own StringWriter, empties the
 * object list and adds a TransitionManager; Lines filters that text by prefix, and Run ticks
 * frames. Level builds a hud, car, trailer, start point and spots, and MoveTrailer places the
 * trailer relative to the current spot.
 */
using System;
using System.IO;
using System.Linq;
using uTools;
using UnityEngine;
using Xunit;
using static ParkingSpot.ParkingSpotType;

public class JobTests
{
    private StringWriter output = new StringWriter();

    public JobTests()
    {
        Console.SetOut(this.output);
        // Clearing also sets loadedLevelName back to null, which the preloader tests assert before
        // their own load.
        Application.LoadLevel(null);
        new GameObject().AddComponent<TransitionManager>();
    }

    private string[] Lines(string start)
    {
        return this.output.ToString().Split('\n').Where(line => line.StartsWith(start)).ToArray();
    }

    private static void Run(int frames, float deltaTime = .25f)
    {
        for (int frame = 0; frame < frames; ++frame)
        {
            GameObject.Tick(deltaTime);
        }
    }

    [Fact]
    public void PreloaderPlaysFramesThenTweenThenLoadsGameScene()
    {
        GameObject animation = new GameObject();
        FramesAnimation frames = animation.AddComponent<FramesAnimation>();
        frames.frames = new[] { "a", "b", "c" };
        frames.fps = 4f;
        uTweener tween = animation.AddComponent<uTweener>();
        new GameObject().AddComponent<Preloader>().animationObject = animation;
        // At 4 fps each .25-second tick advances one frame, so after four ticks the last frame, c,
        // is expected while the tween is still at 0.
        Run(4);
        Assert.Equal("c", frames.sprite);
        Assert.Equal(0f, tween.factor);
        // A one-second tween gains .25 per tick, so three ticks reach .75 with no scene loaded,
        // and the fourth reaches 1, its end.
        Run(3);
        Assert.Equal(.75f, tween.factor);
        Assert.Null(Application.loadedLevelName);
        Run(1);
        Assert.Equal("GameScene", Application.loadedLevelName);
    }

    [Fact]
    public void Preloader1LoadsGameSceneAfterLogoTween()
    {
        GameObject logo = new GameObject();
        logo.AddComponent<uTweener>().duration = .5f;
        new GameObject().AddComponent<Preloader1>().logo = logo;
        // A .5-second tween finishes in two .25-second updates; the load is expected only on the
        // third tick.
        Run(2);
        Assert.Null(Application.loadedLevelName);
        Run(1);
        Assert.Equal("GameScene", Application.loadedLevelName);
    }

    [Fact]
    public void CreditsClicksOpenTheirOwnAddresses()
    {
        Credits credits = new GameObject().AddComponent<Credits>();
        GameObject button = credits.gameUrls[1].gameObject = new GameObject();
        Run(1);
        credits.logoClick();
        credits.facebookClick();
        credits.gameClick(button);
        Assert.Equal(new[] { credits.mainSiteUrl, credits.facebookUrl, credits.gameUrls[1].GooglePlay }.Select(url => "OpenURL " + url), this.Lines("OpenURL"));
    }

    private static GameObject TutorialButton()
    {
        GameObject button = new GameObject();
        // The button starts inactive and gets Start through SendMessage, since Tick skips inactive
        // objects; activeSelf afterwards shows whether Start turned it on.
        button.SetActive(false);
        button.AddComponent<MoreGamesButton>().zone = MoreGamesButton.mZones.tutorial;
        button.SendMessage("Start");
        return button;
    }

    [Fact]
    public void MoreGamesButtonShowsTutorialForListedCobrandsAndOpensPageInWebBuild()
    {
        WebManager web = new GameObject().AddComponent<WebManager>();
        GameManager game = new GameObject().AddComponent<GameManager>();
        Assert.False(TutorialButton().activeSelf);
        web.cobrand = WebManager.Cobrands.valrera;
        GameObject button = TutorialButton();
        Assert.True(button.activeSelf);
        button.SendMessage("OnClick");
        game.gameType = GameManager.GameType.Mobile;
        button.SendMessage("OnClick");
        game.gameType = GameManager.GameType.Web;
        // The stub's SendMessage does not check enabled, so this click still reaches OnClick; only
        // the first click is expected to open the page.
        button.GetComponent<MoreGamesButton>().enabled = false;
        button.SendMessage("OnClick");
        Assert.Equal(new[] { "OpenURL " + web.moreGamesUrl + "?zone=help_tutorial" }, this.Lines("OpenURL"));
    }

    private static LevelClass Level(params ParkingSpot.ParkingSpotType[] types)
    {
        GameHud hud = new GameObject().AddComponent<GameHud>();
        hud.playerCar = new GameObject().AddComponent<PlayerCar>();
        hud.playerCar.trailerObject = new GameObject();
        hud.level = new GameObject().AddComponent<LevelClass>();
        hud.level.startPoint = new GameObject();
        hud.level.startPoint.transform.position = new Vector3(5f, 0f, -5f);
        hud.level.startPoint.transform.eulerAngles = new Vector3(0f, 90f, 0f);
        hud.level.parkingSpotArray = types.Select((type, index) =>
        {
            GameObject spot = new GameObject();
            spot.AddComponent<uTweener>();
            spot.transform.position = new Vector3(0f, 0f, 20f * index);
            spot.transform.eulerAngles = new Vector3(0f, 358f, 0f);
            ParkingSpot parkingSpot = spot.AddComponent<ParkingSpot>();
            parkingSpot.type = type;
            return parkingSpot;
        }).ToArray();
        // The hud object comes before the spots in the list, so its Start initializes the level
        // before the spot tweeners update in the same tick.
        Run(1);
        return hud.level;
    }

    private static void MoveTrailer(LevelClass level, float distance, float angle)
    {
        Transform trailer = level.game.playerCar.trailerObject.transform;
        // Only z and yaw vary: distance is measured along z from the current spot, so the target
        // moves as the level advances.
        trailer.position = new Vector3(0f, 0f, level.currentSpot.transform.position.z + distance);
        trailer.eulerAngles = new Vector3(0f, angle, 0f);
    }

    [Fact]
    public void LevelStartShowsFirstSpotAndPutsCarAndTrailerAtStartPoint()
    {
        LevelClass level = Level(CheckPoint, ParkingPlace, ParkingPlace);
        Assert.Equal(new[] { true, false, false }, level.parkingSpotArray.Select(spot => spot.gameObject.activeSelf));
        Assert.Equal(.25f, level.currentSpot.gameObject.GetComponent<uTweener>().factor);
        Assert.Equal(level.startPoint.transform.position, level.game.playerCar.trailerObject.transform.position);
        Assert.Equal(level.startPoint.transform.eulerAngles, level.game.playerCar.trailerObject.transform.eulerAngles);
    }

    [Fact]
    public void CheckpointReachedMovesOnAndHidesOldSpotAfterItsTween()
    {
        LevelClass level = Level(CheckPoint, ParkingPlace);
        ParkingSpot[] spots = level.parkingSpotArray;
        // The checkpoint is expected to count at 5.5 units past it but not at 6.5.
        MoveTrailer(level, 6.5f, 180f);
        Run(1);
        Assert.Same(spots[0], level.currentSpot);
        MoveTrailer(level, 5.5f, 180f);
        Run(1);
        Assert.Same(spots[1], level.currentSpot);
        Assert.True(spots[0].gameObject.activeSelf && spots[1].gameObject.activeSelf);
        Assert.Single(this.Lines("Checkpoint 1"));
        Run(2);
        Assert.True(spots[0].gameObject.activeSelf);
        Run(1);
        Assert.False(spots[0].gameObject.activeSelf);
    }

    [Fact]
    public void ParkingHeldAlignedCompletesSpotAndLastWins()
    {
        LevelClass level = Level(ParkingPlace, ParkingPlace);
        // Each step puts the trailer 1.3 units past the spot at the given yaw and runs one
        // one-second tick; yaw 20 breaks the countdown, which restarts from 6.
        string[] shown = new[] { 2f, 2f, 20f, 2f, 2f, 2f, 2f, 2f }.Select(angle =>
        {
            MoveTrailer(level, 1.3f, angle);
            Run(1, 1f);
            return level.game.parkTimer;
        }).ToArray();
        Assert.Equal(new[] { "6", "5", "", "6", "5", "4", "3", "" }, shown);
        Assert.Single(this.Lines("Parked 1"));
        // Held aligned at the second spot, won is expected on the fifth one-second tick, the same
        // five ticks that the restarted countdown 6, 5, 4, 3 and done took above.
        MoveTrailer(level, -1.3f, 358f);
        Run(4, 1f);
        Assert.False(level.game.won);
        Run(1, 1f);
        Assert.True(level.game.won);
    }

    [Fact]
    public void WonLevelIsWonOnce()
    {
        LevelClass level = Level(CheckPoint);
        // GameHud.Update stops calling the level once won is set, so three ticks on the only spot
        // log the win once.
        MoveTrailer(level, 0f, 0f);
        Run(3);
        Assert.Single(this.Lines("Level won"));
    }
}
