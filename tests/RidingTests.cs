/*
 * Plays Level1 and MenuScene and checks the rider's running and jump animations, the hurdle and
 * finish ray, key counting, mount selection from PlayerPrefs, touch spawning, the health bar and
 * the fades. Positions set with Move take effect on the next Engine.Frame, and the expected
 * numbers are the distances, counts and alphas those scripts must produce after the given frames.
 */
using UnityEngine;
using Xunit;

/// <summary>Riding, the mount for the mode, touch, health and fades, in the scenes that the example builds.</summary>
public class RidingTests : Play
{
    // Job 10: the rider p1 with Arcade switched off, NewBehaviourScript1, JumpPointTrigger with JumpPoint1 at z 12.
    [Fact]
    public void SetspeedRunsTheHorseOneUnitASecondAndStopsIt()
    {
        Load("Level1");
        var rider = Find("p1");
        // The first setspeed starts the run: z reaches 1 after 60 frames with horseRun playing;
        // the second call stops it, so z stays at 1 over 60 more.
        rider.GetComponent<NewBehaviourScript1>().setspeed();
        Engine.Frame(60);
        Assert.Equal(1f, rider.transform.position.z, 2);
        Assert.True(rider.GetComponent<Animation>().IsPlaying("horseRun"));

        rider.GetComponent<NewBehaviourScript1>().setspeed();
        Engine.Frame(60);
        Assert.Equal(1f, rider.transform.position.z, 2);
    }

    [Fact]
    public void JumpsWithinEightUnitsOfAJumpPoint()
    {
        Load("Level1");
        var animation = Find<Animation>("p1");
        // JumpPoint1 is at z 12: z 4 is exactly 8 units away and jumps, while z 3.9 is 8.1 away
        // and runs.
        Move("p1", 0, 0, 4);
        Engine.Frame();
        Assert.True(animation.IsPlaying("horseJump"));
        Move("p1", 0, 0, 3.9f);
        Engine.Frame();
        Assert.True(animation.IsPlaying("horseRun"));
    }

    [Fact]
    public void TheHurdleMakesThePipesSolid()
    {
        Load("Level1");
        // z 12 reaches the hurdle, which makes Pipe1's Rigidbody dynamic and Pipe2's collider
        // solid.
        Move("p1", 0, 0, 12);
        Engine.Frame();
        Assert.False(Find<Rigidbody>("Pipe1").isKinematic || Find<BoxCollider>("Pipe2").isTrigger);
    }

    [Fact]
    public void TheRayMeetsTheFinishWithin421Units()
    {
        // RayAmuneHorse1.i is static and not reset by Play, so it is zeroed here; the ray meets
        // the finish from z 20.3 but not from z 20.2.
        RayAmuneHorse1.i = 0;
        Load("Level1");
        Move("p1", 0, 0, 20.2f);
        Engine.Frame();
        Assert.Equal(0, RayAmuneHorse1.i);
        Move("p1", 0, 0, 20.3f);
        Engine.Frame();
        Assert.Equal(1, RayAmuneHorse1.i);
    }

    [Fact]
    public void HoldingICountsFramesAndTheReleaseTakesOneOff()
    {
        Load("Level1");
        Key(KeyCode.I, 5);
        Assert.Equal(4, Find<SpeedControler>("p1").i);
    }

    // Job 11: PlayerPrefsf with p1..p5 and cam1..cam5; PlayerPrefsfget with next1..next4.
    [Fact]
    public void UnlockShowsOnlyThatMountAndItsCamera()
    {
        // Unlock 3 picks p3 and cam3 and Unlocknext 2 picks next2; the others stay hidden.
        PlayerPrefs.SetInt("Unlock", 3);
        PlayerPrefs.SetInt("Unlocknext", 2);
        Load("Level1");
        Assert.True(Shown("p3") && Shown("cam3") && Shown("next2"));
        Assert.False(Shown("p1") || Shown("cam1") || Shown("p5") || Shown("cam5") || Shown("next1"));
    }

    // Job 12: TouchPhase2 with the smooth camera (at the origin, facing +z) and the projectile.
    [Fact]
    public void ATouchSpawnsOneProjectileFourUnitsInFrontOfTheCamera()
    {
        Load("Level1");
        // Two frames let the touch at (800, 240) spawn; the projectile must sit 4 units ahead at x
        // = 4 × 0.57735 × 800 / 480 ≈ 3.849, and only one may exist.
        Engine.Touch(800, 240);
        Engine.Frame(2);
        var spawned = Find("Projectile(Clone)").transform.position;
        Assert.Equal(4, spawned.z, 3);
        Assert.Equal(4 * 0.57735f * 800 / 480, spawned.x, 3);
        Assert.Single(Engine.Objects, o => o.name == "Projectile(Clone)");
    }

    // Job 13: playerSpeed on the rider with the health bar.
    [Fact]
    public void HealthSetsTheBarWidth()
    {
        Load("Level1");
        var bar = Find("HealthBar").transform;
        // The bar starts at 0.5; sethealth adds 0.025, each leshealth takes 0.025 off (0.525 to
        // 0.475), and leshealthq drops it to 0.3; each change shows after a frame.
        Assert.Equal(0.5f, bar.localScale.x, 3);
        playerSpeed.sethealth();
        Engine.Frame();
        Assert.Equal(0.525f, bar.localScale.x, 3);
        playerSpeed.leshealth();
        playerSpeed.leshealth();
        Engine.Frame();
        Assert.Equal(0.475f, bar.localScale.x, 3);
        playerSpeed.leshealthq();
        Engine.Frame();
        Assert.Equal(0.3f, bar.localScale.x, 3);
    }

    // Job 14: fade with the menu's UIPanel, fadeInOut with a UISprite, fagde on the level's SpriteRenderer.
    [Fact]
    public void MenuFadesOutInASecondAndStops()
    {
        Load("MenuScene");
        // The menu fade reaches half alpha after 30 frames and is fully out by 61, when it clears
        // its own flag.
        fade.fadeoutMenu = true;
        Engine.Frame(30);
        Assert.Equal(0.5f, Find<UIPanel>("FadePanel").alpha, 2);
        Engine.Frame(31);
        Assert.Equal(0f, Find<UIPanel>("FadePanel").alpha);
        Assert.False(fade.fadeoutMenu);
    }

    [Fact]
    public void SpritesPulseAndFadeOut()
    {
        Load("MenuScene");
        var pulse = Find<UISprite>("TapSprite");
        // The tap sprite's alpha changes within 6 frames and stays between 0 and 1.
        float first = pulse.color.a;
        Engine.Frame(6);
        Assert.NotEqual(first, pulse.color.a);
        Assert.InRange(pulse.color.a, 0f, 1f);

        Load("Level1");
        // fagde reaches half alpha after 15 frames and clears isFading by frame 31.
        fagde.isFading = true;
        Engine.Frame(15);
        Assert.Equal(0.5f, Find<SpriteRenderer>("FadeSprite").color.a, 2);
        Engine.Frame(16);
        Assert.False(fagde.isFading);
    }
}
