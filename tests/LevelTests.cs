/*
 * Plays the level scenes through the Play helpers: each test loads a level, moves the rider p1 or
 * holds keys, advances a counted number of frames and then checks which panels show,
 * Time.timeScale, AudioListener.volume, PlayerPrefs and camera poses. The frame counts carry the
 * timings of the level scripts, such as a result panel showing on the thirtieth frame counted from
 * the one in which the rider is hit or finishes, so a changed delay there means changed counts
 * here. A scene load that a button requests takes effect only on the next Engine.Frame, so each
 * such call is followed by one.
 */
using UnityEngine;
using Xunit;

/// <summary>Pause, fail, finish, checkpoints, result buttons and cameras, in the level that the example builds.</summary>
public class LevelTests : Play
{
    // Job 4: GAMEStates and GamePlayButtons on one object, with the pause panel and the buttons.
    [Fact]
    public void EscapeOrPauseShowsThePausePanelAndResumeReturns()
    {
        Load("Level1");
        // Key holds Escape for one frame and releases it for another, so this is one press;
        // pausing also silences audio and stops time.
        Key(KeyCode.Escape);
        Assert.True(Shown("PausePanel"));
        Assert.False(Shown("Buttons") || Shown("CanvasButtons"));
        Assert.True(Time.timeScale == 0 && AudioListener.volume == 0);
        // A second press toggles back: the pause panel hides and the gameplay buttons, full speed
        // and full volume return.
        Key(KeyCode.Escape);
        Assert.False(Shown("PausePanel"));
        Assert.True(Shown("Buttons"));
        Assert.True(Time.timeScale == 1 && AudioListener.volume == 1);

        // GamePlayButtons lives on the GameStates object; its Pause and Resume must match Escape,
        // including the static ispauseActive flag that the Play constructor resets before each
        // test.
        var buttons = Find<GamePlayButtons>("GameStates");
        buttons.Pause();
        Assert.True(Shown("PausePanel") && GAMEStates.ispauseActive);
        buttons.Resume();
        Assert.False(Shown("PausePanel") || GAMEStates.ispauseActive);
    }

    [Fact]
    public void EscapeDoesNothingWhileAResultPanelShows()
    {
        Load("Level1");
        // With a result panel showing, Escape must neither open the pause panel nor hide the
        // buttons.
        Find("CompletePanel").SetActive(true);
        Key(KeyCode.Escape);
        Assert.False(Shown("PausePanel"));
        Assert.True(Shown("Buttons"));
    }

    // Job 5: the rider p1 (BoxCollider, Rigidbody, dESTRIOY) runs into the solid "destroy" hazard.
    [Fact]
    public void HittingTheHazardShowsFailedThirtyFramesLater()
    {
        Load("Level1");
        // The test expects the solid hazard at (5, 0, 10), so the collision happens in the next
        // frame and hides the buttons at once.
        Move("p1", 5, 0, 10);
        Engine.Frame();
        Assert.False(Shown("Buttons"));
        // 1 + 28 = 29 frames: the failed panel must still be hidden here and appear on the 30th.
        Engine.Frame(28);
        Assert.False(Shown("FailedPanel"));
        Engine.Frame();
        Assert.True(Shown("FailedPanel"));
    }

    [Fact]
    public void TouchingAHazardSlowsTimeAndFailsUnlessAFinishIsPending()
    {
        Load("Level1");
        // A trigger collider takes the trigger path, which drops the time scale to 0.1 in the same
        // frame and still shows the failed panel after 1 + 29 frames.
        Find("Hazard").GetComponent<BoxCollider>().isTrigger = true;
        Move("p1", 5, 0, 10);
        Engine.Frame();
        Assert.Equal(0.1f, Time.timeScale);
        Engine.Frame(29);
        Assert.True(Shown("FailedPanel"));

        Load("Level1");
        // Reaching the finish at z 25 first leaves a finish pending, so the later hazard touch
        // gives the complete panel and never the failed one.
        Move("p1", 0, 0, 25);
        Engine.Frame();
        Move("p1", 5, 0, 10);
        Engine.Frame(29);
        Assert.True(Shown("CompletePanel"));
        Assert.False(Shown("FailedPanel"));
    }

    // Job 6: the rider enters the finish, named "CompletePoint" and tagged "Complete".
    [Fact]
    public void EnteringTheFinishShowsCompleteSavesProgressAndStopsTheRider()
    {
        Load("Level4");
        Move("p1", 0, 0, 25);
        Engine.Frame();
        Assert.Null(Find("CompletePoint"));
        Assert.False(Shown("Buttons"));
        Engine.Frame(29);
        Assert.True(Shown("CompletePanel"));
        // opl takes the finished level's number, 4 for Level4, and locii is set to 1; within 300
        // more frames the rider's Rigidbody turns kinematic, which stops it.
        Assert.Equal(4, PlayerPrefs.GetInt("opl"));
        Assert.Equal(1, PlayerPrefs.GetInt("locii"));
        Engine.Frame(300);
        Assert.True(Find<Rigidbody>("p1").isKinematic);
    }

    [Fact]
    public void OplIsNeverLoweredAndLevel30NeverSavesIt()
    {
        // opl starts at 9, so finishing Level2 must not write the lower 2; after DeleteAll,
        // finishing Level30 must leave opl at GetInt's default of 0.
        PlayerPrefs.SetInt("opl", 9);
        Load("Level2");
        Move("p1", 0, 0, 25);
        Engine.Frame();
        Assert.Equal(9, PlayerPrefs.GetInt("opl"));

        PlayerPrefs.DeleteAll();
        Load("Level30");
        Move("p1", 0, 0, 25);
        Engine.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("opl"));
    }

    // Job 7: Cylinder1..Cylinder4 and arrow1..arrow5 (Arrow) along the track, arrow N aimed at checkpoint N.
    [Fact]
    public void PassingACheckpointRemovesItAndShowsOnlyTheNextArrow()
    {
        Load("Level1");
        // z 10 lies inside Cylinder2: passing it removes it and leaves arrow3, the one aimed at
        // the next checkpoint, as the only arrow shown.
        Move("p1", 0, 0, 10);
        Engine.Frame();
        Assert.Null(Find("Cylinder2"));
        Assert.True(Shown("arrow3"));
        Assert.False(Shown("arrow1") || Shown("arrow2") || Shown("arrow4") || Shown("arrow5"));

        // One more frame lets arrow3 turn; the vector to Cylinder3 is divided by its length to
        // make a unit vector, which must match the arrow's forward within 0.001.
        Engine.Frame();
        var arrow = Find("arrow3").transform;
        var toPoint = Find("Cylinder3").transform.position - arrow.position;
        Assert.True(Vector3.Distance(toPoint * (1 / Vector3.Distance(toPoint, new Vector3(0, 0, 0))), arrow.forward) < 0.001f);
    }

    // Job 8: GamePlayButtons beside GAMEStates, with the loading panel.
    [Fact]
    public void NextClearsThePauseShowsLoadingAndLoadsTheNextLevel()
    {
        Load("Level1");
        // The pause flag is set first so that Next visibly clears it; Output captures the console
        // so the interstitial line can be checked.
        GAMEStates.ispauseActive = true;
        var output = Output(() =>
        {
            Find<GamePlayButtons>("GameStates").Next();
            Assert.True(Shown("Loading"));
            Engine.Frame();
        });
        Assert.Equal("Level2", Application.loadedLevelName);
        Assert.False(GAMEStates.ispauseActive);
        Assert.Contains("Ads_Manager: interstitial shown", output);
    }

    [Fact]
    public void RestartMenuUpgradeAndNextFromLevel30()
    {
        Load("Level3");
        // Restart reloads Level3, Menu and Upgrade open LevelsScene, and Next from Level30 also
        // goes to LevelsScene rather than to a further level.
        Find<GamePlayButtons>("GameStates").Restart();
        Engine.Frame();
        Assert.Equal("Level3", Application.loadedLevelName);
        Find<GamePlayButtons>("GameStates").Menu();
        Engine.Frame();
        Assert.Equal("LevelsScene", Application.loadedLevelName);
        Load("Level3");
        Find<GamePlayButtons>("GameStates").Upgrade();
        Engine.Frame();
        Assert.Equal("LevelsScene", Application.loadedLevelName);
        Load("Level30");
        Find<GamePlayButtons>("GameStates").Next();
        Engine.Frame();
        Assert.Equal("LevelsScene", Application.loadedLevelName);
    }

    // Job 9: the smooth camera holds cam1..cam5 (SmoothCam1); the front camera has cammove; the complete
    // panel has a camera with ComPleteCamLerp.
    [Fact]
    public void CamSwitchAlternatesAndCamerasMoveTowardTheirTargets()
    {
        Load("Level1");
        var states = Find<GAMEStates>("GameStates");
        // camSwitch alternates the front and smooth cameras; within 75 frames the front camera
        // must close half its distance to p1, to within 0.05.
        states.camSwitch();
        Assert.True(Shown("FrontCamera") && !Shown("SmoothCamera"));
        var front = Find("FrontCamera").transform;
        float before = Vector3.Distance(front.position, Find("p1").transform.position);
        Engine.Frame(75);
        Assert.Equal(before / 2, Vector3.Distance(front.position, Find("p1").transform.position), 0.05f);
        states.camSwitch();
        Assert.True(Shown("SmoothCamera") && !Shown("FrontCamera"));

        // With p1 moved ahead to z 10, cam1 must gain in z within 30 frames.
        Move("p1", 0, 0, 10);
        var cam = Find("cam1").transform;
        before = cam.position.z;
        Engine.Frame(30);
        Assert.True(cam.position.z > before);

        // Once the complete panel shows, its camera turns over 600 frames until it faces almost
        // straight along +x.
        Find("CompletePanel").SetActive(true);
        Engine.Frame(600);
        Assert.True(Find("CompleteCamera").transform.forward.x > 0.99f);
    }
}
